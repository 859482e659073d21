/*
 * Each frame after updates, projects the two marker transforms through sourceCamera into screen
 * space and fits this camera's viewport between them, scaling its orthographic size by the
 * viewport height. Nothing changes until both markers are assigned.
 */
using UnityEngine;

/// <summary>
/// This script restricts the camera's rect so that it always fits within the specified area in pixels.
/// Attach to any camera to make this work.
/// </summary>

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
		
			// The rect is normalized by screen size. For example, markers at (100,500) and
			// (300,200) on an 800x600 screen give x 0.125, y 0.333, width 0.25 and height 0.5.
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
			float size = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}

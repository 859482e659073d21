/*
 * Draws guide arrows for objects tagged Volantin2 to Volantin9 on the camera this component sits
 * on. Start checks for a camera and an arrow texture and sets the flag that lets drawing happen.
 * Each repaint, OnGUI first refreshes the screen center, aspect slope and half size. It then
 * places each target in the viewport. Targets off screen or behind the camera get an edge arrow
 * from CalculateAngle and ProjectToEdge, which read those refreshed fields. Visible targets can
 * get a hover arrow.
 */
using System;
using UnityEngine;

[Serializable]
public class RadarArrows : MonoBehaviour
{
	public Texture arrow;
	public float size;
	public string tagToFind;
	public bool hoverOnScreen;
	public float distanceAbove;
	/// <summary>
	/// Width of the central viewport band, centered on 0.5. A target behind the camera whose
	/// flipped x or y falls inside this band gets no arrow.
	/// </summary>
	public float blindSpot;
	/// <summary>
	/// Direction of the hover offset, in degrees. The default of 270 becomes 90 after the 180
	/// shift, which points along the camera's up.
	/// </summary>
	public float hoverAngle;
	private float xCenter;
	private float yCenter;
	private float halfSize;
	private float screenSlope;
	/// <summary>
	/// OnGUI draws nothing unless Start found both a camera and a texture.
	/// </summary>
	private bool errorless;
	private Camera cam;
	
	public RadarArrows()
	{
		size = 22.47f;
		tagToFind = "Enemy";
		hoverOnScreen = true;
		distanceAbove = 0.5f;
		blindSpot = 0.5f;
		hoverAngle = 270;
	}
	
	public virtual void Start()
	{
		var _camera = gameObject.GetComponent<Camera>();
		if (_camera)
		{
		    cam = _camera;
		    if (arrow != null)
		    {
		        errorless = true;
		    }
		    else
		    {
		        Debug.Log("Please attach an arrow texture to the RadarArrow script.");
		        errorless = false;
		    }
		}
		else
		{
		    Debug.Log("RadarArrows must be attach to a camera.");
		    errorless = false;
		}
	}
	
	public virtual void OnGUI()
	{
		// OnGUI runs for several event types per frame, so drawing only on Repaint keeps arrows
		// from being drawn more than once.
		if (Event.current.type.Equals(EventType.Repaint) && errorless)
		{
		    xCenter = cam.pixelWidth / 2;
		    yCenter = cam.pixelHeight / 2;
		    screenSlope = (float) cam.pixelHeight / cam.pixelWidth;
		    halfSize = size / 2;
		
		    GameObject[] targets = null;
		    for (int i = 0; i < 10; i++)
		    {
		        switch (i)
		        {
		            case 2:
		                targets = GameObject.FindGameObjectsWithTag("Volantin2");
		                break;
		            case 3:
		                targets = GameObject.FindGameObjectsWithTag("Volantin3");
		                break;
		            case 4:
		                targets = GameObject.FindGameObjectsWithTag("Volantin4");
		                break;
		            case 5:
		                targets = GameObject.FindGameObjectsWithTag("Volantin5");
		                break;
		            case 6:
		                targets = GameObject.FindGameObjectsWithTag("Volantin6");
		                break;
		            case 7:
		                targets = GameObject.FindGameObjectsWithTag("Volantin7");
		                break;
		            case 8:
		                targets = GameObject.FindGameObjectsWithTag("Volantin8");
		                break;
		            case 9:
		                targets = GameObject.FindGameObjectsWithTag("Volantin9");
		                break;
		        }
		        if (targets == null)
		        {
		            continue;
		        }
		        // The loop counter starts at 0 but only cases 2 to 9 set a tag, so each pass reads
		        // the arrays for those tags.
		        foreach (GameObject obj in targets)
		        {
		            var angle = hoverAngle - 180;
		            var angleRadian = angle * Mathf.PI / 180;
		            Vector3 direction = cam.transform.right * Mathf.Cos(angleRadian) + cam.transform.up * Mathf.Sin(angleRadian);
		            Vector3 pos = obj.transform.position + direction * distanceAbove;
		            var viewportPos = cam.WorldToViewportPoint(pos);
		
		            // Points behind the camera project mirrored, so negating x and y puts the
		            // arrow on the side where the object really is.
		            if (viewportPos.z < 0)
		            {
		                viewportPos.x *= -1;
		                viewportPos.y *= -1;
		            }
		
		            // A point exactly at depth 0 is skipped. A point behind the camera is skipped
		            // when it lies inside the blind spot band.
		            if (viewportPos.z <= 0 && (viewportPos.z >= 0 ||
		                                       viewportPos.x <= 0.5f + blindSpot / 2 && viewportPos.x >= 0.5f - blindSpot / 2 ||
		                                       viewportPos.y >= 0.5f - blindSpot / 2 && viewportPos.y <= 0.5f + blindSpot / 2))
		            {
		                continue;
		            }
		            var arrowPos = viewportPos.x * cam.pixelWidth;
		            // GUI y grows downward while viewport y grows upward, hence the flip.
		            var arrowPosY = cam.pixelHeight - viewportPos.y * cam.pixelHeight;
		
		            if (viewportPos.z < 0 ||
		                arrowPosY < 0 ||
		                arrowPosY > cam.pixelHeight ||
		                arrowPos < 0 ||
		                arrowPos > cam.pixelWidth)
		            {
		                var realArrowAngle = CalculateAngle(xCenter, yCenter, arrowPos, arrowPosY);
		                var arrowPoint = ProjectToEdge(arrowPos, arrowPosY);
		
		                // The GUI matrix is rotated around the arrow's pivot for one draw, then
		                // rotated back so later draws are unaffected.
		                GUIUtility.RotateAroundPivot(realArrowAngle, arrowPoint);
		                Graphics.DrawTexture(new Rect(arrowPoint.x - halfSize, arrowPoint.y - halfSize, size, size), arrow);
		                GUIUtility.RotateAroundPivot(-realArrowAngle, arrowPoint);
		            }
		            else if (hoverOnScreen)
		            {
		                // With the default angle of 90, sin is size and cos is 0. The arrow then
		                // sits one size above the point, pointing down after a 90 degree turn.
		                var sin = Mathf.Sin(angleRadian) * size;
		                var cos = Mathf.Cos(angleRadian) * size;
		
		                GUIUtility.RotateAroundPivot(-angle + 180, new Vector2(arrowPos + cos, (arrowPosY - sin)));
		                Graphics.DrawTexture(new Rect(arrowPos + cos, arrowPosY - sin - halfSize, size, size), arrow);
		                GUIUtility.RotateAroundPivot(angle - 180, new Vector2(arrowPos + cos, (arrowPosY - sin)));
		            }
		        }
		    }
		}
	}
	
	/// <summary>
	/// Returns the screen-space direction from point 1 to point 2, in degrees. Y points down, so
	/// for a center of (400,300) and a point of (500,400), the result is 45. Adding 180 when xR is
	/// negative covers the left half, which atan alone cannot tell apart.
	/// </summary>
	public virtual float CalculateAngle(float x1, float y1, float x2, float y2)
	{
		var xR = x2 - x1;
		var yR = y2 - y1;
		var baseInRadians = Mathf.Atan(yR / xR);
		var baseInDegrees = baseInRadians * 180 / Mathf.PI;
		if (xR < 0)
		{
		    baseInDegrees += 180;
		}
		return baseInDegrees;
	}
	
	/// <summary>
	/// Intersects the ray from the screen center with the screen rectangle, inset by halfSize. It
	/// relies on OnGUI having set xCenter, yCenter, halfSize and screenSlope first. For an 800x600
	/// screen with halfSize 11.235, the point (500,-100) has slope -4, which is steeper than 0.75.
	/// It therefore hits the top edge: tmp is 0.722, giving (472.2, 11.235).
	/// </summary>
	public virtual Vector2 ProjectToEdge(float x2, float y2)
	{
		var xR = x2 - xCenter;
		var yR = y2 - yCenter;
		var slope = yR / xR;
		var ret = new Vector2(0, 0);
		
		float tmp;
		if (slope > screenSlope || slope < -screenSlope)
		{
		    tmp = (yCenter - halfSize) / yR;
		    if (yR < 0)
		    {
		        ret.y = halfSize;
		        tmp *= -1;
		    }
		    else
		    {
		        ret.y = cam.pixelHeight - halfSize;
		    }
		    ret.x = xCenter + xR * tmp;
		}
		else
		{
		    tmp = (xCenter - halfSize) / xR;
		    if (xR < 0)
		    {
		        ret.x = halfSize;
		        tmp *= -1;
		    }
		    else
		    {
		        ret.x = cam.pixelWidth - halfSize;
		    }
		    ret.y = yCenter + yR * tmp;
		}
		return ret;
	}
	
	public virtual void Main()
	{
	}
}

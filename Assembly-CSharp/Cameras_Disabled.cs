using UnityEngine;

/// <summary>
/// Switches between the play camera CamVo and the zoom camera. Both Enable and Disable leave the
/// zoom off.
/// </summary>
public class Cameras_Disabled : MonoBehaviour
{
    public GameObject Zoom;
    public GameObject CamVo;

    void Start()
    {
        // The zoom always starts hidden, whatever state it was saved in the scene.
        Zoom.SetActive(false);
    }

    public void Enable()
    {
        Zoom.SetActive(false);
        CamVo.SetActive(true);
    }

    public void Disable()
    {
        Zoom.SetActive(false);
        CamVo.SetActive(false);
    }
        
}

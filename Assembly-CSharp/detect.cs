using UnityEngine;

public class detect : MonoBehaviour {

    /// <summary>
    /// Collision logging only.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {

        Debug.Log("lalal");
    }
}

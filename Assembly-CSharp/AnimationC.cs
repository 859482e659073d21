/*
 * Caches the Animator in Start, then every frame writes USE into its Speed parameter as 1 or 0.
 */
using UnityEngine;

public class AnimationC : MonoBehaviour {

    public bool USE;
    private Animator anim;

	// Use this for initialization
	void Start () {

        // Start runs before the first Update, so anim is ready when Update uses it.
        anim = GetComponent<Animator>();

    }

    // Update is called once per frame
    public void Update() {
        if (USE==true) {
            anim.SetFloat("Speed", 1.0f);
        }
        if (USE == false) {
            anim.SetFloat("Speed", 0f);
        }
    }

}

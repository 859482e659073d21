using UnityEngine;
using System.Collections;

/// <summary>
/// Turns quick vertical swipes into timed presses of the kite controls: up lengthens the string,
/// down raises it.
/// </summary>
public class SwipeScript : MonoBehaviour {

    private Vector2 fingerStartPos = Vector2.zero;

    /// <summary>
    /// A swipe must travel more than 50 pixels in under 0.5 seconds.
    /// </summary>
    private float minSwipeDist  = 50.0f;
    private float maxSwipeTime  = 0.5f;
    private float fingerStartTime = 0.0f;
    private bool isSwipe = false;

    public Mov_volantin Player;

    private IEnumerator coroutine_corte;
    private IEnumerator coroutine_Alargue;

    /// <summary>
    /// Holds BtnElevando for waitTime and clears BtnAlargando, so both are never held at once. The
    /// loop runs only once.
    /// </summary>
    public IEnumerator WaitOfOFF_Corte(float waitTime)
    {
        while (true)
        {
            Player.BtnAlargando = false;
            Player.BtnElevando = true;
            yield return new WaitForSeconds(waitTime);
            Player.BtnElevando = false;
            break;
        }
    }
    public IEnumerator WaitOfOFF_Alargue(float waitTime)
    {
        while (true)
        {
            Player.BtnElevando = false;
            Player.BtnAlargando = true;
            yield return new WaitForSeconds(waitTime);
            Player.BtnAlargando = false;
            break;
        }
    }
    void Update()
    {


        // All touches share one start position and time, so with several fingers the latest Began
        // touch decides.
        if (Input.touchCount > 0 && Player)
        {
            foreach (Touch touch in Input.touches)
            {
                switch(touch.phase)
                {
                    case TouchPhase.Began :
                    // this is a new touch
                    isSwipe = true;
                    fingerStartTime = Time.time;
                    fingerStartPos = touch.position;
                    break;

                    case TouchPhase.Canceled:
                    // The touch is being canceled
                    isSwipe = false;
                    break;

                    case TouchPhase.Ended :
 
                    float gestureTime = Time.time - fingerStartTime;
                    float gestureDist = (touch.position - fingerStartPos).magnitude;
 
                    if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist){
                        Vector2 direction = touch.position - fingerStartPos;
                        Vector2 swipeType = Vector2.zero;
                        

                        // The dominant axis wins. Horizontal swipes are classified but ignored
                        // below.
                        if(Mathf.Abs(direction.x) > Mathf.Abs(direction.y)){
                            swipeType = Vector2.right * Mathf.Sign(direction.x);
                        }else{
                            swipeType = Vector2.up * Mathf.Sign(direction.y);
                        }


                        if(swipeType.y != 0.0f){
                           

                            if(swipeType.y > 0.0f){
                                //UP
                                if (coroutine_Alargue != null)
                                {
                                    StopCoroutine(coroutine_Alargue);
                                }
                                coroutine_Alargue = WaitOfOFF_Alargue(0.5f);
                                StartCoroutine(coroutine_Alargue);

                            }else
                            {
                                //DOWN
                                if (coroutine_corte != null)
                                {
                                    StopCoroutine(coroutine_corte);
                                }
                                coroutine_corte = WaitOfOFF_Corte(0.5f);
                                StartCoroutine(coroutine_corte);
                            }
                        }
 
                    }
                    break;
                }
            }
        }
    }
}

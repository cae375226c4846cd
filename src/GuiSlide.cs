/*
 * Detects swipes on this object's GUI texture and sets the static destroyEnemy flag when a swipe's
 * direction matches the static slideDirection code. While AIScript.appSlide is true, a touch that
 * begins on the texture records its start point. Each ended touch records its end point and hands
 * both points to slideDirectionFun, which judges them and then clears them. destroyEnemy is only
 * ever set to true here.
 */
using UnityEngine;


public class GuiSlide : MonoBehaviour
{

    private float touchBeganX;
    private float touchEndedX;
    private float touchBeganY;
    private float touchEndedY;
    private float timeEnd;
    private float timeLeft;

    public static int slideDirection;
    private float startDifference;
    public static bool destroyEnemy = false;

    public GuiSlide(){}

    void Start()
    {
        timeLeft = 2;
    }

    /// <summary>
    /// Counts timeLeft down by frame time and wraps it back to 2 once it goes below 0, so it cycles
    /// every two seconds.
    /// </summary>
    void liczenie()
    {
        timeLeft -= Time.deltaTime;

        if (timeLeft < 0)
        {
            timeLeft = 2;
        }
    }

	void Update () 
	{

		if (Input.touches.Length > 0) 
		{
			for(int i = 0; Input.touchCount > i; i++) 
            {
                // AIScript.appSlide gates all swipe handling; while it is false, no start or end
                // points are recorded.
                if(AIScript.appSlide==true)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        if (guiTexture.HitTest(Input.GetTouch(i).position))
                        {
                            touchBeganX = Input.GetTouch(i).position.x;
                            touchBeganY = Input.GetTouch(i).position.y;
                        }
                    }

                    if(Input.GetTouch(i).phase == TouchPhase.Ended)
                    {
                        if (guiTexture.HitTest(Input.GetTouch(i).position))
                        {
                           touchEndedX = Input.GetTouch(i).position.x;
                           touchEndedY = Input.GetTouch(i).position.y;
                        }
                        else
                        {
                           touchEndedX = touchBeganX;
                           touchEndedY = touchBeganY;
                        }
                    // Runs on every ended touch; an end off the texture counts as no movement.
                    slideDirectionFun(touchBeganX,touchEndedX,touchBeganY,touchEndedY);
                    }
                }       
			}
		}
	}

    /// <summary>
    /// Picks the dominant axis from the larger absolute difference. The swipe must then exceed a
    /// tenth of the screen width horizontally or a fifteenth of the height vertically. Differences
    /// are start minus end, so positive x is a leftward swipe (code 1), negative x rightward (3),
    /// positive y downward (4) and negative y upward (2). Example: on a 1080-wide screen, a swipe
    /// from x 800 to 600 gives 200 &gt; 108, which counts if slideDirection is 1.
    /// </summary>
    void slideDirectionFun(float tBeganX,float tEndedX,float tBeganY,float tEndedY)
    {
        float differenceX = tBeganX - tEndedX;
        float differenceY = tBeganY - tEndedY;

        if (Mathf.Abs(differenceX) > Mathf.Abs(differenceY))
        {
            if (differenceX > Screen.width / 10 && slideDirection == 1)
            {
                destroyEnemy = true;
            }
            if (differenceX < -Screen.width / 10 && slideDirection == 3)
            {
                destroyEnemy = true;
            }
        }
        else
        {
            if (differenceY > Screen.height / 15 && slideDirection == 4)
            {
                destroyEnemy = true;
            }
            if (differenceY < -Screen.height / 15 && slideDirection == 2)
            {
                destroyEnemy = true;
            }
        }
        // Because the points are cleared, an ended touch on the texture without a new recorded
        // start is measured from (0,0).
        touchBeganX = 0;
        touchBeganY = 0;
        touchEndedX = 0;
        touchEndedY = 0;

    }
}

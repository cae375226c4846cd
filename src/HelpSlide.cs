using UnityEngine;

/// <summary>
/// Moves this object one unit left or right when a horizontal swipe starts and ends on its GUI
/// texture.
/// </summary>
public class HelpSlide : MonoBehaviour {


    float touchBeganX=0;
    float touchEndedX=0;
    float touchBeganY=0;
    float touchEndedY=0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        //jezeli user podal dotyk
        if (Input.touches.Length >0)
        {
            //dla każdego dotyku
            for(int i=0;Input.touchCount>i;i++)
            { 
                //ustawia poczatek na dotknieciu
                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    // Only a touch that begins on this texture sets the start point; otherwise the
                    // start stays zero.
                    if (guiTexture.HitTest(Input.GetTouch(i).position))
                    {
                        touchBeganX=Input.GetTouch(i).position.x;
                        touchBeganY=Input.GetTouch(i).position.y;
                    }
                          
                }
                //jezeli zakonczyl dotyk
                if (Input.GetTouch(i).phase == TouchPhase.Ended)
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
                    // Runs on every ended touch, even one off the texture, which counts as no
                    // movement.
                    slideDirectionFun(touchBeganX, touchEndedX, touchBeganY, touchEndedY);
                }
                
                
            }
        }

	}

    void slideDirectionFun(float tBeganX ,float tEndedX,float tBeganY,float tEndedY)
    {
        float differenceX = tBeganX - tEndedX;
        float differenceY = tBeganY - tEndedY;

        //SPRAWDZENIE RUCHU OTO
        print("funkcja dzuala");

        // The larger of the two axis distances decides whether the swipe counts as horizontal or
        // vertical.
        if (Mathf.Abs(differenceX) > Mathf.Abs(differenceY))
        {

            // A positive differenceX means the finger moved left; it must travel over a tenth of
            // the screen width, e.g. 72 px on a 720 px screen.
            if (differenceX > Screen.width / 10)
            {
                // Stops at -0.5 on the left; the exact float compare only holds while every step
                // is a whole unit.
                if(transform.position.x != -0.5f)
                {
                    print("W Lew");
                    transform.position -= new Vector3(1f, 0f);
                }
                

            }

            if (differenceX < Screen.width / -10)
            {
                // Stops at 1.5 on the right, so from -0.5 there are two steps in each direction.
                if (transform.position.x != 1.5f)
                {
                    print("W Prawo");
                    transform.position -= new Vector3(-1f, 0f);
                }
            }
        }
        else
        {
            print("Wynik =" + Mathf.Abs(differenceY) + "; Rozdz = " + Screen.height / 25);
            if (differenceY > Screen.height / 15)
            {
                print("W Dol");
            }

            if (differenceY < Screen.height / -15)
            {
                print("W Gore");
            }
        }


         // Resets the stored points so the next swipe does not reuse old coordinates.
         touchBeganX = 0;
         touchBeganY = 0;
         touchEndedX = 0;
         touchEndedY = 0;
    }


}

/*
 * Closes the how-to-play guide. When a touch ends over this GUI texture, it clears
 * GuiHowToPlay.guiHelpGuide, and GuiHelpCont then puts the panel back at its hidden position.
 */
using UnityEngine;

public class GuiHowToPlayExit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.touches.Length > 0)
        {
            for (int i = 0; Input.touchCount > i; i++)
            {

                // A tap counts once, when the finger lifts.
                if (Input.GetTouch(i).phase == TouchPhase.Ended)
                {
                    if (guiTexture.HitTest(Input.GetTouch(i).position))
                    {
                        //schowaj


                        GuiHowToPlay.guiHelpGuide = false;
                        
                        
                    }
                }

            }

        }
        



	}
}

using UnityEngine;

/// <summary>
/// Slides the help panel up while the guide is open and snaps it back below the screen when closed.
/// </summary>
public class GuiHelpCont : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {

        if (GuiHowToPlay.guiHelpGuide)
        {

            // Stops sliding once it reaches y 0; each frame moves it 0.05 upward.
            if (transform.position.y >= 0)
            {
            }
            else
                transform.Translate(Vector2.up * 0.05f);
        }
        else
        {
            // Sets the hidden resting position, so reopening always starts from -1.05.
            transform.position = new Vector3(0,-1.05f,0);
        }
        
	}
}

using UnityEngine;

/// <summary>
/// Opens the level menu when a touch ends on this button.
/// </summary>
public class PlayButton : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	
    
	void Update () {
        
        if (Input.touches.Length > 0)
        {
            //dla każdego dotyku
            for (int i = 0; Input.touchCount > i; i++)
            {
                if (Input.GetTouch(i).phase == TouchPhase.Ended)
                {
                    if (guiTexture.HitTest(Input.GetTouch(i).position))
                    {
                        // The scene name must match one in the build settings or loading fails.
                        Application.LoadLevel("MenuLevel");
                        
                    }
                }
            }


        }
	
	}
    
}

using UnityEngine;

public class GuiJump : MonoBehaviour {


	
    public GuiJump(){}


    /// <summary>
    /// Static so AIScript1 can read it; set only on the frame a touch begins on this texture.
    /// </summary>
    public static bool jump = false;

    void Update()
	{	

		if (Input.touches.Length > 0) 
		{
			for(int i = 0; Input.touchCount > i; i++) 
			{
					if(Input.GetTouch(i).phase == TouchPhase.Began)
					{
						if (guiTexture.HitTest(Input.GetTouch (i).position)) 
						{
                            jump = true;
						} 
                        else 
                        {
                           jump = false;
						}		
					} 		
                    else
                    {
                        // Any touch in another phase clears it, and with several touches the last
                        // one decides; with no touches it keeps its value.
                        jump = false;
                    }
			}
		}
	}
}

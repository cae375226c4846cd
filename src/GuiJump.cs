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
                            break;
						} 
                        else 
                        {
                           jump = false;
						}		
					} 		
                    else
                    {
                        // Any touch before one that begins on this texture, in another phase, clears
                        // it; with no touches it keeps its value.
                        jump = false;
                    }
			}
		}
	}
}

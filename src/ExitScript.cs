/*
 * Quits the application when any touch ends over this object's GUI texture. Application.Quit has
 * no effect in the editor.
 */
using UnityEngine;

public class ExitScript : MonoBehaviour {

    public ExitScript(){}

	void Update () 
	{	
		if (Input.touches.Length > 0) 
		{
			for(int i = 0; Input.touchCount > i; i++) 
			{
					
				if (Input.GetTouch(i).phase == TouchPhase.Ended) 
				{
						if (guiTexture.HitTest(Input.GetTouch(i).position))
						{
						    Application.Quit();
						}
				}
			}
		}
	}
}

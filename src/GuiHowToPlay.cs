using UnityEngine;

/// <summary>
/// Shared menu button script; the object name selects the action when a touch ends on it.
/// </summary>
public class GuiHowToPlay : MonoBehaviour {


    //to ma sie dostac do skz help jest true to on wyjeazd jest brak in ma sie rozsianc

    public static bool guiHelpGuide = false;


    string nameObject;

	// Use this for initialization
	void Start () {

        // The name is read once, so renaming the object at runtime has no effect.
        nameObject = gameObject.name;
     
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.touches.Length > 0)
        {
            for (int i = 0; Input.touchCount > i; i++)
            {

                if (Input.GetTouch(i).phase == TouchPhase.Ended)
                {
                    if (guiTexture.HitTest(Input.GetTouch(i).position))
                    {

                        //HOw to PLAY
                        if (nameObject =="howtoplay")
                        {
                            guiHelpGuide = true;
                        }


                        // Store links are blocked while the help guide is open, so taps on the
                        // panel do not pass through.
                        if (nameObject == "more" && guiHelpGuide == false)
                        {
                            Application.OpenURL("http://play.google.com/store/apps/developer?id=examplestudio");
                        }


                        if (nameObject == "rategame" && guiHelpGuide == false)
                        {
                            Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.shadow.ninja.runner");
                        }



                    }
                }
                
            }
                
        }
	}
}

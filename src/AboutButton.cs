/*
 * Loads the MenuAbout scene when any touch ends over this object's GUI texture.
 */
using UnityEngine;

public class AboutButton : MonoBehaviour
{

    public AboutButton()
    {

    }

    void Start()
    {

    }

    void Update()
    {
        if (Input.touches.Length > 0)
        {
            for (int i = 0; Input.touchCount > i; i++)
            {
                // Acting on Ended rather than Began means the scene changes only once the finger
                // lifts over the texture.
                if (Input.GetTouch(i).phase == TouchPhase.Ended)
                {
                    if (guiTexture.HitTest(Input.GetTouch(i).position))
                    {
                        Application.LoadLevel("MenuAbout");
                    }
                }
            }
        }
    }
}

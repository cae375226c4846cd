/*
 * Acts as a level-select button. The object's name gives its number, and a touch ending over it
 * loads scene Level plus that number if the level is unlocked. Number 666 instead saves progress
 * and returns to Menu. The chosen number is kept in the static currentLevel for the level scene to
 * read.
 */
using UnityEngine;

public class Button1Script : MonoBehaviour
{
    public static int currentLevel = 0;
    private string levelName;
    private int buttonNumber;

    public Button1Script(){}

    void Start()
    {
        try
        {
            // A name that is not an integer gives 0. For example, a button named 3 maps to Level3,
            // and one named Back maps to Level0.
            buttonNumber = int.Parse(gameObject.name);
        }
        catch
        {
            buttonNumber = 0;
        } 
        levelName = "Level" + buttonNumber;
    }

    void Update()
    {
        if (Input.touches.Length > 0)
        {
            for (int i = 0; Input.touchCount > i; i++)
            {
                if (Input.GetTouch(i).phase == TouchPhase.Ended)
                {
                    if (guiTexture.HitTest(Input.GetTouch(i).position))
                    {
                        // levelPlay is the highest unlocked level, so 666 passes this check only
                        // if levelPlay reaches 666.
                        if (GameConst.levelPlay >= buttonNumber)
                        {
                            try
                            {
                                currentLevel = buttonNumber;
                                Application.LoadLevel(levelName); 
                            }
                            catch { }
                        }

                        if (buttonNumber == 666)//Menu
                        {
                            try 
                            {
                                // Stores levelPlay under LevelSaved, the key GameConst reads back
                                // each frame.
                                PlayerPrefs.SetInt("LevelSaved", GameConst.levelPlay);
                                PlayerPrefs.Save();
                                Application.LoadLevel("Menu");
                            }
                            catch { }
                        }
                    }
                }
            }
        }
    }
}

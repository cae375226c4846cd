using UnityEngine;

public class Button1Script : MonoBehaviour
{
    /// <summary>
    /// Static so the chosen level survives scene loads; GuiTextTime reads it to pick the time
    /// limit.
    /// </summary>
    public static int currentLevel = 0;
    private string buttonName;
    private int buttonNameInter;

    public Button1Script(){}

    void Start()
    {
        try
        {
            // The button object's name is its level number; a non-numeric name gives 0 and the
            // scene name "Level0".
            buttonNameInter = (int.Parse(gameObject.name));
        }
        catch
        {
            buttonNameInter = 0;
        } 
        buttonName = "Level" + buttonNameInter;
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
                        // Only levels up to the highest unlocked one can be opened.
                        if (GameConst.levelPlay >= buttonNameInter)
                        {
                            try
                            {
                                currentLevel = buttonNameInter;
                                Application.LoadLevel(buttonName); 
                            }
                            catch { }
                        }

                        // Name 666 is the back-to-menu button; it saves progress first so unlocks
                        // persist between sessions.
                        if (buttonNameInter == 666)//Menu
                        {
                            try 
                            {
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

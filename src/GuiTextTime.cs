/*
 * Runs the level countdown, with 30, 45 or 60 seconds chosen from Button1Script.currentLevel.
 * While PlayerMove.letsPlay is true the time drains. Once it passes zero, the next level is
 * unlocked if this was the newest one, and MenuLevel loads.
 */
using UnityEngine;

public class GuiTextTime : MonoBehaviour
{
    private float timeCount;
    public static float timeLimit;

   public GuiTextTime() {}

    void Start()
    {
        guiText.fontSize = Screen.width / 30;
        
        // Levels up to 5 get 30, levels 6–10 get 45, and levels 11 and above get 60; each later
        // check overrides the earlier ones.
        if (Button1Script.currentLevel <= 5)
        {
            timeLimit = 30;
        }
        if (Button1Script.currentLevel > 5)
        {
            timeLimit = 45;
        }
        if (Button1Script.currentLevel > 10)
        {
            timeLimit = 60;
        }
        guiText.text = "Time Left: " + (int)timeLimit;
    }

    void Update()
    {
        if (PlayerMove.letsPlay == true)
        {
            timeLimit -= Time.deltaTime;
            guiText.text = "Time Left: " + (int)timeLimit;
            
            if (timeLimit < 0)
            {
                if (Button1Script.currentLevel == GameConst.levelPlay)
                {
                    GameConst.levelPlay++;
                }
                Application.LoadLevel("MenuLevel");
            }
        }
    }
}

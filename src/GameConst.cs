/*
 * Reloads the static levelPlay from the saved LevelSaved preference every frame, defaulting to 1
 * when nothing is saved. An in-memory change lasts only until the next Update unless it is saved.
 */
using UnityEngine;

public class GameConst : MonoBehaviour
{
    public static int levelPlay;

    public GameConst(){}

    void Start()
    {
    }

    void Update()
    {
        if (PlayerPrefs.HasKey("LevelSaved"))
        {
            levelPlay = PlayerPrefs.GetInt("LevelSaved");
        }
        else
        {
            levelPlay = 1;
        }
    }
}

/*
 * Slides the object up from y -1 to y 0 at 0.05 per frame. On the Escape key it saves progress and
 * loads the Menu scene.
 */
using UnityEngine;

public class ButtonsLevel : MonoBehaviour {

	public ButtonsLevel(){}

	void Start ()
    {
        gameObject.transform.position = new Vector2(0f, -1f);
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Movement stops once y reaches 0, about 20 frames after starting at -1.
        if (gameObject.transform.position.y >= 0)
        { }
        else
        {
            transform.Translate(Vector2.up*0.05f);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PlayerPrefs.SetInt("LevelSaved", GameConst.levelPlay);
            PlayerPrefs.Save();
            Application.LoadLevel("Menu"); 
        }
	}
}

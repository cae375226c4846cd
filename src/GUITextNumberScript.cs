/*
 * Shows the static scoreCount as SCORE text. The score resets to 0 when this component starts, and
 * the font scales with screen width.
 */
using UnityEngine;

public class GUITextNumberScript : MonoBehaviour {
    public static int scoreCount=0;

    public GUITextNumberScript(){}

	void Start () 
	{
        scoreCount=0;
        guiText.fontSize = Screen.width / 24;
	}
	
	// Update is called once per frame
	void Update () 
	{
        guiText.text = "SCORE: " + scoreCount;
	}
}

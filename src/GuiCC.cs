/*
 * Parses the label's text into varFontText, falling back to 0. It sets the font to a fifty-eighth
 * of the screen width.
 */
using UnityEngine;

public class GuiCC : MonoBehaviour
{
    public int varFontText;

    public GuiCC(){}

    void Start () 
    {
        try
        {
            varFontText = int.Parse(guiText.text);
        }
        catch 
        {
            varFontText = 0;
        }
        guiText.fontSize = Screen.width / 58;
	}
	
	void Update () 
	{
}}

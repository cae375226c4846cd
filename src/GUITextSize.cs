/*
 * Colours a level-number label gray when that level is above GameConst.levelPlay and white
 * otherwise. The font is a fourteenth of the screen width.
 */
using UnityEngine;

public class GUITextSize : MonoBehaviour
{

    public int varFontText;

    public GUITextSize(){}

   void Start () 
    {
        try
        {
            // Non-numeric text becomes 0, so such a label stays white while levelPlay is 0 or
            // more.
            varFontText = int.Parse(guiText.text);
        }
        catch 
        {
            varFontText = 0;
        }
        guiText.fontSize = Screen.width / 14;
	}
	
	
	void Update () 
	{
        if (varFontText == GameConst.levelPlay)
        {
            guiText.color = Color.white;
        }
        if (varFontText > GameConst.levelPlay)
        {
            guiText.color = Color.gray;
        }
        else
            guiText.color = Color.white;
	}
}

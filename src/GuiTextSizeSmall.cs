using UnityEngine;

public class GuiTextSizeSmall : MonoBehaviour {

    public GuiTextSizeSmall(){}
    public int varFontText;
	// Use this for initialization
	void Start ()
    {
        try
        {
            // Non-numeric label text gives 0; the font is a 16th of the screen width.
            varFontText = int.Parse(guiText.text);
        }
        catch 
        {
            varFontText = 0;
        }
        guiText.fontSize = Screen.width / 16;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}

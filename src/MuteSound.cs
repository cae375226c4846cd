using UnityEngine;

/// <summary>
/// Toggles sound effects between 0 and 1 and swaps the button icon to match.
/// </summary>
public class MuteSound : MonoBehaviour
{

    bool playSound = true;
    public Texture muteText;
    public Texture playText;

    /// <summary>
    /// The button starts from the current volume, which outlives the options scene.
    /// </summary>
    void Start()
    {
        playSound = Music.soundVolume != 0;
        if (!playSound)
        {
            guiTexture.texture = muteText;
        }
    }


    // Update is called once per frame
    void Update()
    {
        //jezeli user podal dotyk
        if (Input.touches.Length > 0)
        {
            //dla każdego dotyku
            for (int i = 0; Input.touchCount > i; i++)
            {

                // Several touches ending on the button in one frame each flip the state, so two
                // cancel out.
                if (Input.GetTouch(i).phase == TouchPhase.Ended)
                {
                    if (guiTexture.HitTest(Input.GetTouch(i).position))
                    {
                        if (playSound)
                        {
                            // Sound effects read this value when played, so only later clips are
                            // silenced.
                            Music.soundVolume = 0;
                            guiTexture.texture = muteText;
                            playSound = !playSound;
                        }
                        else
                        {

                            Music.soundVolume = 1;
                            guiTexture.texture = playText;
                            playSound = !playSound;

                        }
                    }
                }
            }


        }
    }

}

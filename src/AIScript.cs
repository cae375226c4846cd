using UnityEngine;

/// <summary>
/// The enemy that a swipe kills: while the player is inside it, a hint shows the direction to swipe.
/// </summary>
public class AIScript : MonoBehaviour {

    /// <summary>
    /// True while the player is inside an enemy's trigger; GuiSlide reads swipes only then.
    /// </summary>
    public static bool appSlide = false;

    private GameObject guiSlideHint;
    public Texture guiTextureRight;
    public Texture guiTextureLeft;
    public Texture guiTextureUp;
    public Texture guiTextureDown;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            // 1 left, 2 up, 3 right, 4 down, as GuiSlide reads them.
            GuiSlide.slideDirection = Random.Range(1, 5);
            guiSlideHint = new GameObject("guiSlide");
            guiSlideHint.AddComponent<GUITexture>();
            if (GuiSlide.slideDirection == 1)
            {
                guiSlideHint.guiTexture.texture = guiTextureLeft;
            }
            if (GuiSlide.slideDirection == 2)
            {
                guiSlideHint.guiTexture.texture = guiTextureUp;
            }
            if (GuiSlide.slideDirection == 3)
            {
                guiSlideHint.guiTexture.texture = guiTextureRight;
            }
            if (GuiSlide.slideDirection == 4)
            {
                guiSlideHint.guiTexture.texture = guiTextureDown;
            }
            guiSlideHint.transform.position = new Vector3(0.5f, 0.5f, 1);
            appSlide = true;
        }
    }

    void OnTriggerStay2D(Collider2D col)
    {
        // A matching swipe set destroyEnemy: the kill scores one and clears the flags for the next
        // enemy.
        if (col.gameObject.tag == "Player" && GuiSlide.destroyEnemy)
        {
            GUITextNumberScript.scoreCount++;
            GuiSlide.destroyEnemy = false;
            appSlide = false;
            Destroy(guiSlideHint);
            Destroy(gameObject);
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            appSlide = false;
            Destroy(guiSlideHint);
        }
    }
}

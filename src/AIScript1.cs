/*
 * Moves its object down slowly each frame. It removes the object when something tagged Player
 * overlaps it while the shared GuiJump.jump flag is set. Leaving the overlap only removes the hint
 * object.
 */
using UnityEngine;

public class AIScript1 : MonoBehaviour {

    private GameObject guiSlideHint;
    public Texture guiTextureRight;
    public Texture guiTextureLeft;
    public Texture guiTextureUp;
    public Texture guiTextureDown;

	void Start () 
	{
    }
    void Update()
    {
        // The step is fixed per frame and not scaled by Time.deltaTime, so the fall speed depends
        // on frame rate.
        transform.position += new Vector3(0,-0.001f,0);
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
        }  
    }
    
    
    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player" && GuiJump.jump==true)
        {
            Destroy(gameObject);
            Destroy(guiSlideHint);
            print("wyjebalo");
        }   
    }
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            Destroy(guiSlideHint);
            print("wyszedl!!");
        }
    }
}

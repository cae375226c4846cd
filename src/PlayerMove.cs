/*
 * Runs the player for one level. Awake resets shared flags, plays a start clip and starts a
 * four-step countdown, after which letsPlay lets Update move the player right. Update jumps on
 * GuiJump.jump when grounded and holds the attack state while GuiSlide.destroyEnemy is set. A fall
 * or an enemy contact restarts the scene. Floor collisions keep playerGrounded and the run and
 * jump animator flags in step.
 */
using UnityEngine;
using System.Collections;

public class PlayerMove : MonoBehaviour 
{

 
   
    /// <summary>
    /// Sign of the forward step; 1 moves along the object's local positive x.
    /// </summary>
    int PlayerKierunek=1;
    /// <summary>
    /// Set by Floor contacts and cleared on leaving the floor; a jump is applied only while it is
    /// true.
    /// </summary>
    bool playerGrounded = false;

    private Animator anim;

    /// <summary>
    /// Static so other scripts can see that the countdown has finished. Awake clears it because
    /// statics survive scene reloads, including the reload done by PlayerDeath.
    /// </summary>
    public static bool letsPlay = false;

    string str;

    public Font foncik;

    public AudioClip sword;
    public AudioClip hyc;
    public AudioClip letsGo;
    public Texture guiCount;

    GameObject guiCountText;

    void Awake()
    {
        // Reset before the countdown so a reloaded level does not start with the previous run's
        // flags still set.
        AIScript.appSlide = false;
        GuiSlide.destroyEnemy = false;
        letsPlay = false;
        AudioSource.PlayClipAtPoint(letsGo, transform.position, Music.soundVolume);
        StartCoroutine(StartLevel());
        

        

        anim = GetComponent<Animator>();
        anim.SetBool("AttackAnimation", false);
        anim.SetBool("JumpAnimation", true);
    }

    /// <summary>
    /// Shows 3, 2, 1 and GOOO! for one second each, destroying each label before making the next,
    /// so running starts about four seconds after Awake.
    /// </summary>
    IEnumerator StartLevel()
    {

        makeGuiTextCount("3");
        yield return new WaitForSeconds(1);
        Destroy(guiCountText);
        makeGuiTextCount("2");
        yield return new WaitForSeconds(1);
        Destroy(guiCountText);
        makeGuiTextCount("1");
        yield return new WaitForSeconds(1);
        Destroy(guiCountText);
        makeGuiTextCount("GOOO!");
        yield return new WaitForSeconds(1);
        Destroy(guiCountText);
        anim.SetBool("StartRunAnimation", true);
        letsPlay = true;
    }

    void makeGuiTextCount(string s)
    {
        guiCountText = new GameObject("guitext");
        guiCountText.AddComponent<GUIText>();
        guiCountText.guiText.font = foncik;
        guiCountText.guiText.text = s;
        guiCountText.guiText.anchor = TextAnchor.MiddleCenter;
        // Scales with screen width, e.g. 72 on a 720-pixel-wide screen.
        guiCountText.guiText.fontSize = Screen.width / 10;
        // GUIText positions are in viewport space, so (0.5, 0.5) centres the label.
        guiCountText.guiText.transform.position = new Vector3(0.5f, 0.5f,1);
    }

    void Update () 
    {

        if (letsPlay)
        {

            // A fixed 0.2 units per frame, so forward speed follows the frame rate.
            transform.Translate(PlayerKierunek * Vector2.right * 0.2f);

            // Here the jump flag is cleared only after a jump, so a request made while airborne
            // stays pending until the player is grounded.
            if (GuiJump.jump && playerGrounded)
            {

                try { AudioSource.PlayClipAtPoint(hyc, transform.position, Music.soundVolume); }

                catch
                {
                }

                
               rigidbody2D.AddForce(new Vector2(120,9500));
               GuiJump.jump = false;
               
            }

            // While the flag stays set, the attack state holds and the sword clip plays again
            // every frame.
            if(GuiSlide.destroyEnemy)
            {
                anim.SetBool("AttackAnimation", true);

                try
                {
                    AudioSource.PlayClipAtPoint(sword, transform.position, Music.soundVolume);
                    
                }

                catch
                {
                }
                
                
            }
            else
            {
                anim.SetBool("AttackAnimation", false);
            }

            // Falling below y = -10 ends the run the same way as touching a Moonster.
            if (transform.position.y < -10)
            {
                PlayerDeath();
            }

            if (Input.GetKeyDown(KeyCode.Escape))
                Application.LoadLevel("MenuLevel");
        }

    }


    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Floor")
        {
         
           playerGrounded = true;
           anim.SetBool("RunAnimation", true);
           anim.SetBool("JumpAnimation", false);
        }


        if (col.gameObject.tag == "Moonster")
        {
            PlayerDeath();

          
        }
    }

    /// <summary>
    /// Re-sets grounded on each contact step, so leaving one floor piece while still on another
    /// does not leave playerGrounded false.
    /// </summary>
    void OnCollisionStay2D(Collision2D col)
    {
        if (col.gameObject.tag == "Floor")
        {

            playerGrounded = true;
            anim.SetBool("RunAnimation", true);
            anim.SetBool("JumpAnimation", false);
        }
    }

    void OnCollisionExit2D(Collision2D col)
    {
        if (col.gameObject.tag == "Floor")
        {
         
           playerGrounded = false;
           

           anim.SetBool("RunAnimation", false);
           anim.SetBool("JumpAnimation", true);

        
       
        }


    }
    /// <summary>
    /// Reloads the current scene; Awake then resets the flags and restarts the countdown.
    /// </summary>
    void PlayerDeath()
    {
    
        Application.LoadLevel(Application.loadedLevel);
      
      
    }
}

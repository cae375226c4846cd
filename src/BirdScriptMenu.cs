/*
 * Flies the object back and forth between 10 units right and 20 units left of its start. It flips
 * the x scale to face the direction of travel.
 */
using UnityEngine;

public class BirdScriptMenu : MonoBehaviour
{

    private float startPosition;
    private int direct = 1;

    public BirdScriptMenu() { }


    // Use this for initialization
    void Start()
    {
        startPosition = this.transform.position.x;
    }

    // Update is called once per frame
    void Update()
    {
        if (startPosition - this.transform.position.x > 20f)
        {
            direct = -1;
            gameObject.transform.localScale=new Vector3(direct,1,1);
        }

        if (startPosition - this.transform.position.x < -10f)
        {
            direct = 1;
            gameObject.transform.localScale = new Vector3(direct, 1, 1);
        }
        transform.Translate(direct * -Vector2.right * 0.02f);
        // The vertical step is a fifth of the horizontal one, so each leg drifts slightly down
        // going left and up going right.
        transform.Translate(direct * -Vector2.up * 0.004f);
    }
}

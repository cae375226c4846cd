/*
 * Moves the object diagonally back and forth, reversing once it drifts more than 1 unit on x from
 * where it started.
 */
using UnityEngine;

public class BirdScript : MonoBehaviour {

    private float startPosition;
    private int direct=1;

    public BirdScript(){}

	
	// Use this for initialization
	void Start () 
    {
        startPosition = this.transform.position.x;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (startPosition - this.transform.position.x > 1f)
        {
            direct = -1;
        }
        if (startPosition - this.transform.position.x < -1f)
        {
            direct = 1;
        }
        // With direct 1, each frame moves 0.02 left and 0.02 down. With -1 it moves right and up.
        transform.Translate(direct*-Vector2.right * 0.02f); 
        transform.Translate(direct*-Vector2.up * 0.02f); 
	}
}

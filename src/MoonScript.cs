using UnityEngine;

public class MoonScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Drifts slowly left at a fixed amount per frame, so its speed depends on frame rate.
        transform.Translate(-Vector2.right * 0.002f);
	}
}

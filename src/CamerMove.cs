/*
 * Keeps the camera 3 units ahead of the Player on x, at y 0 and z -10.
 */
using UnityEngine;

public class CamerMove : MonoBehaviour {

	private Transform target;

	void Start () 
	{
		target = GameObject.Find("Player").transform;
	}
	

	void Update () 
	{
		transform.position=new Vector3(target.position.x+3,0,-10);
	}
}

/*
 * Keeps this object 3 units ahead of the Player on x, pinned at y 0 and z 1.5.
 */
using UnityEngine;

public class BackMove : MonoBehaviour {

	private Transform target;

	void Start () 
	{
		target = GameObject.Find("Player").transform;
	}
	

	void Update () 
	{
		transform.position=new Vector3(target.position.x+3,0,1.5f);
	}
}

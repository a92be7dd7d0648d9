/*
 * Records trigger contacts in temp: an entering object has its BoxCollider disabled and is added,
 * and an exiting object is added again.
 */
using UnityEngine;
using System.Collections.Generic;
public class colliderdected : MonoBehaviour
{

	public List<GameObject> temp;
	// Use this for initialization
	void Start ()
	{

	}


	public void OnTriggerEnter(Collider col)
	{
		Debug.Log ("othercollider");
		col.gameObject.GetComponent<BoxCollider> ().enabled = false;
		temp.Add (col.gameObject);
	
	}
	public void OnTriggerExit(Collider col)
	{
		temp.Add (col.gameObject);
	}

}

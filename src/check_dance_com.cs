/*
 * When a dance completes, not_dance_count on dance_cahracter is decremented while it is above
 * zero; at zero, start_dance is hidden and _YouFailedDances runs. Starting from 2, the third call
 * fails.
 */
using UnityEngine;

public class check_dance_com : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	//************************ dance completion **************
	public void _danceCompleted()
	{
		if (GameObject.Find ("ScriptObject").GetComponent<dance_cahracter> ().not_dance_count > 0) {

			GameObject.Find ("ScriptObject").GetComponent<dance_cahracter> ().not_dance_count--;

		} else {
			GameObject.Find ("ScriptObject").GetComponent<dance_cahracter> ().start_dance.SetActive(false);
			GameObject.Find ("ScriptObject").GetComponent<dance_cahracter> ()._YouFailedDances ();
		}

	}
}

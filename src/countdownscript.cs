using UnityEngine;
using ralsanix;

public class countdownscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Intended as animation events. Each plays the AudioSource on the object with the matching
	/// name.
	/// </summary>
	public void count_3()
	{
		elnerex.sound_play ("count_3");
	}
	public void count_2()
	{
		elnerex.sound_play ("count_2");
	}
	public void count_1()
	{
		elnerex.sound_play ("count_1");
	}
	public void count_go()
	{
		elnerex.sound_play ("count_G");
	}
}

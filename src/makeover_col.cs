/*
 * Acts on trigger contacts according to its own object name. As "lip_col", it enables the
 * SpriteMask of any "lip"-tagged object it enters. As "blish_col", it raises the alpha of
 * "right_blush" and "left_blush" by 0.05 on each physics step they stay inside it.
 */
using UnityEngine;

public class makeover_col : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter(Collider other)
    {
        if(this.gameObject.name == "lip_col" && other.gameObject.tag == "lip")
        {
            other.gameObject.GetComponent<SpriteMask>().enabled = true;
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (this.gameObject.name == "blish_col")
        {
            
            
                if (other.gameObject.name == "right_blush")
                {
                    // Starting from the 0 that makeover sets, it takes 20 steps to reach alpha 1.
                    // RGB is held at white.
                    other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.gameObject.GetComponent<SpriteRenderer>().color.a + 0.05f);
                }
                if (other.gameObject.name == "left_blush")
                {
                    other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.gameObject.GetComponent<SpriteRenderer>().color.a + 0.05f);
                }
            
        }
    }
}

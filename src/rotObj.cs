using UnityEngine;

public class rotObj : MonoBehaviour {
	float rotation_speed = 20;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Drag handler: vertical mouse movement tilts the object around the world X axis, scaled by 20
	/// degrees per unit of axis input.
	/// </summary>
	public void _onMouseDrag(){
		float angle = Input.GetAxis ("Mouse Y") * rotation_speed * Mathf.Deg2Rad;
		// This RotateAround overload takes an angle in radians, which is why the value is
		// converted with Deg2Rad.
		this.transform.RotateAround (Vector3.right, angle);
		}
}

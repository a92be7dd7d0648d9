/*
 * Shows a webcam feed on the raw_img RawImage: first_function starts the first front-facing
 * camera, or the first other camera if no device is front-facing, and change_camera later swaps
 * between back and front devices. first_function has to run before change_camera, because
 * change_camera stops the current cam before replacing it. change_camera_flag starts false, so the
 * first swap goes to the back camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class Camera_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	public void first_function(){
		WebCamDevice[] devices = WebCamTexture.devices;

		if (devices.Length > 0)
		{
			// Stays true when no device is front-facing, which sends control to the second loop.
			bool no_camera_started = true;
			// Only the first front camera found is started.
			for (int i = 0; i < devices.Length; i++)
			{
				if (devices[i].isFrontFacing)
				{
					cam = new WebCamTexture(devices[i].name);
					cam.Play ();
					raw_img.texture = cam;
					no_camera_started = false;
					break;
				}
			}
			if (no_camera_started) {

				for (int i = 0; i < devices.Length; i++)
				{
					if (!(devices[i].isFrontFacing))
					{
						cam = new WebCamTexture(devices[i].name);
						cam.Play ();
						raw_img.texture = cam;
						no_camera_started = false;
						break;
					}
				}
			}
		}
	}
	// Update is called once per frame
	void Update () {
		
	}

	public RawImage raw_img;
	public WebCamTexture cam;
	bool change_camera_flag;

	public void change_camera(){
		// Each call flips the flag. These loops have no break, so each matching device is stopped
		// and started in turn, and the last match is the one left on raw_img.
		if (change_camera_flag == false) {
			Debug.Log ("Back Camera");
			change_camera_flag = true;
			WebCamDevice[] devices = WebCamTexture.devices;
			if (devices.Length > 0) {
				for (int i = 0; i < devices.Length; i++)
				{
					if (!(devices[i].isFrontFacing))
					{
						// The old texture is stopped before a new one takes its place in cam and
						// on raw_img.
						cam.Stop ();
						cam = new WebCamTexture(devices[i].name);
						cam.Play ();
						raw_img.texture = cam;
					}
				}
			}
		}else if (change_camera_flag == true) {
			Debug.Log ("Front Camera");
			change_camera_flag = false;
			WebCamDevice[] devices = WebCamTexture.devices;
			if (devices.Length > 0) {
				for (int i = 0; i < devices.Length; i++)
				{
					if (devices[i].isFrontFacing)
					{
						cam.Stop ();
						cam = new WebCamTexture(devices[i].name);
						cam.Play ();
						raw_img.texture = cam;
					}
				}
			}
		}
		
	}
}

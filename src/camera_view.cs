/*
 * Streams the default device camera onto this object's material, started once in Start. Each frame
 * sets the object's scale, with a smaller z scale when giroscope.ratio_phone is true.
 */
using UnityEngine;

public class camera_view : MonoBehaviour 
{
	WebCamTexture backCam;

	void Start()
	{
		backCam = new WebCamTexture();
		var rend = GetComponent<Renderer>();
		rend.material.mainTexture = backCam;
		backCam.Play();
	}

	void Update () 
	{
		if (giroscope.ratio_phone) 
		{
			transform.localScale = new Vector3 (1.1f, 0.68f, 0.61f);
		} 
		else 
		{
			transform.localScale = new Vector3 (1.1f, 0.68f, 0.85f);
		}
	}

	void OnDestroy ()
	{
		// The device camera is released when the background goes.
		backCam.Stop();
	}
}

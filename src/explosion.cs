/*
 * Keeps the spawned object at zero local rotation each frame and destroys it one second after
 * Start.
 */
using UnityEngine;

public class explosion : MonoBehaviour 
{
	void Start()
	{
		Invoke("Destroystart", 1);
	}

	void Update ()
	{
		gameObject.transform.localRotation =  Quaternion.Euler(0, 0, 0);
	}

	void Destroystart()
	{
		Destroy (gameObject);
	}
}

/*
 * Once the shared static mydeath is set, each instance spawns the explosion prefab at a fixed
 * point, turned to its own pitch and yaw, and destroys itself. Start clears the flag.
 */
using UnityEngine;

public class cat_script : MonoBehaviour
{
	public GameObject cat;
	public GameObject explosion;
	public static bool mydeath;

	void Start () 
	{
		mydeath = false;
	}

	void Update () 
	{
		Vector3 eulerAngles = gameObject.transform.rotation.eulerAngles;
		float pitch = eulerAngles.x;
		float yaw = eulerAngles.y;

		if (mydeath) 
		{
			Instantiate (explosion, new Vector3 (0f, 1, -10f), Quaternion.Euler (pitch, yaw, 0));
			Destroy (gameObject);
		}
	}
}

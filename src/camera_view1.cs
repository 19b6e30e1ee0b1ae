using UnityEngine;

/// <summary>
/// Turns the camera as the phone turns, where the phone has a gyroscope. giroscope reads the
/// camera's rotation as rotX and rotY.
/// </summary>
public class camera_view1 : MonoBehaviour
{
	public static bool gyro_support;

	void Start ()
	{
		gyro_support = SystemInfo.supportsGyroscope;
		if (gyro_support)
		{
			Input.gyro.enabled = true;
		}
	}

	void Update ()
	{
		if (gyro_support)
		{
			transform.rotation = Input.gyro.attitude;
		}
	}
}

using UnityEngine;

/// <summary>
/// The intro panel is open at start. While it is open, start_intro keeps the ball buttons hidden.
/// </summary>
public class intro : MonoBehaviour
{
	public GameObject panel_intro;
	public static bool start_intro;

	void Start ()
	{
		start_intro = true;
		panel_intro.SetActive (true);
	}

	public void button_start ()
	{
		start_intro = false;
		panel_intro.SetActive (false);
	}
}

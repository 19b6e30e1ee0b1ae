using UnityEngine;

/// <summary>
/// A ball that appears in the world. A tap picks it up: one more ball, and the next ball may spawn.
/// </summary>
public class pball_script : MonoBehaviour
{
	void OnMouseDown ()
	{
		giroscope.poketball++;
		PlayerPrefs.SetFloat ("poketballs", giroscope.poketball);
		giroscope.poket_ball_spawn_active = true;
		Destroy (gameObject);
	}
}

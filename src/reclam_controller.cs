using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the ads that other scripts ask for: an interstitial when reclam_on is raised, and a
/// rewarded video when reclam_video_on is raised. A finished video gives one ball.
/// </summary>
public class reclam_controller : MonoBehaviour
{
	public static bool reclam_on;
	public static bool reclam_video_on;

	void Update ()
	{
		if (reclam_on)
		{
			reclam_on = false;
			Advertisement.Show ();
		}

		if (reclam_video_on)
		{
			reclam_video_on = false;
			ShowOptions options = new ShowOptions ();
			options.resultCallback = video_result;
			Advertisement.Show ("rewardedVideo", options);
		}
	}

	void video_result (ShowResult result)
	{
		if (result == ShowResult.Finished)
		{
			giroscope.poketball++;
			PlayerPrefs.SetFloat ("poketballs", giroscope.poketball);
		}
	}
}

// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad network is reached. It prints
// the ad that a person would see, and a rewarded video here is always watched to its end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static void Show ()
		{
			Console.WriteLine ("ad: interstitial shown");
		}

		public static void Show (string placementId, ShowOptions options)
		{
			Console.WriteLine ("ad: " + placementId + " shown, watched to the end");
			options.resultCallback (ShowResult.Finished);
		}
	}
}

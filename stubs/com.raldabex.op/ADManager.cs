// Stand-in for the Android ad SDK's Java class com.raldabex.op.ADManager: no ad network is reached.
// A load makes the ad ready and answers LOADED; a show answers COMPLETE then CLOSED, through
// UnitySendMessage to the object named "RaldabexAD".
using com.unity3d.player;
using UnityEngine;

namespace com.raldabex.op
{
	public class ADManager
	{
		const string RECEIVER = "RaldabexAD";
		bool rewardedReady, interstitialReady;
		public static bool bannerShown;

		public void init() { Debug.Log("ADManager init"); }

		public void loadRewardedVideo()
		{
			rewardedReady = true;
			UnityPlayer.UnitySendMessage(RECEIVER, "onRewardedVideoEvent", "LOADED");
		}

		public bool canShowRewardedVideo() { return rewardedReady; }

		public void showRewardedVideo()
		{
			rewardedReady = false;
			UnityPlayer.UnitySendMessage(RECEIVER, "onRewardedVideoEvent", "COMPLETE");
			UnityPlayer.UnitySendMessage(RECEIVER, "onRewardedVideoEvent", "CLOSED");
		}

		public void loadInterstitialAD() { interstitialReady = true; }

		public bool canShowInterstitialAD() { return interstitialReady; }

		public void showInterstitialAD()
		{
			interstitialReady = false;
			Debug.Log("Interstitial ad shown");
		}

		public void showBannerAD() { bannerShown = true; }

		public void hideBannerAD() { bannerShown = false; }
	}
}

using com.raldabex.op;
using UnityEngine;
using Xunit;

public class SdkTests : GameTest
{
	[Fact]
	public void rewardedVideoLoadsLateRewardsOnCompleteAndRetriesAFailedLoad()
	{
		startScene();
		int rewards = 0;
		// Before any load the video is not ready, so a hint is shown and no reward is given.
		RaldabexAD.ins.showRewardedVideo(() => rewards++);
		Assert.Equal("当前没有可播放的视频", hint());
		hintOk();

		Host.Run(3);
		// After 3 s the video has loaded, and showing it rewards once on COMPLETE and leaves
		// nothing ready.
		RaldabexAD.ins.showRewardedVideo(() => rewards++);
		Assert.Equal(1, rewards);
		Assert.Null(hint());
		Assert.False(RaldabexAD.ins.canShowRewardedVideo());

		// A failed load is retried after a delay: nothing is loaded 14 s later, but the video is
		// ready by 15.1 s.
		GameObject.Find("RaldabexAD").SendMessage("onRewardedVideoEvent", RaldabexAD.REWARDED_VIDEO_LOAD_FAILED);
		Host.Run(14);
		Assert.False(RaldabexAD.ins.canShowRewardedVideo());
		Host.Run(1.1f);
		Assert.True(RaldabexAD.ins.canShowRewardedVideo());
	}

	[Fact]
	public void interstitialAndBannerReachTheSdk()
	{
		startScene();
		Assert.False(RaldabexAD.ins.canShowInterstitialAD());
		Host.Run(3);
		Assert.True(RaldabexAD.ins.canShowInterstitialAD());
		RaldabexAD.ins.showInterstitialAD();
		Assert.False(RaldabexAD.ins.canShowInterstitialAD());
		RaldabexAD.ins.showBannerAD();
		Assert.True(ADManager.bannerShown);
		RaldabexAD.ins.hideBannerAD();
		Assert.False(ADManager.bannerShown);
	}

	[Fact]
	public void paymentAnswersOnceAndIgnoresASecondPayWhileOneIsPending()
	{
		startScene();
		RaldabexSDKManager sdk = RaldabexSDKManager.Instance;
		Assert.Equal("RaldabexSDKManager", sdk.gameObject.name);
		Assert.False(sdk.IsFree());
		Assert.Equal("6.00", sdk.GetPrice(1));
		Assert.Equal("60 fatesand", sdk.GetName(1));
		Assert.Equal("60 fatesand", sdk.GetAmount(1));
		sdk.Exit();

		string results = "";
		sdk.Pay(1, ok => results += ok + ";");
		sdk.Pay(2, ok => results += "second;");
		Host.Run(0);
		Assert.Equal("False;", results);

		Pay.result = "1";
		sdk.Pay(2, ok => results += ok + ";");
		Host.Run(0);
		Assert.Equal("False;True;", results);
	}
}

/*
 * Forwards ad calls by method name to an Android Java object for rewarded video, interstitial and
 * banner ads. Each call is skipped while that object is null. A static instance is kept and
 * survives scene loads. init creates the Java object and schedules the first rewarded and
 * interstitial loads three seconds later. showRewardedVideo stores a callback that
 * onRewardedVideoEvent runs when the event name equals COMPLETE, and a LOAD_FAILED event schedules
 * another load after fifteen seconds.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.Events;

public class RaldabexAD : MonoBehaviour
{
	private UnityAction rewardedADCallback;
	public static RaldabexAD ins;
	AndroidJavaObject androidImpl;
	
	/// <summary>
	/// These are the event names compared in onRewardedVideoEvent; only COMPLETE and LOAD_FAILED
	/// change behavior there.
	/// </summary>
	public const string REWARDED_VIDEO_LOADED = "LOADED";
	public const string REWARDED_VIDEO_LOAD_FAILED = "LOAD_FAILED";
	public const string REWARDED_VIDEO_COMPLETE = "COMPLETE";
	public const string REWARDED_VIDEO_CLOSED = "CLOSED";
	public const string REWARDED_VIDEO_ERROR = "ERROR";

	void Awake() {
		ins = this;
		DontDestroyOnLoad(gameObject);
	}

	void Start () {
		init();
	}

	void Update () {
		
	}
	//初始化
	public void init()
	{
		if (androidImpl == null)
		{
			androidImpl = new AndroidJavaObject("com.raldabex.op.ADManager");
		}
		if (androidImpl != null) {
			androidImpl.Call ("init");
		}
		// Both delayed loads are scheduled even if the Java object is null, in which case they do
		// nothing.
		Invoke("loadRewardedVideo",3);
		Invoke("loadInterstitialAD",3);
	}

	// 广告加载接口；
	public void loadRewardedVideo()
	{
		if (androidImpl != null) {
			androidImpl.Call ("loadRewardedVideo");
		}
	}
	//广告是否可以播放
	public bool canShowRewardedVideo()
	{
		if (androidImpl != null) {
			return androidImpl.Call<bool> ("canShowRewardedVideo");
		}
		return false;
	}
	//播放广告
	public void showRewardedVideo(UnityAction callback)
	{
		// When no video is ready, a one-button hint is shown and the previously stored callback is
		// left unchanged.
		if (!canShowRewardedVideo())
		{
			UiShareClass._instance.SetUIHintData("当前没有可播放的视频",null,null, ScriptLocalization.Get("ok"));
			return;
		}
		// The stored callback is not cleared after it runs; the next successful show call replaces
		// it.
		rewardedADCallback = callback;
		if (androidImpl != null) {
			androidImpl.Call ("showRewardedVideo");
		}
	}
	//回调
	public void onRewardedVideoEvent (string eventName)
	{
		Debug.Log ("Rewarded Video Callback: "+eventName);
		if (eventName == REWARDED_VIDEO_COMPLETE) { //看完广告的奖励,不同游戏自己处理。
			if (rewardedADCallback != null)
			{
				rewardedADCallback();
			}
		} else if (eventName == REWARDED_VIDEO_LOAD_FAILED) {
			// Each failed load schedules one retry after 15 seconds, so repeated failures keep
			// retrying at that interval.
			Invoke("loadRewardedVideo",15);
		}
	}
	
	//加载插屏广告
	public void loadInterstitialAD()
	{
		if (androidImpl != null) {
			androidImpl.Call ("loadInterstitialAD");
		}
	}
	//插屏广告是否可以播放
	public bool canShowInterstitialAD()
	{
		if (androidImpl != null) {
			return androidImpl.Call <bool>  ("canShowInterstitialAD");
		}
		return false;
	}
	//播放插屏广告
	public void showInterstitialAD()
	{
		if (androidImpl != null) {
			androidImpl.Call ("showInterstitialAD");
		}
	}
	//显示横幅广告
	public void showBannerAD()
	{
		if (androidImpl != null) {
			androidImpl.Call ("showBannerAD");
		}
	}
	//关闭横幅广告
	public void hideBannerAD()
	{
		if (androidImpl != null) {
			androidImpl.Call ("hideBannerAD");
		}
	}
}

/*
 * Runs the end-of-day sequence on the main game screen through public methods. nextDay settles the
 * turn and keeps the bonus money that PlayerData.turnEnd returns. bonusMoneyDialog then shows that
 * bonus, saves, and goes on to game over, the trade-mode result or an interstitial ad. updateInfo
 * refreshes the on-screen counters for the current game mode. nextDay has to run before
 * bonusMoneyDialog each day, because the dialog reads the bonusMoney field that nextDay stores.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AnimatorHandle : MonoBehaviour {

	public Text ssrCountTxt;
	public Text tipTxt;
	public Text deadlineTxt;

	/// <summary>
	/// Bonus returned by PlayerData.turnEnd in nextDay; bonusMoneyDialog shows an alert only when
	/// this is positive.
	/// </summary>
	private int bonusMoney;

	void Start(){
	}
	public void nextDay(){
		// Reset to full speed every day; the speed is halved below only when the player died this
		// turn.
		GetComponent<Animator> ().speed = 1;
		bonusMoney = PlayerData.instance.turnEnd ();
		if (PlayerData.instance.isDie) {
			GetComponent<Animator> ().speed = 0.5f;
		}
		UIMgr.instance.gameMain.refreshStore ();
		GData.addMoney (GData.FATESAND_PERDAY);
		PlayerData.instance.tempFatesand += GData.FATESAND_PERDAY;
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}
	public void checkIsDead(){
	}

	public void bonusMoneyDialog(){
		if(bonusMoney>0){
			// A pending sickness message waits until the bonus alert is dismissed, then names the
			// disease by casting its stored data to PlayerData.eDisease; the message is removed
			// inside that callback so it appears only once.
			if (UIMgr.instance.gameMain.msgDc.ContainsKey ("PlayerData_Sick")) {
				UIMgr.instance.gameMain.alert (string.Format(I2.Loc.LocalizationManager.GetTermTranslation ("freemoney"),bonusMoney), delegate() {
					SoundMgr.instance.bgm.DOFade(0.8f,0.5f);
					int i = (int)UIMgr.instance.gameMain.msgDc["PlayerData_Sick"].data;
					string diease = I2.Loc.LocalizationManager.GetTermTranslation("tip_yousick");
					diease = string.Format(diease,I2.Loc.LocalizationManager.GetTermTranslation(((PlayerData.eDisease)i).ToString()));
					UIMgr.instance.gameMain.alert (diease, delegate()
				  {
					 UIMgr.instance.gameMain.updatePlayerState();
				  });
					UIMgr.instance.gameMain.msgDc.Remove("PlayerData_Sick");

				});
			} else {
				UIMgr.instance.gameMain.alert(string.Format(I2.Loc.LocalizationManager.GetTermTranslation ("freemoney"),bonusMoney), delegate()
				{
					UIMgr.instance.gameMain.updatePlayerState();
					SoundMgr.instance.bgm.DOFade(0.8f,0.5f);
				});
			}
		}
		PlayerData.instance.save ();

		if(PlayerData.instance.isDie){
			UIMgr.instance.showPanel ("gameOverPanel");
			PlayerData.instance.delData();
		}else{
			if(GData.gameMode == UIGameMain.eGameMode.trade){
				// Trade mode hands out cards each day: ids 0 to 4 (C to SR) in amounts 10, 8, 6, 4
				// and 2, since each amount is 10 - 2*i.
				for(int i =0;i<5;i++){
					PlayerData.instance.inv.Add(i,10 - i * 2);
				}
				UIMgr.instance.gameMain.updatePlayerState();
				// The last trade day ends trade mode; only a total above the stored best becomes a new record.
				if(PlayerData.instance.days == GData.TRADE_MAXDAY){
					if(PlayerData.instance.money > GData.tradeModeMaxMoney){
						GData.tradeModeMaxMoney = PlayerData.instance.money;
						UIMgr.instance.gameMain.newRecordPt.gameObject.SetActive(true);
						AchievementMgr.instance.reportScore("com.quanera.drawcardlife.trademode",GData.tradeModeMaxMoney);
					}
					UIMgr.instance.gameMain.alert(string.Format( I2.Loc.LocalizationManager.GetTermTranslation ("traderesult"),PlayerData.instance.money),
					                              delegate() {
						UIMgr.instance.showPanel("titlePanel");
					});
				}
			}else{
				if(!GData.newUser){
					// Players who are not new get an interstitial every tenth day (days 10, 20,
					// 30…) or every day when GameConfig.ADEveryDay is set, and only when the ad
					// service reports one is ready.
					if(PlayerData.instance.days%10==0 || GameConfig.ins.ADEveryDay){
						if(RaldabexAD.ins.canShowInterstitialAD()){
							RaldabexAD.ins.showInterstitialAD();
						}
					}
				}
			}
		}

	}

	public void updateInfo(){
		if(GData.gameMode == UIGameMain.eGameMode.trade){
			// Shows how many SSR cards are still needed to win.
			ssrCountTxt.text = (GData.WIN_COUNT - PlayerData.instance.inv.getCount (CardData.SSR)).ToString ();
			ssrCountTxt.transform.parent.gameObject.SetActive(false);
			deadlineTxt.transform.parent.Find("deadline").gameObject.SetActive(true);
			// Days left in trade mode; for example, day 5 with TRADE_MAXDAY 20 shows 15.
			deadlineTxt.text = (GData.TRADE_MAXDAY-PlayerData.instance.days).ToString();
			tipTxt.gameObject.SetActive(false);
		}
		else if(GData.gameMode == UIGameMain.eGameMode.survive){
			ssrCountTxt.transform.parent.gameObject.SetActive(false);
			tipTxt.gameObject.SetActive(false);
			deadlineTxt.transform.parent.Find("deadline").gameObject.SetActive(false);
			// Survive mode has no deadline, so this text shows the current day counted from 1.
			deadlineTxt.text = (PlayerData.instance.days+1).ToString();
		}else{
			ssrCountTxt.text = (GData.WIN_COUNT - PlayerData.instance.inv.getCount (CardData.SSR)).ToString ();
			ssrCountTxt.transform.parent.gameObject.SetActive(true);
			deadlineTxt.transform.parent.Find("deadline").gameObject.SetActive(true);
			deadlineTxt.text = (GData.limitDay-PlayerData.instance.days).ToString();
			tipTxt.gameObject.SetActive (true);
			// Cycles through eight tip terms; for example, day 10 gives 10 % 8 + 1 = 3, so "tip3".
			tipTxt.text = I2.Loc.LocalizationManager.GetTermTranslation("tip"+((PlayerData.instance.days%8)+1).ToString());
		}


	}
	void Update(){
	}
}

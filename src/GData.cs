/*
 * Static game-wide state: fixed limits; lifetime statistics and records, loaded by init and
 * written by save; the currency, kept by addMoney and initMoney; flags for unlocks, purchases and
 * game mode; and a check for a bonus once per calendar day. Records are stored through ES2 under
 * fixed keys. The currency is saved encrypted on every change, and each change also broadcasts
 * FATESAND_CHANGE through MsgCenter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using DG.Tweening;
using System;

public class GData {

	public const int WINCOUNT = 100;
	public const int MAXDAY = 365;
	public const int MAXDAY_60 = 60;
	public const int TRADE_MAXDAY = 20;
	public const string FATESAND_CHANGE = "FATESAND_CHANGE";
	public const int RESURRECTION_MONEY = 60;
	public const int WIN_COUNT = 100;
	public const float FATESAND_PERDAY = 0.1f;
	public static int deadCount = 0;
	public static int drawCount = 0;
	public static int ssrCount = 0;
	public static int maxDays = 0;
	public static int minDaysBeat = 999;
	public static int tradeModeMaxMoney = 0;
	public static int surviveModeMaxDay = 0;
	public static int combo100ModeMaxCount = 0;

	/// <summary>
	/// The currency is held as a boxed float in the first element of moneyAry; money reads 0 while it is
	/// empty.
	/// </summary>
	public static ArrayList moneyAry = new ArrayList();
	public static bool isOpenFateGear = false;
	public static bool isUnlockChallenge = false;
	/// <summary>
	/// Day limit for the normal mode; tagGameWin treats MAXDAY_60 as the hard mode.
	/// </summary>
	public static int limitDay = MAXDAY;
	public static bool isHardMode = false;
	public static bool isMute = false;
	public static int hasIAP = 0;
	public static UIGameMain.eGameMode gameMode = UIGameMain.eGameMode.normal;

	private static bool isNewUser;

	/// <summary>
	/// Only a new high counts. Survive mode reports its record to achievements; the other modes
	/// just keep maxDays in memory until save runs.
	/// </summary>
	public static void updateMaxDay(int days){
		if (gameMode == UIGameMain.eGameMode.survive) {
			if (days > surviveModeMaxDay) {
				surviveModeMaxDay = days;
				AchievementMgr.instance.reportScore("com.quanera.drawcardlife.survivemode",surviveModeMaxDay);
			}
		} else {
			if (days > maxDays) {
				maxDays = days;
			}
		}
	}

	public static void init(){
			// The four statistics share one existence check, so they are loaded together or not at
			// all.
			if (ES2.Exists ("dhdjsak")) {
				deadCount = ES2.Load<int> ("dhdjsak");
				drawCount = ES2.Load<int> ("dhdjsdd");
				ssrCount = ES2.Load<int> ("dhdjss");
				maxDays = ES2.Load<int> ("dhdjss321");
			}
			if (ES2.Exists ("jkjduiq5")) {
				minDaysBeat = ES2.Load<int> ("jkjduiq5");
			}
			if (ES2.Exists ("pooqpkl")) {
				tradeModeMaxMoney = ES2.Load<int> ("pooqpkl");
			}
		if (ES2.Exists ("pooqpkl2")) {
				surviveModeMaxDay = ES2.Load<int> ("pooqpkl2");
			}
		if (ES2.Exists ("pooqpkl3")) {
				combo100ModeMaxCount = ES2.Load<int> ("pooqpkl3");
		}
		if(ES2.Exists ("trademode")) {
				isUnlockChallenge = ES2.Load<bool>("trademode");
		}
		if(ES2.Exists("IAP")){
			hasIAP = 1;
		}
	}
	
	public static void save(){
			ES2.Save (deadCount, "dhdjsak");
			ES2.Save (drawCount, "dhdjsdd");
			ES2.Save (ssrCount, "dhdjss");
			ES2.Save (maxDays, "dhdjss321");
			ES2.Save (minDaysBeat, "jkjduiq5");
			ES2.Save(tradeModeMaxMoney,"pooqpkl");
			ES2.Save(surviveModeMaxDay,"pooqpkl2");
			ES2.Save(combo100ModeMaxCount,"pooqpkl3");
	}

	/// <summary>
	/// Negative amounts spend. For example, 5.0 plus FATESAND_PERDAY gives 5.1, which fixMoney
	/// shows as "5.1". Every call rewrites the encrypted save and notifies listeners, even when
	/// nothing was stored before.
	/// </summary>
	public static void addMoney(float m){
		if (moneyAry.Count > 0) {
			moneyAry [0] = (float)moneyAry [0] + m;
		} else {
			moneyAry.Add (m);
		}
		Dictionary<string, float> dc = new Dictionary<string, float> (){
						{ "qqweerrttyy", (float)moneyAry [0] },
			{"money",1234f}
	};
		ES2.Save<string, float> (dc, "ytyqwyeic" + "?encrypt=true&password=" + "MONEY_SAVE_PASSWORD");
		MsgCenter.instance.dispatch (new Message (FATESAND_CHANGE, null));
	}

	public static float money{
		get{
			if(moneyAry.Count>0){
				return (float)moneyAry[0];
			}
			return 0;
		}
	}

	public static string fixMoney{
		get{
			return money.ToString("F1");
		}
	}

	/// <summary>
	/// Must run before newUser is read. With no save, the player is marked as new and the currency
	/// stays empty, so money reads 0.
	/// </summary>
	public static void initMoney(){
			if (ES2.Exists ("ytyqwyeic")) {
				Dictionary<string, float> dc = ES2.LoadDictionary<string, float> ("ytyqwyeic" + "?encrypt=true&password=" + "MONEY_SAVE_PASSWORD");
				moneyAry.Clear ();
				moneyAry.Add (dc ["qqweerrttyy"]);
				isNewUser = false;
			} else {
				isNewUser = true;
			}
	}
	public static bool newUser{
		get{
			return isNewUser;
		}
	}

	/// <summary>
	/// Returns true at most once per calendar day, because the stored time is updated only when
	/// today's date differs from it. If the clock is earlier than the stored time, no bonus is
	/// given. The first call ever saves the current time and returns true. GameConfig.newDay forces
	/// true without touching the save.
	/// </summary>
	public static bool dailyBonus(){
		if (GameConfig.ins.newDay) {
			return true;
		}
		DateTime dt = DateTime.Now;
					if (ES2.Exists ("ddlyakl421")) {
						  long t = ES2.Load<long> ("ddlyakl421");
							if (dt.Ticks > t) {
									DateTime t2 = new DateTime (t);
									Debug.Log (t2.ToString ("d"));
									if (t2.Date != dt.Date) {
											ES2.Save (dt.Ticks, "ddlyakl421");
											return true;
									}
							}
					} else {
							ES2.Save (dt.Ticks, "ddlyakl421");
							Debug.LogError ("DailyBonus!!!!");
							return true;
				}
		return false;
	}
			
	public static void openTagIAP(){
				hasIAP = 1;
				ES2.Save<int> (1, "IAP");
			}

	public static bool hasGameWin(){
		return ES2.Exists ("djucxnm123");
	}

	/// <summary>
	/// A hard-mode win is stored as the value 2; tagGameWin writes it.
	/// </summary>
	public static bool hasHardModeWin(){
		if (hasGameWin ()) {
			int v = ES2.Load<int> ("djucxnm123");
			if (v == 2) {
				return true;
			} else {
				return false;
			}
		} else {
			return false;
		}
	}
	public static void tagGameWin(){
		// 2 marks a win on the 60-day limit, the hard mode, and 1 any other limit; a later 1 keeps an earlier 2.
		if (limitDay == MAXDAY_60) {
			ES2.Save(2,"djucxnm123");
		} else if (!hasHardModeWin ()) {
			ES2.Save(1,"djucxnm123");
		}
	}

}

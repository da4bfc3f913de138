using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The run in progress: restored from its save, else a new run that starts with the permanent
/// upgrades' cards. The gift countdown is kept apart and outlasts the run.
/// </summary>
public class PlayerData {
	/// <summary>
	/// Each illness is cured by the medicine card of the same id; the names are terms.
	/// </summary>
	public enum eDisease { none = 0, avitaminosis = CardData.M_VC, fever = CardData.M_FEVER, infection = CardData.M_INFCT, insanity = CardData.M_MIND }

	public class Inventory {
		public Dictionary<int,CardData> cards = new Dictionary<int, CardData>();

		public void Add(int id,int num){
			if (cards.ContainsKey (id)) {
				cards [id].count += num;
			} else {
				cards [id] = new CardData (id, num);
			}
		}

		public int getCount(int id){
			return cards.ContainsKey (id) ? cards [id].count : 0;
		}

		/// <summary>
		/// Uses up one card; false when there is none.
		/// </summary>
		public bool use(int id){
			if (getCount (id) <= 0) {
				return false;
			}
			cards [id].count--;
			return true;
		}
	}

	/// <summary>
	/// The chance of falling ill at the end of a healthy day.
	/// </summary>
	public static float sickChance = 0.1f;
	private static readonly string[] SAVE_KEYS = new string[]{"pd_days","pd_money","pd_disease","pd_fatesand","pd_inv"};

	private static PlayerData _instance;
	public static PlayerData instance{
		get{
			if(_instance == null){
				_instance = load ();
			}
			return _instance;
		}
	}

	public int days;
	public int money;
	public bool isDie;
	public float tempFatesand;
	public eDisease disease = eDisease.none;
	public Inventory inv = new Inventory();

	/// <summary>
	/// Ends the day and returns its bonus money, which is added to money.
	/// </summary>
	public int turnEnd(){
		days++;
		GData.updateMaxDay (days);
		if (disease != eDisease.none) {
			// An illness from an earlier day kills unless its medicine is at hand.
			if (inv.use ((int)disease)) {
				disease = eDisease.none;
			} else {
				isDie = true;
			}
		} else if (Random.Range (0f, 1f) < sickChance) {
			disease = (eDisease)Random.Range (CardData.M_VC, CardData.M_MIND + 1);
			MsgCenter.instance.dispatch (new Message ("PlayerData_Sick", (int)disease));
		}
		if (GData.gameMode == UIGameMain.eGameMode.normal && days >= GData.limitDay && inv.getCount (CardData.SSR) < GData.WIN_COUNT) {
			isDie = true;
		}
		int bonus = FateGearData.fateData.daily;
		money += bonus;
		return bonus;
	}

	public void save(){
		ES2.Save (days, "pd_days");
		ES2.Save (money, "pd_money");
		ES2.Save ((int)disease, "pd_disease");
		ES2.Save (tempFatesand, "pd_fatesand");
		Dictionary<int,int> counts = new Dictionary<int, int> ();
		foreach (CardData card in inv.cards.Values) {
			counts [card.id] = card.count;
		}
		ES2.Save<int,int> (counts, "pd_inv");
		// The records move with the days, so they are saved with each day.
		GData.save ();
	}

	/// <summary>
	/// Deletes the saved run; the next use of instance starts a new one.
	/// </summary>
	public void delData(){
		foreach (string key in SAVE_KEYS) {
			if (ES2.Exists (key)) {
				ES2.Delete (key);
			}
		}
		_instance = null;
	}

	static PlayerData load(){
		PlayerData pd = new PlayerData ();
		if (ES2.Exists ("pd_days")) {
			pd.days = ES2.Load<int> ("pd_days");
			pd.money = ES2.Load<int> ("pd_money");
			pd.disease = (eDisease)ES2.Load<int> ("pd_disease");
			pd.tempFatesand = ES2.Load<float> ("pd_fatesand");
			foreach (KeyValuePair<int,int> kv in ES2.LoadDictionary<int,int> ("pd_inv")) {
				pd.inv.Add (kv.Key, kv.Value);
			}
		} else {
			FateGearData fate = FateGearData.fateData;
			pd.inv.Add (CardData.SSR, fate.ssr);
			pd.inv.Add (CardData.FOOD, fate.food);
			pd.inv.Add (CardData.WATER, fate.water);
			for (int id = CardData.M_VC; id <= CardData.M_MIND; id++) {
				pd.inv.Add (id, fate.medic);
			}
		}
		return pd;
	}

	/// <summary>
	/// The gift countdown's saved seconds; by default the full time of its type.
	/// </summary>
	public float GetTimeData(){
		return ES2.Exists ("pd_gifttime") ? ES2.Load<float> ("pd_gifttime") : 60 * (int)GetSaveTimeType ();
	}

	public TimeType GetSaveTimeType(){
		return ES2.Exists ("pd_gifttype") ? (TimeType)ES2.Load<int> ("pd_gifttype") : TimeType.A;
	}

	public void SaveTime(float seconds,TimeType type){
		ES2.Save (seconds, "pd_gifttime");
		ES2.Save ((int)type, "pd_gifttype");
	}
}

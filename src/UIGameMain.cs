using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using I2.Loc;

/// <summary>
/// The game panel: the player's state, today's store, and alerts through the shared hint dialog.
/// </summary>
public class UIGameMain : MonoBehaviour {
	public enum eGameMode { normal, trade, survive }

	public Text moneyTxt;
	public Text ssrTxt;
	public Text stateTxt;
	public Text storeTxt;
	public Transform newRecordPt;

	/// <summary>
	/// Messages waiting to be shown, by type; the day end shows and removes them.
	/// </summary>
	public Dictionary<string,Message> msgDc = new Dictionary<string, Message>();
	public List<CardData> storeCards = new List<CardData>();

	void Awake(){
		MsgCenter.instance.addListener ("PlayerData_Sick", delegate(Message msg) {
			msgDc [msg.type] = msg;
		});
	}

	void Start(){
		updatePlayerState ();
		refreshStore ();
	}

	public void alert(string text,UnityEngine.Events.UnityAction onOk){
		UiShareClass._instance.SetUIHintData (text, onOk, null, ScriptLocalization.Get ("ok"));
	}

	public void updatePlayerState(){
		PlayerData pd = PlayerData.instance;
		moneyTxt.text = string.Format (ScriptLocalization.Get ("ui_money"), pd.money);
		ssrTxt.text = string.Format (ScriptLocalization.Get ("ui_ssr"), pd.inv.getCount (CardData.SSR));
		if (pd.disease == PlayerData.eDisease.none) {
			stateTxt.text = ScriptLocalization.Get ("ui_healthy");
		} else {
			stateTxt.text = string.Format (ScriptLocalization.Get ("ui_sick"), ScriptLocalization.Get (pd.disease.ToString ()));
		}
	}

	/// <summary>
	/// Every card with a base price goes on sale at between half and one and a half times it.
	/// </summary>
	public void refreshStore(){
		storeCards.Clear ();
		string s = string.Empty;
		foreach (KeyValuePair<int,int> kv in CardData.basePriceDc) {
			CardData card = new CardData (kv.Key);
			card.price = kv.Value;
			card.todayPrice = Random.Range (kv.Value / 2, kv.Value * 3 / 2 + 1);
			storeCards.Add (card);
			s += CardData.getInfo (card.id, false) + " " + card.todayPrice + "\n";
		}
		storeTxt.text = s.TrimEnd ('\n');
	}
}

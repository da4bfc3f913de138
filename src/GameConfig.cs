/*
 * Scene component that exposes feature and debug toggles through the static ins, which Awake sets
 * and which GData and the day-end handlers read.
 */
using UnityEngine;

public class GameConfig : MonoBehaviour {
	public static GameConfig ins;
	public bool hasIAP;
	public bool hasAD;
	public bool hasMoreGames;
	public bool hasRank;

	public bool skipSplash;
	public bool newDay;
	public bool quickGift;
	public bool drawDie;
	public bool ADEveryDay;

	public void Awake(){
		ins = this;
	}

}

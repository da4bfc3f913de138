/*
 * Picks and applies character traits. A new character draws five distinct entries from a pool of
 * opposite-trait pairs and single traits, taking one side of each pair at random. A loaded
 * character reuses a saved list instead. calcGenius then turns the chosen names into numeric
 * modifiers and flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GeniusDc {
	public const string FAT = "fat";
	public const string WEAK_BODY = "weak body";
	public const string FOOD_HATE = "hate food";
	public const string SWEAT_MORE = "more sweat";
	public const string TRADE_HARD = "trade hard";
	public const string BORN_DESERT = "born desert";
	public const string MEDIC_HATE = "medic hate";
	public const string OTAKU = "otaku";
	public const string LUCKY_BAD = "bad lucky";
	public const string WEAK_MIND = "weak mind";
	public const string NINJA = "ninja";

	public const string STRONG = "strong";
	public const string FOOD_LIKE = "like food";
	public const string SWEAT_LESS = "sweat less";
	public const string LUCKY_GOOD = "good lucky";
	public const string TRADE_EASY = "trade easy";
	public const string GREED = "greed";
	public const string BORN_SEA = "born sea";
	public const string MEDIC_LIKE = "medic like";
	public const string SURVIVER = "surviver";
	public const string STRONG_MIND = "strong mind";

	public const string BUSSINESS = "bussiness";
	public const string GAMBLER = "gambler";
	public const string COLLECTOR = "collector";

	/// <summary>
	/// Modifiers start at 0 (tradeCardNum starts at 1), and calcGenius only adds to them, except
	/// GREED, which sets moneyBonus to 28.
	/// </summary>
	public int hpcost;
	public float sickNum;
	public int foodChance;
	public int waterChance;
	public int medicChance;
	public int ssrChance;
	public int surviveCardChance;
	public float tradeCardNum = 1;
	public int watercost;
	public int moneyBonus;
	public float mindChance;

	static Dictionary<string,int> baseNum = new Dictionary<string, int>();
	public bool isBussinessMan;
	public bool isGambler;
	public bool isCollector;

	public List<string> list = new List<string>();
	/// <summary>
	/// Each pair entry holds two opposite traits, so a character never gets both.
	/// </summary>
	ArrayList allGenius;

	public GeniusDc(){
		allGenius = new ArrayList();
		allGenius.Add (new string[]{WEAK_BODY,STRONG});
		allGenius.Add (new string[]{SWEAT_LESS,SWEAT_MORE});
		allGenius.Add (new string[]{TRADE_EASY,TRADE_HARD});
		allGenius.Add (new string[]{BORN_SEA,BORN_DESERT});
		allGenius.Add (new string[]{MEDIC_HATE,MEDIC_LIKE});
		allGenius.Add (new string[]{LUCKY_BAD,LUCKY_GOOD});
		allGenius.Add (new string[]{WEAK_MIND,STRONG_MIND});
		allGenius.Add (new string[]{FOOD_HATE,FOOD_LIKE});
		allGenius.Add (FAT);
		allGenius.Add (OTAKU);
		allGenius.Add (NINJA);
		allGenius.Add (GREED);
		allGenius.Add (SURVIVER);
		allGenius.Add (BUSSINESS);
		allGenius.Add (GAMBLER);
		int i = 0;
		// Each drawn slot is overwritten with "null", and hitting it again just draws again, so
		// the loop ends with five different entries out of fifteen.
		while(i<5){
			int len = allGenius.Count;
			int idx = Random.Range(0,len);
			if(allGenius[idx] != "null"){
				if(allGenius[idx] is string){
					list.Add(allGenius[idx] as string);
				}else{
					string[] tempAry = allGenius[idx] as string[];
					if(Random.Range(0,2)==0){
						list.Add(tempAry[0]);
					}else{
						list.Add(tempAry[1]);
					}
				}
				allGenius[idx] = "null";
				i++;
			}
		}

		foreach(string s in list){
			Debug.Log("天赋:"+s);
		}
		calcGenius();
	}
	/// <summary>
	/// The pool is built but not drawn from here; the traits come straight from loadList, which is
	/// kept by reference.
	/// </summary>
	public GeniusDc(List<string> loadList){
		allGenius = new ArrayList();
		allGenius.Add (new string[]{WEAK_BODY,STRONG});
		allGenius.Add (new string[]{SWEAT_LESS,SWEAT_MORE});
		allGenius.Add (new string[]{TRADE_EASY,TRADE_HARD});
		allGenius.Add (new string[]{BORN_SEA,BORN_DESERT});
		allGenius.Add (new string[]{MEDIC_HATE,MEDIC_LIKE});
		allGenius.Add (new string[]{LUCKY_BAD,LUCKY_GOOD});
		allGenius.Add (new string[]{WEAK_MIND,STRONG_MIND});
		allGenius.Add (new string[]{FOOD_HATE,FOOD_LIKE});
		allGenius.Add (FAT);
		allGenius.Add (OTAKU);
		allGenius.Add (NINJA);
		allGenius.Add (GREED);
		allGenius.Add (SURVIVER);
		allGenius.Add (BUSSINESS);
		allGenius.Add (GAMBLER);
		list = loadList;
		calcGenius();
	}


	/// <summary>
	/// Adds to the current values, so calling it twice would apply every trait twice. For example,
	/// FAT, NINJA and SWEAT_LESS give hpcost 3 - 2 = 1 and watercost -2 - 3 = -5. COLLECTOR is not
	/// in the draw pool, so only a loaded list can set isCollector. Unknown names are ignored.
	/// </summary>
	public void calcGenius(){
		for(int i = 0;i<list.Count;i++){
			switch(list[i]){
				case FAT:
					hpcost +=3;
					break;
				case WEAK_BODY:
					sickNum += 0.05f;
					break;
				case FOOD_HATE:
					foodChance -= 10;
					break;
				case SWEAT_MORE:
					watercost +=3;
					break;
				case TRADE_HARD:
					tradeCardNum +=0.2f;
					break;
				case BORN_DESERT:
					waterChance -=5;
					watercost -=2;
					break;
				case MEDIC_HATE:
					medicChance -=5;
					break;
				case OTAKU:
					surviveCardChance -= 4;
					break;
				case LUCKY_BAD:
					ssrChance -= 3;
					break;
				case WEAK_MIND:
					mindChance += 0.2f;
					break;
				case NINJA:
					hpcost -=2;
					watercost -=2;
					break;
				case STRONG:
					sickNum -= 0.03f;
					break;
				case FOOD_LIKE:
					foodChance += 8;
					break;
				case SWEAT_LESS:
					watercost -=3;
					break;
				case LUCKY_GOOD:
					ssrChance += 3;
					break;
				case TRADE_EASY:
					tradeCardNum -=0.2f;
					break;
				case GREED:
					moneyBonus = 28;
					break;
				case BORN_SEA:
					waterChance += 5;
					watercost +=2;
					break;
				case MEDIC_LIKE:
					medicChance +=4;
					break;
				case SURVIVER:
					surviveCardChance += 3;
					break;
				case STRONG_MIND:
					mindChance -= 0.2f;
					break;
				case BUSSINESS:
					isBussinessMan = true;
					break;
				case GAMBLER:
					isGambler = true;
					break;
				case COLLECTOR:
					isCollector = true;
					break;
			default:
				break;
			}
		}

	}

	/// <summary>
	/// Builds the localization key; for example, "fat" gives "g_fat_d".
	/// </summary>
	public string getGeniusInfoKey(string geniusName){
		return "g_"+geniusName+"_d";
	}

}

/*
 * Holds permanent upgrade levels that are bought with the currency kept in GData. Each upgrade
 * pairs a value array indexed by level with a cost array that gives the price of reaching that
 * level. The properties read the current value, and the lvUp methods spend currency and save the
 * new level through levelupFate. The shared instance fateData loads the saved levels when it is
 * created.
 */
using UnityEngine;

public class FateGearData {
	public static FateGearData fateData = new FateGearData();
	public int SSRLv;
	public int foodLv;
	public int waterLv;
	public int medicLv;
	public int dailyBonusLv;
	public int earnMoneyLv;

	/// <summary>
	/// Index 0 of every cost array is never charged, because an upgrade always buys level curLv+1.
	/// Each value array and its cost array must be the same length: medic has 11 entries, the rest
	/// 16.
	/// </summary>
	public int[] SSRAry = new int[]{0,1,2,4,5,6,7,8,9,10,11,12,13,14,15,17};
	public int[] SSRMoneyAry = new int[]{0,10,20,100,200,300,400,500,600,800,1000,1200,1400,1600,1600,2000};

	public int[] foodAry = new int[]{0,1,2,3,4,5,6,7,9,11,13,15,17,19,21,25};
	public int[] foodMoneyAry = new int[]{0,10,10,10,10,10,20,30,100,250,450,600,750,750,800,1000};

	public int[] waterAry = new int[]{0,1,2,3,4,5,6,7,9,11,13,15,17,19,21,25};
	public int[] waterMoneyAry = new int[]{0,10,10,10,10,10,20,30,100,250,450,600,750,750,800,1000};

	public int[] medicAry = new int[]{0,1,2,3,4,5,7,9,11,13,15};
	public int[] medicMoneyAry = new int[]{0,10,10,10,10,50,100,200,300,500,700};

	public int[] dailyAry = new int[]{0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15};
	public int[] dailyMoneyAry = new int[]{0,10,20,30,40,50,60,70,80,100,120,140,160,180,200,220};

	/// <summary>
	/// Unlike the other value arrays, earn starts at 10 at level 0.
	/// </summary>
	public int[] earnAry = new int[]{10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25};
	public int[] earnMoneyAry = new int[]{0,100,150,200,250,300,400,500,600,700,800,900,1050,1200,1350,1500};

	public int ssr{
		get{
			return SSRAry[SSRLv];
		}
	}
	public int food{
		get{
			return foodAry[foodLv];
		}
	}
	public int water{
		get{
			return waterAry[waterLv];
		}
	}

	public int medic{
		get{
			return medicAry[medicLv];
		}
	}

	public int daily{
		get{
			return dailyAry[dailyBonusLv];
		}
	}

	public int earnMoney{
		get{
			return earnAry[earnMoneyLv];
		}
	}
	public FateGearData(){
		load ();
	}

	/// <summary>
	/// Any key not yet saved leaves that level at 0; loading uses the same encryption options that
	/// levelupFate uses when saving.
	/// </summary>
	public void load(){
		if(ES2.Exists("fatessr")){
			SSRLv = ES2.Load<int>("fatessr"+"?encrypt=true&password="+"FATE_SAVE_PASSWORD");
		}
		if(ES2.Exists("fatefood")){
			foodLv = ES2.Load<int>("fatefood"+"?encrypt=true&password="+"FATE_SAVE_PASSWORD");
		}
		if(ES2.Exists("fatewater")){
			waterLv = ES2.Load<int>("fatewater"+"?encrypt=true&password="+"FATE_SAVE_PASSWORD");
		}
		if(ES2.Exists("fatemedic")){
			medicLv = ES2.Load<int>("fatemedic"+"?encrypt=true&password="+"FATE_SAVE_PASSWORD");
		}
		if(ES2.Exists("fatedaily")){
			dailyBonusLv = ES2.Load<int>("fatedaily"+"?encrypt=true&password="+"FATE_SAVE_PASSWORD");
		}
		if(ES2.Exists("fateearn")){
			earnMoneyLv = ES2.Load<int>("fateearn"+"?encrypt=true&password="+"FATE_SAVE_PASSWORD");
		}
	}

	public void save(){
	}

	public bool lvUpSSR(){
		return levelupFate(SSRMoneyAry,SSRAry,ref SSRLv,"fatessr");
	}

	public bool lvUpFood(){
		return levelupFate(foodMoneyAry,foodAry,ref foodLv,"fatefood");
	}

	public bool lvUpWater(){
		return levelupFate(waterMoneyAry,waterAry,ref waterLv,"fatewater");
	}

	public bool lvUpMedic(){
		return levelupFate(medicMoneyAry,medicAry,ref medicLv,"fatemedic");
	}

	public bool lvUpDaily(){
		return levelupFate(dailyMoneyAry,dailyAry,ref dailyBonusLv,"fatedaily");
	}
	public bool lvUpEarn(){
		return levelupFate(earnMoneyAry,earnAry,ref earnMoneyLv,"fateearn");
	}

	/// <summary>
	/// Returns false at the last index of valueAry or when money is short. Otherwise it charges the
	/// cost, raises the level through ref and saves it. For example, going from foodLv 7 to 8 costs
	/// foodMoneyAry[8] = 100, and food rises from 7 to 9.
	/// </summary>
	bool levelupFate(int[] moneyAry,int[] valueAry,ref int curLv,string saveKey){
		if(curLv>=valueAry.Length-1){
			return false;
		}
		if(GData.money>=moneyAry[curLv+1]){
			GData.addMoney(-(moneyAry[curLv+1]));
			curLv ++;
			ES2.Save<int>(curLv,saveKey+"?encrypt=true&password="+"FATE_SAVE_PASSWORD");
			return true;
		}
		return false;
	}

	/// <summary>
	/// Debug summary of the current values, not the levels.
	/// </summary>
	public string toString(){
		return "ssr:" + ssr + " food:" + food + " water:" + water + " medic:" + medic + "dialyBonus:" + daily+" earn:"+earnMoney; 
	}

}

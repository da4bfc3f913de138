/*
 * Describes a card by id. Constants C to SSR are draw cards and FOOD to M_MIND are consumables.
 * The constructor derives a type and whether the card can be sold, static tables give base prices
 * and trade numbers, and getInfo turns an id into a localized name, optionally colored.
 */
using UnityEngine;
using System.Collections.Generic;
public class CardData {
	public const int 	C		=	0             ;
	public const int 	B		=	1             ;
	public const int 	A		=	2             ;
	public const int 	R		=	3             ;
	public const int 	SR		=	4             ;
	public const int 	SSR		=	5             ;
	public const int 	FOOD	=	6             ;
	public const int 	WATER	=	7             ;
	public const int 	M_VC	=	8             ;
	public const int 	M_FEVER	=	9             ;
	public const int 	M_INFCT	=	10            ;
	public const int 	M_MIND	=	11            ;

	/// <summary>
	/// Category that reuses the id constants: B for ids C to SR, R for SSR, A for every id above
	/// SSR.
	/// </summary>
	public int type;
	public int id;
	public int price;  //原价
	public int todayPrice;

	public int count = 1;
	public bool canSell;

	/// <summary>
	/// Base prices keyed by card id; only food, water and the medicines have one, so lookups for other ids must check first.
	/// </summary>
	public static Dictionary<int,int> basePriceDc = new Dictionary<int, int>(){    //原价
		{FOOD,30},{WATER,30},{M_VC,20},{M_FEVER,20},{M_INFCT,20},{M_MIND,15}
	};

	/// <summary>
	/// Per-card numbers for draw cards C to SR, falling from 15 to 3 as the rank rises; SSR and the
	/// consumables have no entry.
	/// </summary>
	public static Dictionary<int, int> baseTradeDc = new Dictionary<int, int>(){
		{C, 15},{B, 12},{A, 9},{R, 5},{SR, 3}
	};

	public CardData(int cardID,int num = 1){
		id = cardID;
		count = num;
		// Depends on the order of the constants: every id up to SR is a plain card, SSR stands
		// alone, and only ids above it (food, water, medicines) become sellable.
		if (id <= SR) {
			type = B;
		}else if(id == SSR){
			type = R;
		}else{
			type = A;
			canSell = true;
		}
	}

	/// <summary>
	/// Returns the localized name. With withColor, SSR is wrapped in a red rich-text tag and
	/// consumables in green, while C to SR are never colored. Any id outside the constants gives an
	/// empty string.
	/// </summary>
	public static string getInfo(int id,bool withColor=true){
		switch (id) {
						case C:
							return I2.Loc.LocalizationManager.GetTermTranslation ("C_card");
			case B:
				return I2.Loc.LocalizationManager.GetTermTranslation ("B_card");
			case A:
				return I2.Loc.LocalizationManager.GetTermTranslation ("A_card");
						case R:
								return I2.Loc.LocalizationManager.GetTermTranslation ("R_card");
						case SR:
								return I2.Loc.LocalizationManager.GetTermTranslation ("SR_card");
						case SSR:
						if(!withColor){
							return I2.Loc.LocalizationManager.GetTermTranslation ("SSR_card");
						}
							return "<color=#ff0000>"+I2.Loc.LocalizationManager.GetTermTranslation ("SSR_card") + "</color>";
						case FOOD:
						if(!withColor){
							return I2.Loc.LocalizationManager.GetTermTranslation ("food_card");
						}
								return "<color=#00aa00>"+ I2.Loc.LocalizationManager.GetTermTranslation ("food_card") +"</color>";
						case WATER:
						if(!withColor){
							return I2.Loc.LocalizationManager.GetTermTranslation ("water_card");
						}
								return "<color=#00aa00>"+ I2.Loc.LocalizationManager.GetTermTranslation ("water_card") +"</color>";

			case M_VC:
				if(!withColor){
					return I2.Loc.LocalizationManager.GetTermTranslation ("vitamin_card");
				}
				return "<color=#00aa00>" + I2.Loc.LocalizationManager.GetTermTranslation ("vitamin_card")+"</color>";
			case M_FEVER:
				if(!withColor){
					return I2.Loc.LocalizationManager.GetTermTranslation ("antibiotic_card");
				}
				return "<color=#00aa00>" + I2.Loc.LocalizationManager.GetTermTranslation ("antibiotic_card") + "</color>";
			case M_INFCT:
				if(!withColor){
					return I2.Loc.LocalizationManager.GetTermTranslation ("anti-infective_card");
				}
				return "<color=#00aa00>" + I2.Loc.LocalizationManager.GetTermTranslation ("anti-infective_card") + "</color>";
			case M_MIND:
				if(!withColor){
					return I2.Loc.LocalizationManager.GetTermTranslation ("tranquilizer_card");
				}
				return "<color=#00aa00>" + I2.Loc.LocalizationManager.GetTermTranslation ("tranquilizer_card")+"</color>";
				}
		return string.Empty;
	}

	/// <summary>
	/// Logs the colored name; it returns nothing.
	/// </summary>
	public void toString(){
		Debug.Log (getInfo (id));
	}
}

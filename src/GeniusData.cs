/*
 * Plain record of a trait modifier: its type, its amount and whether the amount is a percentage.
 */
using UnityEngine;

public class GeniusData{
	public string type;
	public float num;
	public bool isPer;

	public GeniusData(string gType,float _num, bool _isPer){
		type = gType;
		num = _num;
		isPer = _isPer;
	}
}

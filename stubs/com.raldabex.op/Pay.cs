// Stand-in for the Android payment SDK's Java class com.raldabex.op.Pay: no store is reached.
// onPay answers "0" (unpaid) on the next frame, to the method it is given, unless a test's own call
// sets result; prices and names come from a small catalogue of the stand-in's own.
using System.Collections.Generic;
using com.unity3d.player;
using UnityEngine;

namespace com.raldabex.op
{
	public class Pay
	{
		/// <summary>The answer to every payment; only a test sets it.</summary>
		public static string result = "0";
		static Dictionary<int, string[]> catalogue = new Dictionary<int, string[]>
		{
			{ 1, new[] { "6.00", "60 fatesand" } },
			{ 2, new[] { "12.00", "Remove ads" } },
		};
		string receiver;

		public void onInit(string receiverName) { receiver = receiverName; }

		public void onPay(string payID, string method)
		{
			string answer = result;
			Host.frameActions.Add(dt => { UnityPlayer.UnitySendMessage(receiver, method, answer); return false; });
		}

		public string getPrice(int payID) { return catalogue.ContainsKey(payID) ? catalogue[payID][0] : null; }

		public string getName(int payID) { return catalogue.ContainsKey(payID) ? catalogue[payID][1] : null; }

		public void onExit() { Debug.Log("Pay exit"); }
	}
}

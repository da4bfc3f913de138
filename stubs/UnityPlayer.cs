// Stand-in for Unity's Android player class: the native side's way to message a GameObject by name.
using UnityEngine;

namespace com.unity3d.player
{
	public static class UnityPlayer
	{
		public static void UnitySendMessage(string gameObjectName, string methodName, string message)
		{
			GameObject go = GameObject.Find(gameObjectName);
			if (go != null) go.SendMessage(methodName, message);
		}
	}
}

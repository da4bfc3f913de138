using UnityEngine;

/// <summary>
/// Leaderboard scores, reported through the platform's Social API.
/// </summary>
public class AchievementMgr {
	public static AchievementMgr instance = new AchievementMgr();

	public void reportScore(string board,int score){
		Social.ReportScore(score,board,delegate(bool success) {
			Debug.Log("reportScore "+board+" "+success);
		});
	}
}

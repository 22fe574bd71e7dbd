// Stand-in for the Android plug-in's Google Play games services: achievements and the leaderboard are printed.
using UnityEngine;

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public void UnlockAchievementById(string achievementId)
	{
		Debug.Log("[google play] achievement unlocked: " + achievementId);
	}

	public void SubmitScoreById(string leaderboardId, long score)
	{
		Debug.Log("[google play] score " + score + " submitted to " + leaderboardId);
	}

	public void ShowLeaderBoardById(string leaderboardId)
	{
		Debug.Log("[google play] leaderboard " + leaderboardId);
	}

	public void ShowAchievementsUI()
	{
		Debug.Log("[google play] achievements");
	}
}

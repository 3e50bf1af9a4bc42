/*
 * Runs once when the game-over object starts. It picks the difficulty: Easy when "Easy Mode" is 2,
 * otherwise Insane when "Insane Mode" is 2, otherwise normal. If ScoreKeeper.Score beats that
 * difficulty's stored best, the score is saved and shown through HighScore's static Text. When the
 * GooglePlay preference is at least 2, it reports the stored best to the matching leaderboard,
 * unlocks that difficulty's 100-point achievement for scores above 100, and then handles the
 * achievements shared by all difficulties.
 */
using UnityEngine;

public class GameIsOver : MonoBehaviour {

	public static bool EndGame;
	
	void Start () {
		
		if (PlayerPrefs.GetInt("Easy Mode", 0) == 2) {
			if ( ScoreKeeper.Score > PlayerPrefs.GetInt("EasyHighScore", 0) ) {
				
				PlayerPrefs.SetInt("EasyHighScore", ScoreKeeper.Score);
				
				HighScore.HighestScore.text = ScoreKeeper.Score.ToString();
				
			}
			
			if (PlayerPrefs.GetInt("GooglePlay", 0) >= 2) {
				if ( ScoreKeeper.Score > 100 ) {
					
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_EASY_100", 100.0f, delegate (bool success) {
					});
				}
				
				// The leaderboard receives the stored best rather than this run's score, so a
				// weaker run resubmits the earlier best.
				Social.ReportScore (PlayerPrefs.GetInt("EasyHighScore", 0), "YOUR_LEADERBOARD_ID_EASY", delegate (bool success) {
					
				});
			}
			
			
		}
		
		else if (PlayerPrefs.GetInt("Insane Mode", 0) == 2) {
			if ( ScoreKeeper.Score > PlayerPrefs.GetInt("InsaneHighScore", 0) ) {
				
				PlayerPrefs.SetInt("InsaneHighScore", ScoreKeeper.Score);
				
				HighScore.HighestScore.text = ScoreKeeper.Score.ToString();
				
			}
			
			if (PlayerPrefs.GetInt("GooglePlay" , 0) >= 2) {
				if ( ScoreKeeper.Score > 100 ) {
					
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_INSANE_100", 100.0f, delegate (bool success) {
					});
				}
				Social.ReportScore (PlayerPrefs.GetInt("InsaneHighScore", 0), "YOUR_LEADERBOARD_ID_INSANE", delegate (bool success) {
					
				});
			}
		} else {
			if ( ScoreKeeper.Score > PlayerPrefs.GetInt("HighScore", 0) ) {
				
				PlayerPrefs.SetInt("HighScore", ScoreKeeper.Score);
				
				HighScore.HighestScore.text = ScoreKeeper.Score.ToString();
				
			}
			
			if (PlayerPrefs.GetInt("GooglePlay" , 0) >= 2) {
				if ( ScoreKeeper.Score > 100 ) {
					
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NORMAL_100", 100.0f, delegate (bool success) {
					});
				}
				Social.ReportScore (PlayerPrefs.GetInt("HighScore", 0), "YOUR_LEADERBOARD_ID_NORMAL", delegate (bool success) {
					
				});
			}
		}
		
		// Example: a score of 600 unlocks the first-jump achievement, adds 1 step to standing-fast
		// and adds 600 steps to turbo. A score of 1 unlocks nothing and still adds 1 step to
		// turbo.
		if (PlayerPrefs.GetInt("GooglePlay" , 0) >= 2) {
			
			if ( ScoreKeeper.Score > 1 ) {
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_FIRST_JUMP", 100.0f, delegate (bool success) {	
				});
			}
			
			if ( ScoreKeeper.Score > 500 ) {
				GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_STANDING_FAST",
				                                                                1,
				                                                                (bool success) => {
				});
			}
			
			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_TURBO",
			                                                                ScoreKeeper.Score,
			                                                                (bool success) => {
			});
			
			
		}
	}
	
	/// <summary>
	/// Opens the platform leaderboard screen.
	/// </summary>
	public void Share () {
		
		Social.ShowLeaderboardUI();
		
	}
}

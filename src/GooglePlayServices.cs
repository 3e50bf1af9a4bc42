/*
 * Sets the menu's Google controls from the GooglePlay preference. A value of 3 hides the sign-in
 * button; any other value hides the leaderboard and achievements buttons. Login stores 3 on
 * success or 2 on failure, and hides the sign-in button in both cases.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GooglePlayServices : MonoBehaviour {
	
	GameObject Achievements;
	GameObject GoogleButton;
	GameObject LeaderBoard;
	
	// Use this for initialization
	void Awake () {
		
		
		// For device models containing these strings, the preference is reset to 0 and the object
		// is deactivated. Awake still runs on, because SetActive does not stop the current method.
		if (SystemInfo.deviceModel.ToUpper().Contains("OUYA")) {
			
			PlayerPrefs.SetInt("GooglePlay", 0);
			gameObject.SetActive(false);
			
		}
		
		if (SystemInfo.deviceModel.ToUpper().Contains("AMAZON")) {
			
			PlayerPrefs.SetInt("GooglePlay", 0);
			gameObject.SetActive(false);
			
		}
		
		if (SystemInfo.deviceModel.ToUpper().Contains("AFT")) {
			
			PlayerPrefs.SetInt("GooglePlay", 0);
			gameObject.SetActive(false);
			
		}
		
		GoogleButton = GameObject.FindGameObjectWithTag("GoogleButton");
		Achievements = GameObject.FindGameObjectWithTag("Achievements");
		LeaderBoard = GameObject.FindGameObjectWithTag("Score");
		
		if (PlayerPrefs.GetInt("GooglePlay", 0) == 3) {
			
			GoogleButton.SetActive(false);
			
		} else {
			
			LeaderBoard.SetActive(false);
			Achievements.SetActive(false);
		}
		

	}
	
	
	public void Login() {
		Social.localUser.Authenticate((bool success) => {
			if (success) {
				
				PlayerPrefs.SetInt("GooglePlay", 3);
				GoogleButton.SetActive(false);
				
				Achievements.SetActive(true);
				LeaderBoard.SetActive(true);
				
			} else {
				
				PlayerPrefs.SetInt("GooglePlay", 2);
				GoogleButton.SetActive(false);
				
			}
		});
	}
	
	
	public void Leaderboard() {
		Social.ShowLeaderboardUI();
	}
	
	public void AchievementsButton() {
		Social.ShowAchievementsUI();
	}
	
}

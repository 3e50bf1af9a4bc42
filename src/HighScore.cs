/*
 * Shows the stored best for the active difficulty, using the same preference checks as GameIsOver.
 * It exposes its Text in a static field so GameIsOver can update it.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour {
	
	public static Text HighestScore;
	
	int retrievedScore;

	// Use this for initialization
	void Awake () {
		
		if (PlayerPrefs.GetInt("Easy Mode", 0) == 2) {
			
			retrievedScore = PlayerPrefs.GetInt("EasyHighScore", 0);
			
		} else if (PlayerPrefs.GetInt("Insane Mode", 0) == 2) {
			
			retrievedScore = PlayerPrefs.GetInt("InsaneHighScore", 0);
			
		} else {
			
			retrievedScore = PlayerPrefs.GetInt("HighScore", 0);
		}
		
		HighestScore = GetComponent<Text>();
		HighestScore.text = retrievedScore.ToString(); 
		
	}
}

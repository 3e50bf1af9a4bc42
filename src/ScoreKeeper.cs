using UnityEngine;
using UnityEngine.UI;

public class ScoreKeeper : MonoBehaviour
{
	public static int Score;   // The player's score.

	private Text text;
	private int retrievedScore;
	private bool ChangeColor = true;

	void Awake ()
	{
		// Set up the reference.
		text = GetComponent <Text> ();

		// Reset the score.
		Score = 0;

		// Each mode keeps its own high score. Easy is checked first, so if both flags are 2 the
		// Easy score is used; otherwise the normal key applies.
		if(PlayerPrefs.GetInt("Easy Mode",0) == 2)
			retrievedScore = PlayerPrefs.GetInt("EasyHighScore", 0);
		else if(PlayerPrefs.GetInt ("Insane Mode",0) == 2)
			retrievedScore = PlayerPrefs.GetInt ("InsaneHighScore",0);
		else
			retrievedScore = PlayerPrefs.GetInt ("HighScore", 0);

		if (Application.loadedLevelName == "BWNeighborhood")
		{
			ChangeColor = false;
		}
	}
	
	
	void LateUpdate ()
	{
		if (ChangeColor) {
			// Magenta while tying the stored high score, red once past it.
			if (Score == retrievedScore) {
				text.color = Color.magenta;
			}
			if (Score > retrievedScore) {
				text.color = Color.red;
			}
		}
		// Set the displayed text to the score value.
		text.text = Score.ToString();
	}
}

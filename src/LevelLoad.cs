/*
 * Picks a random scene and character for the next run. Awake builds both lists from a base entry
 * plus each extra whose store preference is 2, so an item that is owned but switched off is left
 * out. Start draws one entry from each list with Random.Range, whose exclusive upper bound keeps
 * the index in range. It saves the character for CharSwitcher and loads the scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelLoad : MonoBehaviour {
	
	int WhichLevel;
	
	int WhichCharacter;
	
	List<string> LevelName = new List<string>();
	List<string> Character = new List<string>();
	
	void Awake () {
		
		LevelName.Add("DayNeighborhood");
		
		if (PlayerPrefs.GetInt("Classic Film", 0) == 2) {
			
			LevelName.Add("BWNeighborhood");
			
		}
		
		if (PlayerPrefs.GetInt("Lava World", 0) == 2) {
						
						LevelName.Add("LavaWorld");
			
				}
		
		foreach (string element in LevelName){
			
			Debug.Log(element);
			Debug.Log(LevelName.Count);
        }
		
		
		Character.Add("Horse");
		
		if (PlayerPrefs.GetInt("Star", 0) == 2) {
			
			Character.Add("Star");
		}
		
		if (PlayerPrefs.GetInt("Lil Green Robot", 0) == 2) {
			
			Character.Add("Android");
		}
		
		if (PlayerPrefs.GetInt("Pegasus", 0) == 2) {
			
			Character.Add ("Pegasus");
		}
		
		if (PlayerPrefs.GetInt("Pig/Cow", 0) == 2) {
			
			Character.Add ("Pig");
		}
	}
	
	// Use this for initialization
	void Start () {
		
		WhichLevel = Random.Range(0, LevelName.Count);
		
		Debug.Log(WhichLevel);
		Debug.Log(LevelName[WhichLevel]);
		
		WhichCharacter = Random.Range (0, Character.Count);
		PlayerPrefs.SetString("SelectedCharacter", Character[WhichCharacter]);
		
		Application.LoadLevel(LevelName[WhichLevel]);
	}
}

/*
 * Handles pause and back input. Pausing stops time, the grain animation and audio, and shows the
 * pause screen. Unpausing sets volume back to 1 only when the Mute preference is 0, so a muted
 * player stays silent. Back returns to scene 1, or quits when scene 1 is already loaded.
 */
using UnityEngine;

public class PauseAndExitHandler : MonoBehaviour {
	
	public Animator grainAnim;
	
	bool pause;
	GameObject PauseScreen;

	bool isOUYA;
	
	void Awake () {
		PauseScreen = GameObject.FindGameObjectWithTag("Pause");
		
		if (PlayerPrefs.GetInt("isOUYA", 0) == 1) {
			
			isOUYA = true;
			
		} 
		
		PauseScreen.SetActive(false);

	}
	
	void Update () {
		if(Input.GetButtonDown("Cancel")){
			Back();
		}

		if (isOUYA == true) {
			// On isOUYA devices the menu key is read while held, not on press, so holding it
			// toggles pause every frame.
			if(Input.GetKey(KeyCode.Menu)){
				PauseFunction ();

			}
			
		} else {
			if(Input.GetKeyDown(KeyCode.Menu)){
				PauseFunction ();
				
			}
		}

		if (pause == true) {
			// While paused, holding Submit resumes the game.
			if(Input.GetButton("Submit")){
			PauseFunction ();
			}
		}
	}
	
	void PauseFunction () {
		if(pause){
			PauseScreen.SetActive(false);
			pause = false;

			Time.timeScale = 1;
			
			if (grainAnim != null) {
				grainAnim.speed = 1;
			}
			
			AudioListener.pause = false;
			if (PlayerPrefs.GetInt("Mute", 0) == 0) {
			AudioListener.volume = 1;
			}
		}
		
		else
		{
			pause = true;
			Time.timeScale = 0;
			PauseScreen.SetActive(true);
			
			if (grainAnim != null) {
				grainAnim.speed = 0;
			}
			
			AudioListener.volume = 0;
			AudioListener.pause = true;
		}
	}
	
	void Back (){
		if (Application.loadedLevel != 1)
		{
			if (pause) {
				PauseFunction ();
			}
			Time.timeScale = 1;
			Application.LoadLevel(1);
		}
		
		else
		{
			Application.Quit();
		}
		
	}
}

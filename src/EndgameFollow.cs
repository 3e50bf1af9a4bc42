/*
 * Keeps this object on the player body and runs the game-over display once that body is destroyed.
 * Awake looks up the end-screen elements by tag and hides them, so each tagged object must be
 * active when the scene loads. LateUpdate then counts time since death: after half a second it
 * reveals the retry prompt, menu, store and share controls, and after two seconds it freezes time.
 * Each button handler resets timeScale to 1 before loading another scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndgameFollow : MonoBehaviour {
	
	public GameObject PinataBody;
	
	GameObject GameOverText;
	GameObject ContinueText;
	GameObject HighScore;
	GameObject MenuButton;
	GameObject ShareButton;
	GameObject StoreButton;
	
	private Animator TryagainAnim;
	private float timeOfDeath;
	private bool animated;

	// Use this for initialization
	void Awake () {
		
		ContinueText = GameObject.FindGameObjectWithTag("Continue");
		TryagainAnim = ContinueText.GetComponent<Animator>();
		
		ContinueText.SetActive(false);
		
		GameOverText = GameObject.FindGameObjectWithTag("GameOver");
		GameOverText.SetActive(false);
		
		HighScore = GameObject.FindGameObjectWithTag("HighScore");
		HighScore.SetActive(false);
		
		MenuButton = GameObject.FindGameObjectWithTag("MainMenuButton");
		MenuButton.SetActive(false);
		
		ShareButton = GameObject.FindGameObjectWithTag("ShareButton");
		ShareButton.SetActive(false);
		
		StoreButton = GameObject.FindGameObjectWithTag("StoreButton");
		StoreButton.SetActive(false);
		
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if (PinataBody != null) {
			
			transform.position = PinataBody.transform.position;
		} 
		
		else {
			
			GameOverText.SetActive(true);
			HighScore.SetActive(true);
			
			// timeOfDeath stops growing once it passes 2.0, for example 1.99 + 0.02 = 2.01. Zero
			// timeScale also makes deltaTime 0, so the freeze holds.
			if (timeOfDeath > 2.0f) {
				
				Time.timeScale = 0.0f;
			}
			
			if (timeOfDeath <= 2.0f) {
				
				timeOfDeath += Time.deltaTime;
			}
			
			if (timeOfDeath >= 0.5f) {
				
				ContinueText.SetActive (true);
				
				if (animated == false){
					TryagainAnim.SetTrigger("Highlighted");
					
					animated = true;
				}
				MenuButton.SetActive(true);
				
				// The share button appears only when the GooglePlay preference is above 2, the
				// value stored after a successful sign-in.
				if (PlayerPrefs.GetInt("GooglePlay", 0) <=2) {
					ShareButton.SetActive(false);
				} else {
					ShareButton.SetActive(true);
				}
				
				StoreButton.SetActive(true);
			}
				
		}
	}
	
	public void Restart() {
		Time.timeScale = 1.0f;
		Application.LoadLevel(2);
	}
	
	public void MainMenu () {
		Time.timeScale = 1.0f;
		Application.LoadLevel(1);
	}
	
	public void Store () {
		Time.timeScale = 1.0f;
		Application.LoadLevel("StoreLoad");
	}
}

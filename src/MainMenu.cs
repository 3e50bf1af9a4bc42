/*
 * Title menu handlers. Awake resets timeScale to 1. The Radio object is destroyed before gameplay
 * or the store, and kept when going to Settings.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	GameObject Radio;

	// Use this for initialization
	void Awake () {
		
		Time.timeScale = 1;
		
		Radio = GameObject.FindGameObjectWithTag("Radio");
	}
	
	public void Begin () {
		
		Destroy(Radio);
		Application.LoadLevel(2);
	
	}
	
	public void Settings () {
		
		Application.LoadLevel("Settings");
	}
	
	public void Store () {
		
		Destroy(Radio);
		Application.LoadLevel("StoreLoad");
	}
}

using UnityEngine;

public class JumpAudio : MonoBehaviour {

	public AudioClip[] Clips;
	
	AudioClip Clip;
	AudioSource Source;
	
	public static bool JumpSFX;

	// Use this for initialization
	void Start () {
	
		Source = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void LateUpdate () {
	
		if (JumpSFX == true) {
			
			Source.Play();
			JumpSFX = false;
		}
	}
}

/*
 * Drives a settings screen through PlayerPrefs: Awake caches tagged objects and hides the quality
 * markers, Start shows the markers matching stored values, and the public methods save a new
 * choice and update the markers immediately.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GooglePlayGames;

public class Settings : MonoBehaviour {

	private GameObject LowButton;
	private GameObject NormalButton;
	private GameObject HighButton;
	private GameObject Sound;
	private int retrievedSetting;
	private int retrievedMute;
	private bool isMuted;
	private GameObject GoogleButton;


	void Awake()
	{
		// FindGameObjectWithTag finds only active objects, so each marker is cached before being
		// hidden.
		LowButton = GameObject.FindGameObjectWithTag("Setting1");
		LowButton.SetActive(false);
		NormalButton = GameObject.FindGameObjectWithTag("Setting2");
		NormalButton.SetActive(false);
		HighButton = GameObject.FindGameObjectWithTag("Setting3");
		HighButton.SetActive(false);
		GoogleButton = GameObject.FindGameObjectWithTag("GoogleButton");
		Sound = GameObject.FindGameObjectWithTag("SoundLines");
	}

	void Start ()
	{
		// With no stored Setting, NVIDIA TEGRA devices default to level 2 and all others to 1.
		if(SystemInfo.graphicsDeviceName.ToUpper().Contains("NVIDIA TEGRA"))
		{
			retrievedSetting = PlayerPrefs.GetInt("Setting", 2);
		}
		else
			retrievedSetting = PlayerPrefs.GetInt("Setting", 1);
		retrievedMute = PlayerPrefs.GetInt("Mute",0);
		if(retrievedSetting == 0)
		{
			LowButton.SetActive(true); 
		}
		if(retrievedSetting == 1)
		{
			NormalButton.SetActive(true);
		}
		if(retrievedSetting == 2)
		{
			HighButton.SetActive(true);
		}
		// Mute values other than 0 or 1 leave Sound untouched and isMuted false.
		if(retrievedMute == 1)
		{
			Sound.SetActive(false);
			isMuted = true;
		}
		if(retrievedMute == 0)
		{
			Sound.SetActive(true);
			isMuted = false;
		}
		// Values 0 and 1, including unset, hide the button; SignOut stores 1 to keep it hidden.
		if(PlayerPrefs.GetInt("GooglePlay",0) <= 1)
		{
			GoogleButton.SetActive(false);
		}
	}

	public void Low()
	{
		//Set Quality to low
		PlayerPrefs.SetInt("Setting", 0);
		retrievedSetting = 0;
		LowButton.SetActive(true);
		NormalButton.SetActive(false);
		HighButton.SetActive(false);
		// Passing true applies expensive changes such as anti-aliasing at once.
		QualitySettings.SetQualityLevel (0, true);
	}
	public void Normal()
	{
		//Set Quality to normal
		PlayerPrefs.SetInt("Setting", 1);
		retrievedSetting = 1;
		LowButton.SetActive(false);
		NormalButton.SetActive(true);
		HighButton.SetActive(false);
		QualitySettings.SetQualityLevel (1, true);
	}
	public void High()
	{
		//Set Quality to high
		PlayerPrefs.SetInt("Setting", 2);
		retrievedSetting = 2;
		LowButton.SetActive(false);
		NormalButton.SetActive(false);
		HighButton.SetActive(true);
		QualitySettings.SetQualityLevel (2, true);
	}

	public void Mute()
	{
		// Toggles and persists the flag, mirroring it in the Sound marker and
		// AudioListener.volume.
		if(isMuted)
		{
			isMuted = false;
			PlayerPrefs.SetInt("Mute", 0);
			Sound.SetActive(true);
			AudioListener.volume = 1f;
		}
		else
		{
			isMuted = true;
			PlayerPrefs.SetInt("Mute", 1);
			Sound.SetActive(false);
			AudioListener.volume = 0f;
		}
	}


	public void Back()
	{
		Application.LoadLevel(1);
	}

	public void SignOut()
	{
		PlayGamesPlatform.Instance.SignOut ();
		PlayerPrefs.SetInt ("GooglePlay", 1);
		GoogleButton.SetActive (false);
	}
}

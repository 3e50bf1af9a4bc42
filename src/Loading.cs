/*
 * Startup scene: picks a quality level, flags some device models through the isOUYA preference,
 * applies a saved mute, activates Play Games and opens the title scene. A stored "Setting" always
 * wins over the defaults. The default is 2 for Tegra GPUs other than Tegra 2 and 3, and 1
 * otherwise.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	
	int retrievedSetting;
	int retrievedMute;
	
	string deviceName;
	
	void Awake () {
		
		deviceName = SystemInfo.deviceModel.ToUpper();
		Debug.Log(deviceName);
		
		if (SystemInfo.graphicsDeviceName.ToUpper().Contains("NVIDIA TEGRA")) {
		
			retrievedSetting = PlayerPrefs.GetInt("Setting", 2);
			
			
			if (SystemInfo.graphicsDeviceName.ToUpper().Equals("NVIDIA TEGRA 3"))
				
			{
				retrievedSetting = PlayerPrefs.GetInt("Setting", 1);
			
			} else if (SystemInfo.graphicsDeviceName.ToUpper().Equals("NVIDIA TEGRA 2"))
				
			{
				retrievedSetting = PlayerPrefs.GetInt("Setting", 1);
			
			}
			
		} else {
		
			retrievedSetting = PlayerPrefs.GetInt("Setting", 1);
			
		}
		
		if (deviceName.Contains("M.O.J.O.")) {
			
			PlayerPrefs.SetInt("isOUYA", 1);
			
		} else if (deviceName.Contains("RAZER FORGE")) {
			
			PlayerPrefs.SetInt("isOUYA", 1);
			
		} else if (deviceName.Contains("XIAOMI")) {
			
			PlayerPrefs.SetInt("isOUYA", 1);
			
		} else if (deviceName.Contains("OUYA")) {
			
			PlayerPrefs.SetInt("isOUYA", 1);
			
		}
		
		retrievedMute = PlayerPrefs.GetInt("Mute", 0);
		
		if (retrievedMute == 1) {
			
			AudioListener.volume = 0.0f;
			
		}
		
		QualitySettings.SetQualityLevel(retrievedSetting, true);
		
		GooglePlayGames.PlayGamesPlatform.Activate();
		
		// Only a player stored as signed in (3) is re-authenticated here. The title scene loads
		// from inside the callback, so it waits for that attempt, and a failed attempt stores 2.
		if (PlayerPrefs.GetInt("GooglePlay", 0) == 3) {
			
			Social.localUser.Authenticate((bool success) => {
				if (success) {
					
					PlayerPrefs.SetInt("GooglePlay", 3);
					
				} else {
					
					PlayerPrefs.SetInt("GooglePlay", 2);
					
				}
				
				loadLevel();
			});
			
		} else {
			loadLevel ();
		}
	}
	
	void loadLevel() {
		Application.LoadLevel("TitleScreen BW");
	}
	
}

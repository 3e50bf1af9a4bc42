/*
 * Startup that always attempts a Play Games sign-in, storing 3 or 2, and loads the title scene
 * only from that callback. Its quality defaults differ from Loading's: the Tegra 3 and Tegra 2
 * checks here compare the device model rather than the GPU name.
 */
using UnityEngine;

public class LoadingGoogle : MonoBehaviour {
	
	int retrievedSetting;
	int retrievedMute;
	
	void Awake () {
		
		if (SystemInfo.graphicsDeviceName.ToUpper().Contains("NVIDIA TEGRA")) {
		
			retrievedSetting = PlayerPrefs.GetInt("Setting", 2);
			
		
			if (SystemInfo.deviceModel.ToUpper().Equals("NVIDIA TEGRA 3"))
				
			{
				retrievedSetting = PlayerPrefs.GetInt("Setting", 3);
			
			} else if (SystemInfo.deviceModel.ToUpper().Equals("NVIDIA TEGRA 2"))
				
			{
				retrievedSetting = PlayerPrefs.GetInt("Setting", 1);
			
			}
			
		} else {
		
			retrievedSetting = PlayerPrefs.GetInt("Setting", 1);
			
		}
		
		retrievedMute = PlayerPrefs.GetInt("Mute", 0);
		
		if (retrievedMute == 1) {
			
			AudioListener.volume = 0.0f;
			
		}
		
		
		QualitySettings.SetQualityLevel(retrievedSetting, true);
		
		GooglePlayGames.PlayGamesPlatform.Activate();
		
		Social.localUser.Authenticate((bool success) => {
			if (success) {
					
					PlayerPrefs.SetInt("GooglePlay", 3);
					
				} else {
					
					PlayerPrefs.SetInt("GooglePlay", 2);
					
				}
				
				loadLevel();
			});
		
	}
	
	void loadLevel() {
		Application.LoadLevel("TitleScreen BW");
	}
	
}

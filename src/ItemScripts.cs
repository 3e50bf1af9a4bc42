/*
 * Drives one store entry whose state is the integer preference under ItemName: 0 not owned, 1
 * owned but off, 2 owned and in use. Awake decides whether the entry is locked, and Start reads
 * that flag while wiring the tagged child elements. clickItem works in two steps: the first click
 * selects the entry, and a later click buys it after an ad or switches it between 1 and 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ItemScripts : MonoBehaviour {
	
	public float ItemInStore;
	
	public string ItemName;
	
	public bool Difficulty;
	
	public int unlockLevel;
	
	int currentLevel;
	
	GameObject LockScreen;
	Text unlockText;
	Text ProductName;
	Text PurchaseSet;
	Toggle Activated;
	GameObject ActivatedToggle;
	GameObject ProgressionDisabled;
	bool locked = true;
	
	bool isOUYA;
	
	
	
	void Awake () {
		
		if (PlayerPrefs.GetInt("isOUYA", 0) == 1) {
			
			isOUYA = true;
		}
		
		if (ItemName == ("Easy Mode")) {
			
			ProgressionDisabled = GameObject.FindGameObjectWithTag("UnlockDisabled");
			
			if (PlayerPrefs.GetInt("Easy Mode", 0) != 2) {
				
				ProgressionDisabled.SetActive(false);
			}
		}
		
		// The unlock level is the higher of the normal and Insane bests; Easy-mode bests never
		// count.
		currentLevel = PlayerPrefs.GetInt("HighScore", 0);
		
		if (PlayerPrefs.GetInt("InsaneHighScore", 0) > currentLevel){
			
			currentLevel = PlayerPrefs.GetInt("InsaneHighScore", 0);
			
		}
			
		foreach (Transform item in transform) {

			if (item.gameObject.tag == ("Lock")) {	
				
				if (PlayerPrefs.GetInt(ItemName, 0) > 0) {
					
					item.gameObject.SetActive(false);
					locked = false;
									
				}
				
				else if (currentLevel >= unlockLevel) {
						
						
					item.gameObject.SetActive(false);
					locked = false;
						
				} else {
					
					unlockText = item.gameObject.GetComponent<Text>();
					
					// An unlockLevel above 9999 marks a placeholder entry, which shows a teaser
					// instead of a target.
					if (unlockLevel > 9999) {
						unlockText.text = "More Coming Soon";
					} else {
						unlockText.text = "Jump " + unlockLevel + " Items in One Go to Unlock!";
					}
						
				}
				
				
			}
			
		}
		
		
	}
	// Use this for initialization
	void Start () {
		
		foreach (Transform item in transform) {
			
			if (item.gameObject.tag == ("ProductName")) {
				
					ProductName = item.gameObject.GetComponent<Text>();
					ProductName.text = ItemName;
				
				if (locked == true) {
					
					item.gameObject.SetActive(false);
				}
			}
			
			if (item.gameObject.tag == ("Buy")) {
				
					PurchaseSet = item.gameObject.GetComponent<Text>();
				
				if (locked == true) {
					
					item.gameObject.SetActive(false);
				}
				
				if (PlayerPrefs.GetInt(ItemName, 0) >= 1) {
					
					PurchaseSet.text = ("Use");
					
				}
			}
			
			if (item.gameObject.tag == "Activated") {
				
					ActivatedToggle = item.gameObject;
					Activated = ActivatedToggle.GetComponent<Toggle>();
				
				
				if (PlayerPrefs.GetInt(ItemName, 0) == 0) {
					
					ActivatedToggle.SetActive(false);
					
					// Ads are initialised only for unlocked, unowned items on supported devices
					// that are not flagged isOUYA.
					if ((locked == false) && (isOUYA == false) && (Advertisement.isSupported)) {
                       
											Advertisement.Initialize ("YOUR_ADS_GAME_ID");
					}
				}
				
				else if (PlayerPrefs.GetInt(ItemName, 0) == 2) {
					
					Activated.isOn = true;
				}
			}
			
		}
		
	}
	
	public void clickItem() {
		
		
		// Compares this entry's float index with the store's current item; clicking an unselected
		// entry only selects it.
		if (StoreScrolling.CurrentItem == ItemInStore) {
			
			if (locked == false) {
				
				if (PlayerPrefs.GetInt(ItemName, 0) == 0) {
					
					if (isOUYA == true) {
						
						Purchase ();
						
					} else {
						if (Advertisement.IsReady()){

							ShowOptions options = new ShowOptions();

							// Purchase runs whatever the ad result, whether finished, skipped or
							// failed.
							options.resultCallback = result => {
								
								Purchase ();

							};

							Advertisement.Show(null, options);

						} else {
							
							// With InternetRequired's alpha at 2, the warning stays fully visible
							// for one second and then fades out over the next second.
							InternetRequired.needInternetAlpha = 2.0f;
							
						}
					}
				} else if (PlayerPrefs.GetInt(ItemName, 0) == 1) {
					
					PlayerPrefs.SetInt(ItemName, 2);
					Activated.isOn = true;
					
					if (ItemName == ("Easy Mode")) {
						
						ProgressionDisabled.SetActive(true);
					}
					
					// Enabling one difficulty item switches the other from 2 to 1.
					if (Difficulty == true) {
						
						ToggleDifficulty ();
						
					}
					
				} else if (PlayerPrefs.GetInt(ItemName, 0) == 2) {
					
					PlayerPrefs.SetInt(ItemName, 1);
					Activated.isOn = false;
					
					if (ItemName == ("Easy Mode")) {
						
						ProgressionDisabled.SetActive(false);
					}
					
				} 
				
		} 
		
		
		} else {
			StoreScrolling.CurrentItem = ItemInStore;
		}
	}
	
	public void selectItem() {
		
		if (Input.touchCount == 0) {
			StoreScrolling.CurrentItem = ItemInStore;
		}
	}
	
	
	void ToggleDifficulty() {
		
		if (ItemName == "Easy Mode") {
			
			if (PlayerPrefs.GetInt("Insane Mode", 0) == 2) {
							
				PlayerPrefs.SetInt("Insane Mode", 1);
			}
			
			
		}
		
		
		if (ItemName == "Insane Mode") {
			
			if (PlayerPrefs.GetInt("Easy Mode", 0) == 2) {
							
				PlayerPrefs.SetInt("Easy Mode", 1);
			}	
		}
		
	}
	
	/// <summary>
	/// Each frame, a difficulty item stored below 2 shows its toggle as off. This keeps the display
	/// in step after ToggleDifficulty switches it off from the other entry.
	/// </summary>
	void LateUpdate() {
		
		if ((Difficulty == true) && (PlayerPrefs.GetInt(ItemName, 0) < 2)) {
			
			Activated.isOn = false;
			if (ItemName == ("Easy Mode")) {
						
						ProgressionDisabled.SetActive(false);
					}
		}

	}
	
	/// <summary>
	/// Marks the item owned but off and shows its Use label and toggle. For a difficulty item it
	/// also switches the other mode off.
	/// </summary>
	void Purchase () {

			PlayerPrefs.SetInt(ItemName, 1);
			Activated.isOn = false;
			PurchaseSet.text = ("Use");
			
			ActivatedToggle.SetActive(true);
			
			if (Difficulty == true) {
				
				ToggleDifficulty ();
				
			}
	}
		
}

using UnityEngine;
using UnityEngine.UI;

public class InternetRequired : MonoBehaviour {
	
	Text internetText;
	Color textColor;
	
	public static float needInternetAlpha = 0;
	
	// Use this for initialization
	void Start () {
		internetText = GetComponent<Text>();
		
		textColor = internetText.color;
	}
	
	// Update is called once per frame
	void Update () {
		if(needInternetAlpha > 0) {
			needInternetAlpha -= Time.deltaTime;
			
			textColor.a = Mathf.Clamp01(needInternetAlpha);
			internetText.color = textColor;
		}
	}
}

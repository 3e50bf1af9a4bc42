using UnityEngine;

public class Resizer : MonoBehaviour {
	
	public float itemWidth;//width you want each item to have
	
	RectTransform Transformer;
	int numOfChild;
	float finalWidth;
	
	// Use this for initialization
	void Awake () {
		
		Transformer = GetComponent<RectTransform>();
		
		
		numOfChild = transform.childCount + 1;
		finalWidth = numOfChild * itemWidth;
		Transformer.sizeDelta = new Vector2(finalWidth, 0);


	}
}

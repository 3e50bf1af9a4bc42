/*
 * Snaps a horizontal ScrollRect toward page CurrentItem, a static 1-based index that SwipeDetect
 * changes; Update clamps it to 1..numOfItems and eases the scroll position toward that page.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreScrolling : MonoBehaviour {
	public static bool Swiped = false;
	public int itemWidth;
	
	public float Speed = 5f;
	public float numOfItems = 5f;
	public static float CurrentItem;
	private ScrollRect scroll;
	private float SizeOfNormalizePosition = 1.0f;
	private RectTransform Transformer;
	private int finalWidth;
	
	private float normalizePosition;
	private Vector2 startPosition;

	void Start () {
		// Update's Lerp uses scaled deltaTime, which would stay zero at timeScale 0.
		Time.timeScale = 1;
		CurrentItem = 1;
		Transformer = GetComponent<RectTransform>();
		finalWidth = itemWidth * 2;
		Transformer.sizeDelta = new Vector2 (finalWidth, 1080);
		// Width of one page step; with 5 items it is 0.25, so item 3 maps to 0.5.
		SizeOfNormalizePosition = Mathf.Clamp01(1.0f / (numOfItems-1));
		scroll = gameObject.GetComponent<ScrollRect> ();
	}

	// Update is called once per frame
	void Update () {
		if (!Input.GetButton("Explode"))
		{
			if (CurrentItem > numOfItems) {
				CurrentItem = numOfItems;
			}
			if(CurrentItem < 1) {
				CurrentItem = 1;
			}
			normalizePosition = Mathf.Clamp01 (SizeOfNormalizePosition * (CurrentItem-1));
			scroll.horizontalNormalizedPosition = Mathf.Lerp (scroll.horizontalNormalizedPosition, normalizePosition, Speed * Time.deltaTime);
		}
	}

	public void Back()
	{
		Application.LoadLevel (1);
	}
}

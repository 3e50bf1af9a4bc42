/*
 * Turns quick horizontal touch swipes into page steps on StoreScrolling.CurrentItem, which
 * StoreScrolling clamps; the start time, position and isSwipe are shared by all touches.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwipeDetect : MonoBehaviour
{

	private Vector2 fingerStartPos = Vector2.zero;
	private float fingerStartTime;
	private bool isSwipe;
	
	private float minSwipeDist = 50.0f;
	private float maxSwipeTime = 0.5f;
	
	void Update() {
		if (Input.touchCount > 0) {
			foreach(Touch touch in Input.touches)
			{
				switch(touch.phase)
				{
				case TouchPhase.Began:
					isSwipe = true;
					fingerStartTime = Time.time;
					fingerStartPos = touch.position;
					break;
					
				case TouchPhase.Canceled:
					isSwipe = false;
					break;
					
				case TouchPhase.Ended:
					float gestureTime = (Time.time - fingerStartTime);
					float gestureDist = (touch.position - fingerStartPos).magnitude;
					
					// Only touches shorter than 0.5 s and longer than 50 pixels count; (100,500)
					// to (20,510) in 0.2 s is about 81 pixels and qualifies.
					if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist) {
						//check if horizontal or vertical
						Vector2 direction = touch.position - fingerStartPos;
						Vector2 swipeType = Vector2.zero;
						
						// Ties and mostly vertical moves leave swipeType zero, so nothing changes.
						if (Mathf.Abs(direction.x) > Mathf.Abs( direction.y )) {
							//horizontal swipe
							swipeType = Vector2.right * Mathf.Sign( direction.x );
						}
						
						if (swipeType.x != 0.0f) 
						{
							// Swiping right moves back one item, swiping left forward.
							if(swipeType.x > 0.0f)
							{
								StoreScrolling.CurrentItem -= 1;
							}
							else
							{
								StoreScrolling.CurrentItem += 1;
							}
						}
					}					
					break;
				}
			}
		}
	}
}

/*
 * Checks the window's width-to-height ratio every frame. When it drops below 1.25 or rises above
 * 5, it shows the object tagged "Aspect", pauses audio and freezes time. Once the ratio is back in
 * range, it undoes those steps. Awake must find the tagged object while it is still active,
 * because it hides it right away.
 */
using UnityEngine;

public class AspectHandler : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		AspectScreen = GameObject.FindGameObjectWithTag ("Aspect");
		AspectScreen.SetActive (false);
	}
	private GameObject AspectScreen;
	private float windowAspect;
	private bool aspectPaused = false;

	// Update is called once per frame
	void Update () {
		// Cast to float first so the integer division doesn't truncate: 800 by 600 gives 1.333,
		// which is inside the allowed range.
		windowAspect = (float)Screen.width / Screen.height;

		if ((windowAspect) < 1.25) {
						AspectScreen.SetActive (true);
						aspectPaused = true;
						AudioListener.pause = true;
						Time.timeScale = 0;
				}
				else if ((windowAspect) > 5f)
				{
					AspectScreen.SetActive (true);
					aspectPaused = true;
					AudioListener.pause = true;
					Time.timeScale = 0;
				}
		else {
			// The flag means in-range frames leave Time.timeScale and audio alone unless this
			// script paused them.
			if (aspectPaused == true)
				{
					AspectScreen.SetActive (false);
					aspectPaused = false;
					AudioListener.pause = false;
					Time.timeScale = 1;
				}
		}
	}
}

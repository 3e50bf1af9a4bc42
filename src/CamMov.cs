/*
 * Moves this object forward along its local z axis each physics step at the player's speed, unless
 * the player's input script sets camStop.
 */
using UnityEngine;

public class CamMov : MonoBehaviour {
	private GameObject pinata;
	private UserInputScript inputScript;
	public float camSpeed = 25.0f;

	void Start ()
	{
		pinata = GameObject.FindGameObjectWithTag ("Player");
		inputScript = pinata.GetComponent<UserInputScript> ();
		// This overwrites the inspector value, so the 25 default is never used.
		camSpeed = inputScript.MovementSpeed;
	}
	void FixedUpdate () {
		if (!inputScript.camStop) {
						transform.Translate (0, 0, camSpeed * Time.deltaTime);
				}
		else {
		}
	}
}

/*
 * Keeps a single persistent "Radio" object across scene loads; a newly loaded copy that finds
 * another one destroys itself.
 */
using UnityEngine;

public class AudioKeeperScript : MonoBehaviour
{
	public GameObject otherRadios;
	// Use this for initialization
	void Awake ()
	{
		// Array.Find returns null when no other Radio exists.
		otherRadios = System.Array.Find (GameObject.FindGameObjectsWithTag ("Radio"), radio => radio != this.gameObject);
		if (otherRadios != null)
		{
			Destroy (this.gameObject);
		}
		DontDestroyOnLoad (this.gameObject);
	}
}

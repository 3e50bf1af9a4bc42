using UnityEngine;

public class AudioKeeperScript : MonoBehaviour
{
	public GameObject otherRadios;
	// Use this for initialization
	void Awake ()
	{
		otherRadios = GameObject.FindGameObjectWithTag ("Radio");
		// One radio survives scene loads; a later tagged copy destroys itself on arrival.
		if (otherRadios != null && otherRadios != this.gameObject)
		{
			Destroy (this.gameObject);
		}
		DontDestroyOnLoad (this.gameObject);
	}
}

using UnityEngine;

public class LoadStore : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Update calls this every frame, so the store loads on the first frame this runs.
        Application.LoadLevel("store");
	}
}

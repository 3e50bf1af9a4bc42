using UnityEngine;

public class MerchFollow : MonoBehaviour {
	
	public GameObject StoreMenu;
	
	// Update is called once per frame
	void LateUpdate () {
		
		transform.position = StoreMenu.transform.position;
		
	}
}

/*
 * Trigger volume that recycles scenery: a road piece entering it moves -240 units along its local
 * x axis, and an obstacle is queued in the spawner's ThingsToSpawn list.
 */
using UnityEngine;

public class DecontrutorScript : MonoBehaviour {
	
	GameObject SpawnObj;
	Spawner spawner;
	
	void Awake () {
		
		SpawnObj = GameObject.FindGameObjectWithTag("Spawner");
		spawner = SpawnObj.GetComponent<Spawner>();
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider other) {
	
		if (other.gameObject.tag.Equals("Road")) {
		
			other.gameObject.transform.Translate(-240,0,0);
		}
		
		if (other.gameObject.tag.Equals("Obstacle")) {
			
			spawner.ThingsToSpawn.Add(other.gameObject);

		}
	}
}

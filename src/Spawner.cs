/*
 * Moves randomly chosen objects from ThingsToSpawn to the spawner's position, removing each so it
 * is used once, and reschedules itself until isDead is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class Spawner : MonoBehaviour {

	public bool isDead;
	GameObject SpawnThis;
	public List<GameObject> ThingsToSpawn = new List<GameObject>();
	public float spawnMin = 1f;
	public float spawnMax = 2f;

	void Start ()
	{
		if(PlayerPrefs.GetInt("Easy Mode",0) == 2)
		{
			spawnMin = 0.75f;
			spawnMax = 2f;
		}
		// Checked last, so Insane wins when both prefs are 2.
		if(PlayerPrefs.GetInt("Insane Mode",0) == 2)
		{
			spawnMin = 0.24f;
			spawnMax = 0.8f;
		}
		Spawn ();
	}

	void Spawn(){
		if(!isDead)
		{
			// Needs a non-empty list; integer Random.Range excludes the upper bound.
			SpawnThis = ThingsToSpawn [Random.Range (0, ThingsToSpawn.Count)];
			SpawnThis.transform.position = gameObject.transform.position;
			ThingsToSpawn.Remove(SpawnThis);
			Invoke("Spawn", Random.Range(spawnMin, spawnMax));
		}
	}
}

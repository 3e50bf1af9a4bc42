/*
 * Moves an enemy once it has touched an "EnemyTrigger" volume. Each physics tick it steps the
 * player's MovementSpeed / 200 along x, negated for enemies that start at positive x, and -5 units
 * per second along z.
 */
using UnityEngine;

public class EnemyChase : MonoBehaviour {
	
	float enemySpeed;
	
	GameObject pinata;
	UserInputScript inputScript;
	
	bool isAttacking;
	
	Transform childPosition;
	
	void Awake () {
		
		pinata = GameObject.FindGameObjectWithTag("Player");
		inputScript = pinata.GetComponent<UserInputScript>();
		
		enemySpeed = inputScript.MovementSpeed / 200.0f;
		
		if (transform.position.x > 0.0f) {
			
			enemySpeed *= -1;
		}
		
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag.Equals("EnemyTrigger")) {
			
			isAttacking = true;
		}
	}
	
	
	void FixedUpdate () {
		
		
		if (isAttacking == true) {
			
			transform.Translate(enemySpeed, 0f, -5f * Time.deltaTime);
		}
		
	}
}

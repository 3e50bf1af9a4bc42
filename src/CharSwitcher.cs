/*
 * Swaps the player model at scene start according to the "SelectedCharacter" preference; "Horse",
 * the default, leaves the object untouched. Each other recognised name assigns its mesh and may
 * also rescale the object or reshape its colliders, and normals are then recalculated on the
 * assigned mesh.
 */
using UnityEngine;

public class CharSwitcher : MonoBehaviour {

	private string Character;
	
	private MeshFilter pinataMesh;
	
	public Mesh Star;
	public Mesh Android;
	public Mesh Pegasus; 
	public Mesh Pig;
	
	void Awake () {
		Character = PlayerPrefs.GetString("SelectedCharacter", "Horse");
		
		// A name that matches none of the branches below keeps the current mesh, but its normals
		// are still recalculated.
		if (Character != "Horse") {
			
			pinataMesh = GetComponent<MeshFilter>();
			
			if (Character == ("Star")) {
				
				pinataMesh.mesh = Star;
				
				// "Star" swaps the box collider for a sphere collider.
				transform.localScale = new Vector3(1.82f, 1.82f, 1.82f);
				
				GetComponent<BoxCollider>().enabled = false;
				GetComponent<SphereCollider>().enabled = true;
				
			} 
			
			else if (Character == ("Android")) {
				
				pinataMesh.mesh = Android;
				
				
				BoxCollider collider = GetComponent<BoxCollider> ();
				
				collider.center = new Vector3 (0f, 0f, 5f);
				collider.size = new Vector3 (6, 2.75f, 10);
				
			} else if (Character == ("Pegasus")) {
				
				pinataMesh.mesh = Pegasus;
				
			} else if (Character == ("Pig")) {
				
				pinataMesh.mesh = Pig;
				
				transform.localScale = new Vector3(2f, 2f, 2f);
				
				BoxCollider collider = GetComponent<BoxCollider> ();
				
				collider.center = new Vector3 (0f, -0.74f, 2.09f);
				collider.size = new Vector3 (2.4f, 6f, 4.18f);
				
			}

			pinataMesh.mesh.RecalculateNormals ();
		}
	}	
}

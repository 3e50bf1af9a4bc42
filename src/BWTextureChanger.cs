/*
 * Sets the shared Obstacles material's texture at scene start: BW in the BWNeighborhood scene,
 * Colored in any other.
 */
using UnityEngine;

public class BWTextureChanger : MonoBehaviour
{
		public Material Obstacles;
		public Texture BW;
		public Texture Colored;

		// Use this for initialization
		void Start ()
		{
				if (Application.loadedLevelName == "BWNeighborhood") {
						Obstacles.mainTexture = BW;
				} else
						Obstacles.mainTexture = Colored;

		}
}

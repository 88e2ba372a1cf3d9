using UnityEngine;
public class Texturematchange : MonoBehaviour {
  // Sets one texture after another
  public Material[] materials;
  public float changeInterval=0.33F;
  void Update(){//Attach this script to the game object to be changed.
	 // An empty array returns here, which avoids a modulo by zero below.
	 if(materials.Length == 0)
		return;
		// At 1.0 s with 0.33 s per frame this gives 3, and 3 % 2 materials = 1.
		int index=(int)(Time.time/changeInterval);
		index=index% materials.Length;
		renderer.sharedMaterial=materials[index];
  }
}

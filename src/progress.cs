/*
 * Draws a progress bar with nested GUI groups, the inner group clipping the full texture to the
 * barDisplay fraction of the width.
 */
using UnityEngine;
 
public class progress : MonoBehaviour {
	public float barDisplay; //current progress
	public Vector2 pos = new Vector2(20,40);
	public Vector2 size = new Vector2(60,20);
	public Texture2D emptyTex;
	public Texture2D fullTex;
	
 
	void OnGUI() {
			//draw the background:
		GUI.BeginGroup(new Rect(pos.x, pos.y, size.x, size.y));{
			GUI.Box(new Rect(0,0, size.x,size.y),emptyTex);
 
 
			//draw the filled-in part:
			GUI.BeginGroup(new Rect(0,0, size.x * barDisplay, size.y));{
				GUI.Box(new Rect(0,0, size.x, size.y),fullTex);
			}
			GUI.EndGroup();
		}
		GUI.EndGroup();
	}
 
	void Update() {
			// Rises 0.05 per second from time zero, so it reaches 1, a full bar, at 20 seconds.
			barDisplay= Time.time * 0.05f;
	}
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Preload Script...
/// </summary>
public class Preload : MonoBehaviour
{
		private int texWidth = 343;  /// The tex width.

		private int texHeight = 95;  /// The tex height.

		private AsyncOperation async; /// The async.
		
		public Texture2D tex; /// The tex.

		public Texture2D texOver; /// The tex over.

		private Rect texRect; /// The tex rect.

		private Rect texOverRect; /// The tex over rect.

		private void Awake ()
		{
				// The bar sits in the top-right corner, 10 px from the edges.
				texRect = new Rect (Screen.width - texWidth - 10, 10, texWidth, texHeight);
		}
	
	
		// Use this for initialization
		IEnumerator Start ()
		{
				async = Application.LoadLevelAdditiveAsync (1);

				yield return async;
		}

		private void OnGUI ()
		{
				if (tex == null || texOver == null)
						return;
		
				if (!async.isDone) {
						GUI.DrawTexture (texRect, tex);
			
						// For example, progress 0.5 gives (int)47.5 = 47 px of fill.
						int height = (int)Mathf.Min (async.progress * texHeight, texHeight);
			
						texOverRect = new Rect (Screen.width - texWidth - 10, 10 + texHeight - height, texWidth, height);
			
						GUI.BeginGroup (texOverRect);
				
						// The overlay grows upward: the group clips its top, and the texture is
						// shifted so it stays aligned with the base image.
						GUI.DrawTexture (new Rect (0, -(texHeight - height), texWidth, texHeight), texOver, ScaleMode.ScaleToFit);
						
						GUI.EndGroup ();
				}
		}
}

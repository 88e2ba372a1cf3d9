/*
 * Loads scene 1 asynchronously and, until it finishes, sets the renderer material's "_Cutoff"
 * float to the load progress on each frame.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Preload Script...
/// </summary>
public class Preloadnew : MonoBehaviour
{
		private AsyncOperation async; /// The async.

		void  Start ()
		{
				StartCoroutine (LoadScene ());
		}
	
		void  Update ()
		{
				// InverseLerp(0, 1, p) is p clamped to 0..1, so a progress of 0.45 gives a cutoff
				// of 0.45.
				if (!async.isDone)
						renderer.material.SetFloat ("_Cutoff", Mathf.InverseLerp (0, 1, async.progress));
		}
	
		IEnumerator LoadScene ()
		{
				async = Application.LoadLevelAsync (1);
		
				yield return async;
		}
}

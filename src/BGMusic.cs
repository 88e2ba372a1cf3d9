/*
 * Loops through myList's clips on the required AudioSource, starting the next clip whenever the
 * current one stops playing.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(AudioSource))]
public class BGMusic : MonoBehaviour {

	private int myIterator = 0;
	public List<AudioClip> myList = new List<AudioClip>();

	void Start () {
		audio.clip = myList[myIterator];
		audio.volume = 0.3f;
		audio.Play();
	}
	
	void Update () {

		if(!audio.isPlaying)
		{
			// Past the last index, wrap back to clip 0.
			if(myIterator >= myList.Count-1)
			{
				myIterator = 0;
			} else {
				myIterator++;
			}
			audio.clip = myList[myIterator];
			audio.Play();
		}

	}
}

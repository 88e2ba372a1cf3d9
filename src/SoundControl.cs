using UnityEngine;
 
/// <summary>
/// One AudioSource child plays every effect. Static holds whichever instance woke last, and other
/// scripts can reach it only after that Awake.
/// </summary>
public class SoundControl : MonoBehaviour {

public AudioClip cranesolsag;
public AudioClip craneilerigeri;
public AudioClip ropeasagiyukari;
public AudioClip hooklocked;
public AudioClip bonusEffect;
public AudioClip playBonusHit;
public float volume; // initial volume
public bool loopOneMusic; // toggles loop mode
public bool randomPlay; // toggles random mode
 
private int musicIndex; // the current music index
 
private AudioSource soundSource; // the music audio source
 
public static SoundControl Static; // the static instance of the player
 
// Create an audio source
private AudioSource CreateAudioSource(AudioClip clip, bool loop, float volume)
{
  // Awake passes a null clip, so the Play call below sounds nothing. Effects are played through
  // PlayOneShot instead.
  GameObject newAudioObject = new GameObject("craneaudio");
  newAudioObject.transform.parent = this.transform;
  newAudioObject.transform.localPosition = Vector3.zero;
  newAudioObject.transform.localRotation = Quaternion.identity;
  newAudioObject.AddComponent(typeof(AudioSource));
  newAudioObject.audio.clip = clip;
  newAudioObject.audio.loop = loop;
  newAudioObject.audio.volume = volume;
  newAudioObject.audio.Play();
  return newAudioObject.audio;
}
  
  void Awake()
  {
    // Set the static player to this
    Static=this;
	// Create the sound source for the music player
	soundSource=CreateAudioSource(null,loopOneMusic,volume);
  }

public void BonusEffect(){
 		// All effects share one source, so each call resets the volume first: 1 for bonus and hook
 		// sounds, 0.5 for crane and rope sounds.
 		soundSource.volume=1;
		soundSource.PlayOneShot(bonusEffect);
}
public void PlayBonusHit(){
		soundSource.volume=1;
		soundSource.PlayOneShot(playBonusHit);	
}

public void SoundCraneIleriGeri(){
		soundSource.volume=0.5f;
		soundSource.PlayOneShot(craneilerigeri);
}

public void SoundCraneSolSag(){
		soundSource.volume=0.5f;
		soundSource.PlayOneShot(cranesolsag);	
}

public void SoundRopeAsagiYukari(){
		soundSource.volume=0.5f;
		soundSource.PlayOneShot(ropeasagiyukari);		
}

public void SoundHookLocked(){
		soundSource.volume=1;
		soundSource.PlayOneShot(hooklocked);	
}

}

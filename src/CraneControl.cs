/*
 * Turns the current direction string into crane motion each physics step. Left and right
 * accelerate the boom's rotation; ileri and geri accelerate the trolley along the line between its
 * two stops. Both motions are damped and speed-limited, and they play sounds while driven.
 * CraneMove sets the direction, which persists until it is changed again.
 */
using UnityEngine;

public class CraneControl : MonoBehaviour {
	
	public float rotationAccel = 3.0f;
	public float maxRotationVelocity = 7.0f;
	public float rotationDampening = 0.985f;
	public Transform craneRotationObject;

	public float trollyAccel   = 3.0f;
	public float maxTrollyVelocity = 7.0f;
	public float trollyDampening = 0.985f;
	public Transform trollyObject;
	public Transform trollyInStop;
	public Transform trollyOutStop;
	private float trollyPosition=0.5f;

	private float rotationVelocity = 0.0f;
	private float trollyVelocity = 0.0f;
	private string yonnedir;
	
	
	void FixedUpdate() {
		
		// Crane Object Rotation
		switch (yonnedir)
		{
		case "left":
		{
			rotationVelocity -= rotationAccel * Time.deltaTime;
			SoundControl.Static.SoundCraneSolSag();

		}break;
		case "right":
		{
			rotationVelocity += rotationAccel * Time.deltaTime;
			SoundControl.Static.SoundCraneSolSag();
	
		}break;
		case "ileri":
		{
			// Acceleration is scaled by 0.1, matching the 0.1-scaled limit below, since position
			// is a 0 to 1 fraction between the stops.
			trollyVelocity += (trollyAccel*.1f) * Time.deltaTime;
			SoundCrane(trollyPosition);

		}break;
		case "geri":
		{
			trollyVelocity -= (trollyAccel*.1f) * Time.deltaTime;
			SoundCrane(trollyPosition);

		}break;		
		}



		// Damping applies every step, even with no input; at 0.985 about 74% of the speed remains
		// after 20 steps.
		rotationVelocity *= rotationDampening;
		rotationVelocity = Mathf.Clamp(rotationVelocity, -maxRotationVelocity, maxRotationVelocity);
		
		craneRotationObject.Rotate(
			0.0f,
			rotationVelocity * Time.deltaTime,
			0.0f);

		// Trolly Position

		trollyVelocity *= trollyDampening;
		trollyVelocity = Mathf.Clamp(trollyVelocity, -maxTrollyVelocity*.1f, maxTrollyVelocity*.1f);
		trollyPosition  += (trollyVelocity * Time.deltaTime);
		trollyPosition = Mathf.Clamp(trollyPosition,0.0f,1.0f);

	  	// Reaching either stop zeroes the velocity, so the trolley does not keep pressing against
	  	// it.
	  	if (trollyPosition==0f||trollyPosition==1f){
			trollyVelocity = 0.0f;
		}

	  		// Linear interpolation: 0 is trollyInStop, 1 is trollyOutStop, and 0.5 is the
	  		// midpoint.
	  		trollyObject.position = trollyInStop.position+(trollyOutStop.position-trollyInStop.position) * trollyPosition;
	}

	public void CraneMove (string hangiyon)
	{
		yonnedir = hangiyon;
	}

	void SoundCrane(float vvalue)
	{
		// No trolley sound plays while it rests at a stop; the position checked is the one from
		// before this step's update.
		if (vvalue==0f||vvalue==1f){
			return;
		}else{
			SoundControl.Static.SoundCraneIleriGeri();
		}
	}

}

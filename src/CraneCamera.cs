/*
 * Moves the scene's MainCamera after a target transform each LateUpdate, either orbiting smoothly
 * behind it or snapping to its pose. In Crane state the target is camerapoints[cameraIndex], set
 * by the switch methods that cycle the index with wraparound, and every point uses FixedTo.
 * SeaGull state leaves the target and mode as they are. Start must run first so that maincamera is
 * set.
 */
using UnityEngine;

public class CraneCamera : MonoBehaviour 
{
	public CraneCameras mycamera = CraneCameras.SmoothLookAt;
	public enum CraneCameras {SmoothLookAt, FixedTo};

	public CraneorSeaGull State;
	public enum CraneorSeaGull{Crane,SeaGull};

	public Transform target; // The object we are looking at
	public float distance = 10.0f;
	public float height = 2.5f;
	public float pitchAngle =-2.5f;
	public float yawAngle=0;
	public float rotationDamping = 3.0f;
	public float heightDamping = 2.0f;

	 private GameObject[] seagulls;
	 public Transform[] camerapoints;

	public int CameraIndx
	{
		set { cameraIndex = value; }
		get { return this.cameraIndex; }
	}

	private int cameraIndex = 0;
	private GameObject maincamera;

	[HideInInspector]
	public float x=0;
	[HideInInspector]
	public float y=0;
	private Quaternion rotation;
	private float currentYawRotationAngle;
	private float wantedYawRotationAngle;
	private float currentHeight;
	private float wantedHeight;
	private float deltaPitchAngle=0f;

	void Start () 
	{
		// Player's camera
		maincamera= GameObject.FindWithTag ("MainCamera");
	}

	public void CraneCameraSwitchnext()
	{
		// Past the last point, wrap to index 0; with 5 points, index 4 goes to 0.
		if(cameraIndex>=camerapoints.Length-1)
		{
			cameraIndex=0;
		}
		else
		{
			cameraIndex+=1;
		}
	}

	public void CraneCameraSwitchprev()
	{
		// Below the first point, wrap to the last.
		if(cameraIndex<=0)
		{
			cameraIndex=camerapoints.Length-1;
		}
		else
		{
			cameraIndex-=1;
		}
	}
	
	void LateUpdate () 
	{
		switch(State)
		{
		case CraneorSeaGull.Crane:
		{
	    	// Index 4 sets its own yaw, height and pitch offsets; other indices zero only distance
	    	// and height, keeping whatever yaw and pitch were last set.
	    	if (cameraIndex == 4)
	      	{
				mycamera=CraneCameras.FixedTo;
				distance=0;
				heightDamping=0;
				yawAngle= 0;
				height=2.5f;
				pitchAngle=-2.5f;
			} else {
				mycamera=CraneCameras.FixedTo;
				distance=0;
				heightDamping=0;
				height=0;
			}
			target = camerapoints[cameraIndex];
		}break;
		case CraneorSeaGull.SeaGull:
		{

		}break;
		}

		if (target)
		{
			if(mycamera==CraneCameras.SmoothLookAt)
			{
				// Each Lerp factor is damping times frame time, so each frame closes that fraction
				// of the gap; damping 3 at 0.02 s moves 6% of the way.
				wantedYawRotationAngle = target.eulerAngles.y+yawAngle;
				currentYawRotationAngle = maincamera.transform.eulerAngles.y;
				wantedHeight = target.position.y + height;
				currentHeight = maincamera.transform.position.y;
				
				// Damp the rotation around the y-axis
				currentYawRotationAngle = Mathf.LerpAngle (currentYawRotationAngle, wantedYawRotationAngle, rotationDamping * Time.deltaTime);
				// Damp the height
				currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
				// Convert the angle into a rotation
				var currentYawRotation = Quaternion.Euler (0,currentYawRotationAngle, 0);
				// Set the position of the camera on the x-z plane to:
				// distance meters behind the target
				maincamera.transform.position = target.position;
				// Backs off along the damped yaw only; the following step replaces the height.
				maincamera.transform.position -= currentYawRotation * Vector3.forward * distance;
				// Set the height of the camera
				maincamera.transform.position = new Vector3(maincamera.transform.position.x,currentHeight,maincamera.transform.position.z);
				
				// Always look at the target
				maincamera.transform.LookAt (new Vector3(target.position.x, target.position.y+height+pitchAngle, target.position.z));
			} else if (mycamera==CraneCameras.FixedTo) 
			{
				x=0;
				y=0;

				rotation = Quaternion.Slerp(
					maincamera.transform.rotation, 
					Quaternion.Euler(
						y + target.eulerAngles.x + pitchAngle + deltaPitchAngle,
						x + target.eulerAngles.y + yawAngle,
						target.eulerAngles.z ), Time.time );
				maincamera.transform.rotation = rotation;
				
				// This sets the final orientation from the target's angles plus the pitch and yaw
				// offsets, and the position below uses its forward vector.
				maincamera.transform.eulerAngles=new Vector3(target.eulerAngles.x + pitchAngle, target.eulerAngles.y + yawAngle, target.eulerAngles.z);
				// Placed height above the target and backed off by distance along forward; with
				// both at 0 the camera sits on the point.
				maincamera.transform.position=new Vector3(target.position.x,target.position.y + height, target.position.z) - maincamera.transform.forward * distance;
			}
		}
	}
}

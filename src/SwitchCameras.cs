using UnityEngine;

public class SwitchCameras : MonoBehaviour
{
	public Camera[] cameras;		// A list of cameras to cycle through. These should be disabled.

	private int cameraIndex;		// The index of the camera currently being used.

	
	void Awake()
	{
		// Initialize.
		cameraIndex = 0;
		
		// Start with the first camera.
		SelectCamera(cameraIndex);
	}


	// Disables all cameras except the one selected.
	void SelectCamera(int idCamera)
	{
		// If the selected slot is null, camera states are left untouched. Every other entry is
		// used without a check.
		if(cameras[idCamera] != null)
		{
			foreach(Camera camera in cameras)
			{
				camera.enabled = false;			
			}
			
			cameras[idCamera].enabled = true;
		}
	}
	
	
	// Cycles to the next camera in the list.
	public void CraneCameraSwitchButton()
	{
		// Wraps to the first camera after the last one. With 3 cameras the index runs 0, 1, 2, 0.
		if(cameraIndex >= cameras.Length - 1)
		{
			cameraIndex = 0;
		}
		else
		{
			cameraIndex++;
		}
		
		SelectCamera(cameraIndex);
	}
}

using UnityEngine;

[AddComponentMenu("Camera-Control/Touch Look")]
public class TouchLook : MonoBehaviour {
	public bool invertX;
	public bool invertY;
	public GUITexture guitextobj;
    public float perspectiveZoomSpeed = 0.5f;        // The rate of change of the field of view in perspective mode.
    public float orthoZoomSpeed = 0.5f; 
	public float sensitivityX=5.0f;
	public float sensitivityY=5.0f;
	void Start () {
	
	}
	
	void Update () {
	 // Only the enabled camera reacts, and only when the first touch lies on the GUI texture.
	 // Pinch zoom below is gated by that hit test too.
	 if (camera.enabled && Input.touches.Length > 0) {
		 if(guitextobj.guiTexture.HitTest(Input.touches[0].position)){
		if (Input.touches[0].phase == TouchPhase.Moved) {
            Vector2 touchDeltaPosition = Input.touches[0].deltaPosition;
     
            // rotate the camera based on the change in the touch position
            // scaled by the sensitivity and the time passed since the last update
            float rotationX = touchDeltaPosition.x * sensitivityX *  Time.deltaTime;
			// When not inverted the rotation is negated, so a rightward drag gives a negative yaw.
			rotationX=invertX ? rotationX : rotationX * -1f;
			// Vertical drag feeds pitch, the X Euler angle, and is likewise negated unless
			// inverted.
			float rotationY = touchDeltaPosition.y * sensitivityY * Time.deltaTime;
			rotationY=invertY ? rotationY : rotationY * -1f;
     
            // Rotate the camera by the touch-based rotation X and Y
            transform.localEulerAngles += new Vector3(rotationY, rotationX, 0);
        }
		// Pinch zoom. Fingers moving from 100 to 120 pixels apart give a diff of -20, which times
		// 0.5 lowers size or field of view by 10 and zooms in.
		if(Input.touchCount==2){
 
		   // Store both touches.
		   Touch touchZero = Input.GetTouch(0);
		   Touch touchOne = Input.GetTouch(1);
 
		   // Find the position in the previous frame of each touch.
		   Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
		   Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
 
		   // Find the magnitude of the vector (the distance) between the touches in each frame.
		   float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
		   float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
 
		   // Find the difference in the distances between each frame.
		   float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
 
		   if (camera.isOrthoGraphic) {
               camera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
               // Orthographic size stays at 0.1 or above. Field of view is clamped to 0.1–179.9
               // degrees below.
               camera.orthographicSize = Mathf.Max(camera.orthographicSize, 0.1f);
           }
           else {
 			   camera.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
               camera.fieldOfView = Mathf.Clamp(camera.fieldOfView, 0.1f, 179.9f);
		   }
		}
		}}}
}

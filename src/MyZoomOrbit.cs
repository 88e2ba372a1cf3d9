using UnityEngine;

/// <summary>
/// Custom Orbit Camera down-up left-right ----ChaseCamera_Costum script with Attach...
/// </summary>
public class MyZoomOrbit : MonoBehaviour
{
		/// <summary>
		/// The target.
		/// </summary>
		public Transform target;

		/// <summary>
		/// the distance.
		/// </summary>
		public float distance = 1.5f;

		/// <summary>
		/// The camera speed.
		/// </summary>
		public int cameraSpeed = 5;

		/// <summary>
		/// The x-speed.
		/// </summary>
		public float xSpeed = 175f;

		/// <summary>
		/// The ySpeed.
		/// </summary>
		public float ySpeed = 75f;

		/// <summary>
		/// The yMinLimit.
		/// </summary>
		public int yMinLimit = 10;

		/// <summary>
		/// The yMaxLimit.
		/// </summary>
		public int yMaxLimit = 80;

		/// <summary>
		/// The minDistance.
		/// </summary>
		public float minDistance = .5f; 

		/// <summary>
		/// The maxDistance.
		/// </summary>
		public float maxDistance = 1.5f;

		/// <summary>
		/// The buttongui.
		/// </summary>
		public GUITexture buttongui;

		/// <summary>
		/// The pinch speed.
		/// </summary>
		public float pinchSpeed;

		private float lastDist; /// The last distance.

		private float curDist; /// The cur distance.

		private float x;
		private float y;
		//Touch 
		private Touch touch; /// The touch.

		void Start ()
		{
				// Make the rigid body not change rotation
				Vector3 angles = transform.eulerAngles;
				// The angles are taken from the current rotation so the first drag does not make
				// the camera jump.
				this.x = angles.y;
				this.y = angles.x;
		
				if (rigidbody) {
						rigidbody.freezeRotation = true;
				}
		}

		/// <summary>
		/// Update this instance.
		/// </summary>
		void Update ()
		{
				if (Input.touches.Length > 0) {
						for (int i = 0; i < Input.touchCount; i++) {
								if (buttongui.guiTexture != null) {
										// The camera moves only while a touch is over buttongui.
										if (buttongui.guiTexture.HitTest (Input.GetTouch (i).position)) {//touch button dismi?
												if (Input.touchCount == 1) { //1 dokunma varsa...
														if (Input.GetTouch (0).phase == TouchPhase.Moved) {//dokunma ya-da dokunma + hareket varsa...
																touch = Input.GetTouch (0); //1 dokunma varsa...
																// A drag of 10 px turns the camera 10 × 175 × 0.02 =
																// 35 degrees.
																x += touch.deltaPosition.x * xSpeed * 0.02f;
																y -= touch.deltaPosition.y * ySpeed * 0.02f;
														}
												}
						
												if (Input.touchCount > 1) { //1 dokunmadan fazla ise....
														if (Input.GetTouch (0).phase == TouchPhase.Moved || Input.GetTouch (1).phase == TouchPhase.Moved) {//dokunma ya-da dokunma + hareket varsa...
																// Store both touches.
																Touch touchZero = Input.GetTouch (0);
																Touch touchOne = Input.GetTouch (1);
									
																curDist = Vector2.Distance (touchZero.position, touchOne.position); //nese  Mesafe
									
																// lastDist starts at 0, so the first pinch frame
																// always counts as spreading. With deltas (5,0) and
																// (-5,0) the step is 10 × pinchSpeed / 10.
																if (curDist > lastDist) { //mesafe artmis ise, pinchOut... zoom=- artiyor..
																		distance += (Vector2.Distance (touchZero.deltaPosition, touchOne.deltaPosition)) * pinchSpeed / 10.0f;
																} else { //tam tersi...
																		distance -= (Vector2.Distance (touchZero.deltaPosition, touchOne.deltaPosition)) * pinchSpeed / 10.0f;
																}
																distance = Mathf.Clamp (distance, minDistance, maxDistance);
									
																lastDist = curDist;
														}
												}
						
												y = ClampAngle (y, yMinLimit, yMaxLimit);
						
												var rotation = Quaternion.Euler (y, x, 0);
						
												Vector3 negDistance = new Vector3 (0.0f, 0.0f, -distance); //yeni 
												Vector3 position = rotation * negDistance + target.position; //yeni
						
												// With cameraSpeed 5 and a 60 fps frame, the camera
												// covers about 8% of the remaining gap each frame.
												transform.position = Vector3.Lerp (transform.position, position, cameraSpeed * Time.deltaTime);
												transform.rotation = rotation;
												// One pass a frame, however many touches are over buttongui.
												break;
						
										}
								}
						}
				}
		}

		/// <summary>
		/// Clamps the angle.
		/// </summary>
		/// <returns>The angle.</returns>
		/// <param name="angle">Angle.</param>
		/// <param name="min">Minimum.</param>
		/// <param name="max">Max.</param>
		static float ClampAngle (float angle, float min, float max)
		{
				// Wraps the angle only once, then clamps it; with the defaults y stays within
				// 10..80.
				if (angle < -360f)
						angle += 360;
				
				if (angle > 360)
						angle -= 360;
		
				return Mathf.Clamp (angle, min, max);
		}

}

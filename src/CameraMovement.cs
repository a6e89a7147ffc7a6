/*
 * Orbits the camera around a target with touch input: one finger dragging in the upper two-thirds
 * of the screen turns it, a two-finger pinch changes its distance, and Move then places it on a
 * line from the target along its rotation. Rotate and Zoom leave their results in the rotation and
 * currentDistance fields, which Move reads, so LateUpdate must call the three in that order. Init
 * takes the start state from the camera's current pose and creates a target if none is set.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/3dsMax Camera Style")]
public class CameraMovement : MonoBehaviour {

	/// <summary>
	/// Starting distance, used only to place a created target; Init overwrites it with the measured
	/// distance.
	/// </summary>
	public float distance = 5.0f;
    public float maxDistance=20;
	public float minDistance=0.6f;
	public float xSpeed = 200.0f;
	public float ySpeed = 200.0f;
	public int yMinLimit = -80;
	public int yMaxLimit = 80;
	public int zoomRate=40;
	/// <summary>
	/// Per-second easing rate shared by the rotation and the distance easing.
	/// </summary>
	public float zoomDampening = 5.0f;
	
	public Transform target;
	public Vector3 targetOffset;
	float xDeg;
	float yDeg;
	float currentDistance;
	float desiredDistance;
	Quaternion currentRotation;
	Quaternion desiredRotation;
	Quaternion rotation;
	Vector3 position;
	
	void Start() { Init(); }
	void OnEnable() { Init(); }
	
	public void Init()
	{
		//If there is no target, create a temporary target at 'distance' from the cameras current viewpoint
		if (!target)
		{
			GameObject go = new GameObject("Cam Target");
			go.transform.position = transform.position + (transform.forward * distance);
			target = go.transform;
		}
		
		distance = Vector3.Distance(transform.position, target.position);
		currentDistance = distance;
		desiredDistance = distance;
		
		//be sure to grab the current rotations as starting points.
		position = transform.position;
		rotation = transform.rotation;
		currentRotation = transform.rotation;
		desiredRotation = transform.rotation;
		
		// Signed, -180 to 180, so a leftward yaw or upward pitch keeps its direction.
		xDeg = Vector3.SignedAngle(Vector3.right, transform.right, Vector3.up);
		yDeg = Vector3.SignedAngle(Vector3.up, transform.up, transform.right);
	}
	
	/*
	 * Camera logic on LateUpdate to only update after all character movement logic has been handled.
	 */
	void LateUpdate()
    {
		Rotate();
		Zoom();
		Move();
	}
	
	void  Rotate()
    {
        if (Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Moved)
        {
            if (Input.touches[0].position.y > Screen.height/3)
            {

                // Touch speed in pixels per second, so the turn grows with both drag length and
                // speed; e.g. 10 px over a 0.02 s touch delta gives 500, and at a 0.02 s frame
                // xDeg grows by 10*200*0.02*500*0.00001 = 0.2 degrees.
                var deltaMag = Input.touches[0].deltaPosition.magnitude / Input.touches[0].deltaTime;
                xDeg += Input.touches[0].deltaPosition.x * xSpeed * Time.deltaTime * deltaMag * 0.00001f;
                yDeg -= Input.touches[0].deltaPosition.y * ySpeed * Time.deltaTime * deltaMag * 0.00001f;
                yDeg = ClampAngle(yDeg, yMinLimit, yMaxLimit);
                desiredRotation = Quaternion.Euler(yDeg, xDeg, 0);
                currentRotation = transform.rotation;
                rotation = Quaternion.Lerp(currentRotation, desiredRotation, Time.deltaTime * zoomDampening);
                transform.rotation = rotation;
            }
        }
        else if (Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Began)
        {
            // A new touch pins the goal to the current pose, so the easing below stops.
            desiredRotation = transform.rotation;
        }

        // Runs every frame, also after the finger lifts, closing Time.deltaTime*zoomDampening of
        // the gap, about 8% at 60 fps.
        if (transform.rotation != desiredRotation)
        {
            rotation = Quaternion.Lerp(transform.rotation, desiredRotation, Time.deltaTime * zoomDampening);
            transform.rotation = rotation;
        }
    }

    
    void Zoom(){
        if (Input.touchCount == 2)
        {
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Find the difference in the distances between each frame.
            float deltaDistance = prevTouchDeltaMag - touchDeltaMag;


            // Fingers moving apart make deltaDistance negative and bring the camera closer; the
            // step scales with the distance, e.g. 20 px closer at distance 5 over 0.02 s adds
            // 20*0.02*40*0.001*5 = 0.08.
            desiredDistance += deltaDistance * Time.deltaTime * zoomRate * 0.001f*Mathf.Abs(desiredDistance);
            desiredDistance=Mathf.Clamp(desiredDistance, minDistance, maxDistance);
            currentDistance = Mathf.Lerp(currentDistance, desiredDistance, Time.deltaTime * zoomDampening);
        }
    }

	void Move()
    {
       position = target.position - (rotation * Vector3.forward * currentDistance + targetOffset);
		transform.position = position;
	}
	
	static float ClampAngle(float angle, float min, float max)
    {
		// Wraps at most one turn, then clamps, e.g. 370 becomes 10 inside -80 to 80.
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
}

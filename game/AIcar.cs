/*
 * Drives a computer-controlled car toward a target Transform with forces, and tracks its
 * checkpoint progress and laps from trigger tags. Start runs Initialize, which caches the
 * transform, rigidbody and mass that later steps use. Each frame, Update refreshes the lap offset
 * and calls carPhysicsUpdate, which turns the current throttle and horizontal values into engine,
 * turn and grip vectors. Each physics step, FixedUpdate first re-aims throttle and horizontal at
 * the target and then applies the vectors computed in the last Update. LateUpdate sets the engine
 * pitch from the speed that carPhysicsUpdate measured.
 */
using UnityEngine;

[System.Serializable]
public class AIcar : MonoBehaviour {
    
    Vector3 accel;
    public float throttle = 0.0f;
    float deadZone = 0.001f;
    private Vector3 myRight;
    Vector3 velo;
    Vector3 flatVelo;

    Vector3 relativeVelocity;
    Vector3 dir;
    Vector3 flatDir;

    Vector3 carUp;
    Transform carTransform;
    Rigidbody carRigidbody;
    Vector3 engineForce;
    public Transform target;
    /// <summary>
    /// The target's position in the car's local space, with its height set to the car's, so x is
    /// sideways offset and z is forward offset.
    /// </summary>
    public Vector3 RelativeWaypointPosition;
    Vector3 turnVec;
    Vector3 imp;
    float rev;
    float actualTurn;
    float carMass;
    Transform[] wheelTransform = new Transform[4];

    public float actualGrip;
    public float dragforvehicle;
    public float horizontal;
    public float maxSpeedToTurn = 0.2f;
    public float power = 300;
    public float maxSpeed = 50;
    public float carGrip = 70;
    public float turnSpeed = 3.0f;
    float slideSpeed;

    public float mySpeed;
    public Vector3 carRight;
    Vector3 carFwd;

    Vector3 tempVEC;

    /// <summary>
    /// Progress count: the checkpoint number plus lapadd, so it keeps rising across laps.
    /// </summary>
    public int distance;
    public int lap;
    public int lapadd;

    private Vector3 rotationAmount;
    // Use this for initialization
    public virtual void  Start (){
        Initialize();
    }

    public virtual void  Initialize (){
        carTransform = transform;
        carRigidbody = rigidbody;
        // Captured once, so turn torque always uses the car's up axis at start, even after the car
        // tilts.
        carUp = carTransform.up;
        carMass = rigidbody.mass;
        carFwd = Vector3.forward;
        carRight = Vector3.right;
        // Lowers the centre of mass 0.7 below the object's origin in local space.
        carRigidbody.centerOfMass = new Vector3(0, -0.7f, 0);
    }
    // Update is called once per frame
    public virtual void  Update (){
		// After lap 6, maxSpeed 0 makes FixedUpdate's mySpeed < maxSpeed test always fail, so
		// engine force stops, and grip fades toward 0 as speed rises.
		if (lap >= 6) {
			carGrip = 0;
			maxSpeed = 0;
		}
        // lapadd is nine per lap, one for each checkpoint tag; for laps above 6 it stays at 54.
        if (lap==1)
            lapadd = 9;
        if (lap == 2)
            lapadd = 18;
        if (lap == 3)
            lapadd = 27;
        if (lap == 4)
            lapadd = 36;
        if (lap == 5)
            lapadd = 45;
        if (lap == 6)
            lapadd = 54;
		carPhysicsUpdate ();
    }
    
    public virtual void  LateUpdate (){
        engineSound();
    }
    
    public virtual void  carPhysicsUpdate (){
        
        myRight = carTransform.right;
		// FLAT VELOCITY
        velo = carRigidbody.velocity;
		// Dropping y keeps falls and bumps out of speed, slide and engine direction.
		tempVEC = new Vector3(velo.x, 0, velo.z);
        flatVelo = tempVEC;
        // direction
        dir = transform.TransformDirection(carFwd);
        tempVEC = new Vector3(dir.x, 0, dir.z);
        // The flattened forward vector is shorter when the car pitches, so it is normalized back
        // to length 1.
        flatDir = Vector3.Normalize(tempVEC);

        //relative velocity
        relativeVelocity = carTransform.InverseTransformDirection(flatVelo);
        // side speed
        slideSpeed = Vector3.Dot(myRight, flatVelo);
        // forward speed
        mySpeed = flatVelo.magnitude;
        /* rev */
        rev = Mathf.Sign(Vector3.Dot(flatVelo, flatDir));

        // Multiplying by mass gives the same acceleration whatever the mass; a negative throttle
        // pushes backward.
        engineForce = ((flatDir * (power * throttle)) * carMass);


        actualTurn = horizontal;

        turnVec = ((carUp * turnSpeed) * actualTurn) * carMass * 800;

        
        
        // Lerp clamps its factor to 0..1, so grip starts at 100 when stopped and reaches carGrip
        // at speed 50; at speed 25 with carGrip 70, grip is 100 + (70 - 100) * 0.5 = 85.
        actualGrip = Mathf.Lerp(100, carGrip, mySpeed * 0.02f);
        // A force against the car's right-hand speed, pushing back on sideways sliding.
        imp = myRight * (-slideSpeed * carMass * actualGrip);

        
    }
    
    public virtual void  slowVelocity (){
        carRigidbody.AddForce(-flatVelo * 0.8f);
    }
    public virtual void steerright()
    {
        horizontal = 1;
    }
    public virtual void steerleft()
    {
        horizontal = -1;
    }
    public virtual void nosteer()
    {
        horizontal = 0;
    }
    public virtual void  accelerate (){
        throttle = 1.0f;
    }
    
    public virtual void  brake (){
        // At exactly speed 5 both tests pass and the second wins, so throttle ends at -1.
        if (mySpeed >= 5){
            throttle = -0.5f;
        }
        if (mySpeed <= 5){
            throttle = -1.0f;

        }
	}
    public virtual void  engineSound (){
        // Each band overwrites the one before it: speed 20 gives 0.8, 35 gives 0.775, 45 gives
        // 0.785 and 50 gives 0.7, with an upper cap of 2.
        audio.pitch = 0.3f + mySpeed * 0.025f;
        if (mySpeed > 30){
            audio.pitch = 0.25f + mySpeed * 0.015f;
            
        }
        if (mySpeed > 40) {
            audio.pitch = 0.20f + mySpeed * 0.013f;
        }
        if (mySpeed > 49){
            audio.pitch = 0.15f + mySpeed * 0.011f;
        }
        if (audio.pitch > 2.0f){
            audio.pitch = 2.0f;
        }

    }
    // FixedUpdate is called once per physics frame
    public virtual void  FixedUpdate (){
        NavigateTowardsWaypoint();
        if (mySpeed < maxSpeed) carRigidbody.AddForce(engineForce * Time.deltaTime);
        // Below maxSpeedToTurn the method returns before grip is applied; at exactly that speed,
        // grip applies but torque does not.
        if (mySpeed > maxSpeedToTurn){
            carRigidbody.AddTorque(turnVec * Time.deltaTime);
        }else if (mySpeed < maxSpeedToTurn){
            return;
        }
        carRigidbody.AddForce(imp * Time.deltaTime);
    }
    public virtual void NavigateTowardsWaypoint()
    {
        // Replacing the target's y with the car's keeps height differences out of the steering
        // ratio.
        RelativeWaypointPosition = transform.InverseTransformPoint(new Vector3(target.position.x, transform.position.y, target.position.z));

        // Sideways offset over distance gives -1..1: a target 10 ahead and 10 right gives about
        // 0.707. A target at the car's flat position makes the magnitude zero, and the division
        // gives NaN.
        horizontal = RelativeWaypointPosition.x / RelativeWaypointPosition.magnitude;
        if (Mathf.Abs(horizontal) < 0)
        {
            throttle = RelativeWaypointPosition.z / (RelativeWaypointPosition.magnitude) - Mathf.Abs(horizontal);
            if (throttle < 0.8f)
                throttle = 1f;
        }
        else
        {
            throttle = 1f;
        }

    }
    public virtual void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "1")
        {
            // On lap 2 (lapadd 18), checkpoint 4 gives distance 22.
            distance = 1 + lapadd;
        }
        else if (collider.tag == "2")
        {
            distance = 2 + lapadd;
        }
        else if (collider.tag == "3")
        {
            distance = 3 + lapadd;
        }
        else if (collider.tag == "4")
        {
            distance = 4 + lapadd;
        }
        else if (collider.tag == "5")
        {
            distance = 5 + lapadd;
        }
        else if (collider.tag == "6")
        {
            distance = 6 + lapadd;
        }
        else if (collider.tag == "7")
        {
            distance = 7 + lapadd;
        }
        else if (collider.tag == "8")
        {
            distance = 8 + lapadd;
        }
        else if (collider.tag == "9")
        {
            distance = 9 + lapadd;
        }
        // A separate test, so the lap line is counted whatever the checkpoint tags did.
        if (collider.tag == "lapadd")
        {
            lap += 1;
        }

    }
    public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "brake")
		{
			// Inside a brake zone, only speeds above 20 set a reverse throttle.
			if (mySpeed > 20)
			throttle = -.3f;
		}
		if (other.tag == "ground")
		{
			// Drag stays at 0.55 while the car is inside a ground trigger.
			rigidbody.drag = 0.55f;
		}
	}

    public virtual void OnTriggerExit()
	{
		// Any trigger exit, including a checkpoint, resets throttle and puts drag back to the
		// Inspector value.
		throttle = 1;
        rigidbody.drag = dragforvehicle;
	}
    
    public virtual void  uppower (){
        // No bounds: power can go negative, which reverses the engine force.
        power += 100;
    }

    public virtual void  downpower(){
        power -= 100;
    }
}

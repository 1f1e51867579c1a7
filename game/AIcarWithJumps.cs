/*
 * Drives a computer-controlled car toward a target Transform with forces, and counts checkpoints
 * and laps from trigger tags, over a six-lap race. It also derives an airborne state from the
 * collider's bounds. Update sets that state, refreshes lapadd and calls carPhysicsUpdate. While
 * the car is airborne, carPhysicsUpdate first overrides throttle and steering, then builds the
 * engine, turn and grip vectors. FixedUpdate re-aims at the target and applies those vectors, and
 * trigger callbacks change distance, lap and drag.
 */
using UnityEngine;

[System.Serializable]
public class AIcarWithJumps : MonoBehaviour {
    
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
    public Vector3 RelativeWaypointPosition;
    Vector3 turnVec;
    Vector3 imp;
    float rev;
    float actualTurn;
    float carMass;
    Transform[] wheelTransform = new Transform[4];

    public float actualGrip;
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

	public int distance;
	public int lap;
    public int lapadd;

	/// <summary>
	/// Holds half the height of the collider's world-aligned bounding box, not a measured gap to
	/// the ground.
	/// </summary>
	public float distToGround;
    /// <summary>
    /// True while that half-height is 0.9 or less; read at the start of carPhysicsUpdate.
    /// </summary>
    public bool IsGrounded;

    private Vector3 rotationAmount;
    // Use this for initialization
    public virtual void  Start (){
        Initialize();
    }

    public virtual void  Initialize (){
        carTransform = transform;
        carRigidbody = rigidbody;
        carUp = carTransform.up;
        carMass = rigidbody.mass;
        carFwd = Vector3.forward;
        carRight = Vector3.right;
        carRigidbody.centerOfMass = new Vector3(0, -0.7f, 0);
    }
        // Update is called once per frame
    public virtual void  Update (){
			if (lap >= 6) {
			carGrip = 0;
			maxSpeed = 0;
		        }	
// World-aligned bounds grow when the car tilts, so a level car with a half-height of 0.9 or less
// reads as grounded, and tilting far enough makes it read as airborne.
distToGround = collider.bounds.extents.y;
		if (distToGround <= 0.9f)
			IsGrounded = true;
		else
			IsGrounded = false;

			
        // Nine per lap; laps above 6 keep 54.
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
        
		// While airborne, half throttle and no steering are used for this frame's force vectors,
		// so turnVec comes out zero.
		if(!IsGrounded) {
			throttle = 0.5f;
			horizontal = 0;
		}
		
        myRight = carTransform.right;
		// FLAT VELOCITY
        velo = carRigidbody.velocity;
		tempVEC = new Vector3(velo.x, 0, velo.z);
        flatVelo = tempVEC;
        // direction
        dir = transform.TransformDirection(carFwd);
        tempVEC = new Vector3(dir.x, 0, dir.z);
        // Normalized so a pitched car still pushes with full power along its flat heading.
        flatDir = Vector3.Normalize(tempVEC);

        //relative velocity
        relativeVelocity = carTransform.InverseTransformDirection(flatVelo);
        // side speed
        slideSpeed = Vector3.Dot(myRight, flatVelo);
        // forward speed
        mySpeed = flatVelo.magnitude;
        /* rev */
        rev = Mathf.Sign(Vector3.Dot(flatVelo, flatDir));

        engineForce = ((flatDir * (power * throttle)) * carMass);


        actualTurn = horizontal;

        turnVec = ((carUp * turnSpeed) * actualTurn) * carMass * 800;

        
        
        // Grip goes from 100 at rest to carGrip at speed 50; the factor 0.02 reaches 1 at 50.
        actualGrip = Mathf.Lerp(100, carGrip, mySpeed * 0.02f);
        imp = myRight * (-slideSpeed * carMass * actualGrip);

        
    }
    
    public virtual void  slowVelocity (){
        carRigidbody.AddForce(-flatVelo * 0.8f);
    }
    
    public virtual void  engineSound (){
        // Speed bands overwrite one another; for example, speed 45 gives 0.2 + 45 * 0.013 = 0.785,
        // capped at 2.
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
        // Torque and grip need speed above maxSpeedToTurn; below it, the method returns before
        // grip.
        if (mySpeed > maxSpeedToTurn){
            carRigidbody.AddTorque(turnVec * Time.deltaTime);
        }else if (mySpeed < maxSpeedToTurn){
            return;
        }
        carRigidbody.AddForce(imp * Time.deltaTime);
    }
    public virtual void NavigateTowardsWaypoint()
    {
        RelativeWaypointPosition = transform.InverseTransformPoint(new Vector3(target.position.x, transform.position.y, target.position.z));

        // The sine of the angle to the target, from -1 to 1; a target at the car's flat position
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
            // distance is the checkpoint number plus nine per lap, so checkpoint 1 on lap 3 gives
            // 28.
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
        if (collider.tag == "lapadd")
        {
            // Every lap-line entry adds a lap; nothing here stops a repeat crossing from counting.
            lap += 1;
        }   
    }
    public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "brake")
		{
			if (mySpeed > 20)
			throttle = -.3f;
		}
		if (other.tag == "ground")
		{
			// Ground triggers set drag to 0.3, and any exit sets it to a fixed 0.55, so drag here
			// does not come from the Inspector.
			rigidbody.drag = 0.3f;
		}
	}

    public virtual void OnTriggerExit()
	{
		throttle = 1;
        // Runs on exit from any trigger, so leaving a checkpoint also resets throttle and drag.
        rigidbody.drag = 0.55f;
	}
    
    public virtual void  uppower (){
        power += 100;
    }

    public virtual void  downpower(){
        power -= 100;
    }
}

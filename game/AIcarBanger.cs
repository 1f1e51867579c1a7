/*
 * Drives a computer-controlled car toward a target Transform, like the basic AI car, but runs an
 * eleven-lap race. It also guards the lap count with a flag that must be re-armed partway round
 * the track. Update sets lapadd from the lap and calls carPhysicsUpdate to build the force
 * vectors, and FixedUpdate re-aims at the target and applies them. OnTriggerEnter turns checkpoint
 * and lap-line tags into distance, lap and flag changes. When distance reaches 100 while the flag
 * is set, Update turns on the cheer object.
 */
using UnityEngine;

[System.Serializable]
public class AIcarBanger : MonoBehaviour {
    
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

    public int distance;
    public int lap;
    public int lapadd;

    /// <summary>
    /// Object switched on once the finish condition in Update holds; it is never switched off here.
    /// </summary>
    public GameObject cheer;
    /// <summary>
    /// Gate for lap counting: checkpoint 3 clears it, checkpoint 7 sets it, and the lap line counts
    /// only while it is set.
    /// </summary>
    public bool complete;

    private Vector3 rotationAmount;
    // Use this for initialization
    public virtual void  Start()
    {
        // Starting as true lets the first crossing of the lap line count.
        complete = true;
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
        // distance reaches 100 only from lap 11 on, since lapadd 99 plus checkpoint 1 gives 100,
        // while lap 10 peaks at 90 + 9 = 99. Update runs every frame, so SetActive(true) is called
        // again each frame while this holds.
        if (distance >= 100 && complete)
            cheer.SetActive(true);
		// From lap 11, engine force stops and grip fades with speed, so the car coasts to its
		// finish.
		if (lap >= 11) {
			carGrip = 0;
			maxSpeed = 0;
		}
        // lapadd is nine per lap, reaching 99 on lap 11 and staying there for higher laps.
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
        if (lap == 7)
            lapadd = 63;
        if (lap == 8)
            lapadd = 72;
        if (lap == 9)
            lapadd = 81;
        if (lap == 10)
            lapadd = 90;
        if (lap == 11)
            lapadd = 99;
		carPhysicsUpdate ();
    }
    
    public virtual void  LateUpdate (){
        engineSound();
    }
    
    public virtual void  carPhysicsUpdate (){
        
        myRight = carTransform.right;
		// FLAT VELOCITY
        velo = carRigidbody.velocity;
		tempVEC = new Vector3(velo.x, 0, velo.z);
        flatVelo = tempVEC;
        // direction
        dir = transform.TransformDirection(carFwd);
        tempVEC = new Vector3(dir.x, 0, dir.z);
        // Normalized so engine force does not weaken when the car pitches.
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

        // Uses the up axis cached at start; horizontal between -1 and 1 scales the torque and sets
        // its sign.
        turnVec = ((carUp * turnSpeed) * actualTurn) * carMass * 800;

        
        
        actualGrip = Mathf.Lerp(100, carGrip, mySpeed * 0.02f);
        // Grip opposes sideways speed; it falls from 100 at rest to carGrip at speed 50 and above.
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
        if (mySpeed >= 5){
            throttle = -0.5f;
        }
        // At exactly 5, both branches run and the stronger reverse wins.
        if (mySpeed <= 5){
            throttle = -1.0f;

        }
	}
    public virtual void  engineSound (){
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
        // Engine force is applied only while below maxSpeed.
        if (mySpeed < maxSpeed) carRigidbody.AddForce(engineForce * Time.deltaTime);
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

        // A target exactly at the car's flat position makes the magnitude zero, and the division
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
            distance = 1 + lapadd;
        }
        else if (collider.tag == "2")
        {
            distance = 2 + lapadd;
        }
        else if (collider.tag == "3")
        {
            distance = 3 + lapadd;
            // Clears the gate, so the lap line cannot count again until checkpoint 7 is reached.
            complete = false;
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
            // Re-arms the gate once the car has passed the far side of the track.
            complete = true;
        }
        else if (collider.tag == "8")
        {
            distance = 8 + lapadd;
        }
        else if (collider.tag == "9")
        {
            distance = 9 + lapadd;
        }
        // Checked after the checkpoint chain, so a trigger tagged "lapadd" only affects laps and
        // the flag.
        if (collider.tag == "lapadd")
        {
            // Blocks counting laps when the car crosses the lap line again without going round the
            // track: after a lap counts, checkpoint 7 must set the flag again. After the last lap
            // it stays set for the cheer at the finish.
            if (complete)
            {
                lap += 1;
                if (lap < 11)
                    complete = false;
            }
        }

    }
    public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "brake")
		{
			if (mySpeed > 20)
			throttle = -.3f;
		}
		// Ground triggers hold drag at 0.55; leaving any trigger restores dragforvehicle.
		if (other.tag == "ground")
		{
			rigidbody.drag = 0.55f;
		}
	}

    public virtual void OnTriggerExit()
	{
		throttle = 1;
        // dragforvehicle comes from the Inspector; if it is left at zero, the car has no drag
        // after any exit.
        rigidbody.drag = dragforvehicle;
	}
    
    public virtual void  uppower (){
        power += 100;
    }

    public virtual void  downpower(){
        // Each call lowers power by 100 with no floor.
        power -= 100;
    }
}

/*
 * Moves a player-steered craft with the same force model as the AI cars, taking input from the
 * arrow keys, the space bar or public methods. Key events and those methods set three flags.
 * Update resolves the flags into horizontal and throttle after calling carPhysicsUpdate, so the
 * forces that FixedUpdate applies use the previous frame's input. Update also shows the lap count
 * in a text element and runs the same checkpoint and lap scheme. The craft stops gaining speed
 * after lap 6.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Hovercraft : MonoBehaviour {
		
	public Text p1lap;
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
    Vector3 turnVec;
	Vector3 imp;
	float rev;
	float actualTurn;
	float carMass;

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

    /// <summary>
    /// Held-input flags: key presses and releases, or the public methods, set and clear them.
    /// </summary>
    public bool steerright1;
    public bool steerleft1;
    public bool brake1;

	public int distance;
	public int lap;
    public int lapadd;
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
		carRigidbody.centerOfMass = new Vector3 (0, -0.7f, 0);

	}
	// Update is called once per frame
	public virtual void  Update (){
		// GetKeyDown and GetKeyUp are true only on the frame of the change, so the flags hold the
		// key's state between those frames.
		if (Input.GetKeyDown("right")){
			steerright1 = true;
		} 
		if (Input.GetKeyUp("right")){
			steerright1 = false;
		} 
		if (Input.GetKeyDown("left")){
			steerleft1 = true;
		} 
		if (Input.GetKeyUp("left")){
			steerleft1 = false;
		} 
		if (Input.GetKeyDown("space")){
			brake1 = true;
		} 
		if (Input.GetKeyUp("space")){
			brake1 = false;
		} 
		// Rewritten every frame from lap, whether or not lap has changed.
		p1lap.text = "Lap : "+ lap;
		// After lap 6, maxSpeed 0 stops engine force and grip fades as speed rises.
		if (lap >= 6) {
			carGrip = 0;
			maxSpeed = 0;
		}
		
        // Nine per lap, matching checkpoint tags 1 to 9; laps above 6 keep 54.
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

		// Runs before the flags below are turned into throttle and steering, so this frame's
		// forces use last frame's values.
		carPhysicsUpdate ();
		// Holding both arrows reverses, as the brake does.
		if (steerright1 && steerleft1) {// if both arrow keys are pressed down at once 
			throttle = -0.5f;
		}
		// With both arrows held, none of these three branches run, so horizontal keeps its
		// previous value.
		if (!steerright1 && !steerleft1) {
			horizontal = 0;
		}
		if (steerright1 && !steerleft1) {
			horizontal = 1;
			steerleft1 = false;
		}
		if (!steerright1 && steerleft1) {
			horizontal = -1;
			steerright1 = false;
		}
		if (brake1) {
			throttle = -0.5f;
		}
		// Full throttle whenever space is up and not both arrows, so the hovercraft never coasts.
		if (!brake1 && !(steerright1 && steerleft1)) {
			throttle = 1;
		}
	}
	
	public virtual void  carPhysicsUpdate (){
		
		myRight = carTransform.right;
		// FLAT VELOCITY
		velo = carRigidbody.velocity;
		
		tempVEC  = new Vector3(velo.x, 0, velo.z);
		flatVelo = tempVEC;
        // direction
        dir = transform.TransformDirection(carFwd);
        tempVEC = new Vector3(dir.x, 0, dir.z);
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

        
        
        // Grip starts at 75 when still, lower than the AI cars' 100, and reaches carGrip at speed
        // 50; at speed 25 with carGrip 70 it is 72.5.
        actualGrip = Mathf.Lerp(75, carGrip, mySpeed * 0.02f);
        imp = myRight * (-slideSpeed * carMass * actualGrip);

        
    }
    
    public virtual void  slowVelocity (){
        carRigidbody.AddForce(-flatVelo * 0.8f);
    }
	/// <summary>
	/// Sets the same flag as the right arrow; it stays set until nosteerright clears it.
	/// </summary>
	public virtual void steerright()
	{
		steerright1 = true;
	}
	
	public virtual void steerleft()
	{
		steerleft1 = true;
	}
	public virtual void nosteerleft()
	{
		steerleft1 = false;
	}
	public virtual void nosteerright()
	{
		steerright1 = false;
	}
	public virtual void  brake (){
		// Held until nobrake; while set, Update gives -0.5 throttle.
		brake1 = true;
	}
	public virtual void nobrake(){
		brake1 = false;
	}
    public virtual void  engineSound (){
        // A single linear band: pitch reaches the cap of 2 at speed 68.
        audio.pitch = 0.3f + mySpeed * 0.025f;
        if (audio.pitch > 2.0f){
            audio.pitch = 2.0f;
        }

    }
    // FixedUpdate is called once per physics frame
    public virtual void  FixedUpdate (){
        // No waypoint step here: throttle and horizontal come only from the flags resolved in
        // Update.
        if (mySpeed < maxSpeed) carRigidbody.AddForce(engineForce * Time.deltaTime);
        // Below maxSpeedToTurn, the method returns before grip, so a slow craft slides freely.
        if (mySpeed > maxSpeedToTurn){
            carRigidbody.AddTorque(turnVec * Time.deltaTime);
        }else if (mySpeed < maxSpeedToTurn){
            return;
        }
        carRigidbody.AddForce(imp * Time.deltaTime);
    }
    public virtual void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "1")
        {
            // On lap 1 (lapadd 9), checkpoint 1 gives distance 10.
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
			lap += 1;
		}
    }
	
	public virtual void  OnTriggerStay ( Collider collider  ){
		if (collider.tag == "ground")
		{
			// Drag is 0.3 while inside a ground trigger.
			rigidbody.drag = 0.3f;
		}
	}
	
	public virtual void  OnTriggerExit ( Collider other  ){
		// Leaving any trigger sets drag to 0, so the craft meets no drag outside ground zones.
		rigidbody.drag = 0;
	}
    
}

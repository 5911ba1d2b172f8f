/*
 * Moves the player automatically to the right at a speed that grows over time, with jumps, water
 * physics, fuel-limited boosting and teleports. Input and trigger scripts call jump, moveLeft,
 * makeJump, waterSpeed and the portTo methods, which only change fields. Update folds those fields
 * into one CharacterController.Move per frame. Fuel burns while rising and refills while falling
 * or resting, and running low starts a short boosting lockout.
 */
using UnityEngine;
using System.Collections;

/////////////////////////////////////
// PlatformController script. FOR PLAYER!
////////////////////////////////////

[RequireComponent(typeof(CharacterController))]

[System.Serializable]
public class PlatformController : MonoBehaviour {
	
	public bool keyboardEnabled;
	public bool coptor;

	public float floatSpeed;

	
	public bool limitSpeed;
	
	public float fallspeed= -0.1f;
	public float setfallSpeed= -0.1f;

	
	public int facing = 1;
	
	public float howFast;
	
	public GameObject speedParticle;
	
	public Vector3 movement;
	
	public Animation animationGuy;
	
	public AudioSource jumpSound;
	
	public bool canControl = true;

	public int moveH;
	
	public GameObject camera1;
	public GameObject fireButton;
	public bool isJumping;
	public GameObject speech;
	
	public GameObject costumePoof;
	
	public AudioSource beatLevelSound;
	
	public bool canMoveL = true;
	private bool canMoveR = true;
	
	public Joystick padRight;
	public Joystick padLeft;
	
	
	public bool waterjump;
	
	public float forwardSpeed = 4f;        // How fast the character moves forward
	public float backwardSpeed = 4f;       // How fast it moves backward
		public float jumpSpeed = 16f;          // How high it jumps
		public float setjumpSpeed = 16f;       // the set for it after water
	public float setwaterjumpSpeed = 16f;       // the set for it after water

		public float inAirMultiplier = 0.25f;  // How much control the user has in the air
		
		
	private Transform thisTransform;
	
		private CharacterController character;
		
		private Vector3 velocity;


	public bool	canJump = true;     // Is it allowed to jump?
	public bool	canSpin = true;         // Is it allowed to spin?
	
	public bool canPunch = true;   // Is it allowed to punch?
	
	public bool punch	= false;     // Did the user release the button?
	
	public int zpos;

	public GameObject OMGface;
	public GameObject winkface;

public AudioSource warpSound;
public int gravity = -20;


///fuel bar ooooooooo
///
public GameObject fuelbar;
public float fuel = 100.0f;
public int maxFuel = 500000;
public float burnRate= 1.0f;
public float refillRate =1.0f;
public bool canboost =true;
public bool canrefuel =true;
public GameObject boosters;

//========================================================

//////////////
 	
	public void  Start (){
	this.coptor= false;
		
		
	 Physics.gravity = new Vector3(0,gravity,0);
	 fallspeed = setfallSpeed;
	 thisTransform = transform;
	 character = GetComponent (typeof (CharacterController)) as CharacterController;
	 
	 // The first call comes after 5 s and then every 10 s. From a howFast of 0 it reaches 22 after
	 // 44 calls, 435 s in, and scoreTime then stops repeating.
	 InvokeRepeating( "scoreTime", 5, 10);
	}
	
	
	public void scoreTime()
	{
		howFast += 0.5f;
	
		if (howFast >= 22)
		CancelInvoke( "scoreTime" );
	}



	/// <summary>
	/// The argument becomes the floor for falling speed in Update, and jumps switch to the water
	/// jump speed.
	/// </summary>
	public virtual void  waterSpeed ( int waterSpeed ) {
	fallspeed= waterSpeed;
     waterjump = true;
    jumpSpeed = setwaterjumpSpeed;
	}
	
	public virtual void  fallSpeed () {
	fallspeed= setfallSpeed;
	waterjump = false;
    jumpSpeed = setjumpSpeed;
	// The broadcast also reaches this component's own makeJump, so leaving water launches the
	// player with the just-restored jumpSpeed.
	this.gameObject.BroadcastMessage( "makeJump" );
	}
	
	
	/// <summary>
	/// Needs a scene object named portSpawn1. The player arrives there and its z is kept in zpos.
	/// After 0.8 s a poof spawns, and the speech object shows for 1.5 s.
	/// </summary>
	public virtual IEnumerator portTo1(){
	
		GameObject portSpawn1 = GameObject.Find("portSpawn1");
		transform.position = portSpawn1.transform.position;
		warpSound.Play();
		zpos = (int)portSpawn1.transform.position.z;
		
		yield return new WaitForSeconds(0.8f);
		
		GameObject Poof = Instantiate(costumePoof, this.transform.position, Quaternion.identity) as GameObject;
		
		speech.renderer.enabled = true;
		
		yield return new WaitForSeconds(1.5f);
		
		speech.renderer.enabled = false;
		
	}
	
	public virtual IEnumerator portTo2(){
	
		GameObject portSpawn2 = GameObject.Find("portSpawn2");
		transform.position = portSpawn2.transform.position;
		warpSound.Play();
		
		yield return new WaitForSeconds(0.5f);
	
		GameObject Poof = Instantiate(costumePoof, this.transform.position, Quaternion.identity) as GameObject;
		
		zpos =0;
	}
	
	
	public virtual void  portTo3 ()
	{
	GameObject portSpawn3 = GameObject.Find("portSpawn3");
	transform.position = portSpawn3.transform.position;
	
	zpos =0;
	}
	
	
	public virtual void  portTo4 (){
	GameObject portSpawn4 = GameObject.Find("portSpawn4");
	transform.position = portSpawn4.transform.position;
	
	zpos =0;
	}
	
	

//==============================================
 public void Update() {
 
 //fuel ========
 if (character.velocity.y >= .5f) {  //flying has an upward velocity, so burn fuel
 
 if(fuel >= 0 || fuel >= 100)
	        fuel -= Time.deltaTime * burnRate;                   // Yup, lower it by the depletion rate
  
  } else if (character.velocity.y <= 0 && canrefuel == true) {   //filling fuel tank
  
  if(fuel <= 100)
       fuel = Mathf.Lerp(fuel,100, Time.deltaTime * refillRate);
  
  
 }
          
	        // cantBurn clears canboost at once, so only one lockout starts even though this check
	        // runs every frame.
	        if( fuel <= 5 && canboost)
	        StartCoroutine(  cantBurn()  );      
      
      
		movement = Vector3.right * moveH * howFast;
		// moveH is reset to 1 after being read, so a moveLeft call steers left for only the next
		// frame and must be repeated to keep going left.
		moveH = 1;
		
		
		if (character.isGrounded) {

		} else {
			// Airborne gravity counts double, and the fall is capped at fallspeed. With gravity
			// -20 and a 0.02 s frame, a jump of 16 loses 0.8 per frame and peaks after 20 frames.
			velocity.y += Physics.gravity.y * Time.deltaTime * 2;
			velocity.y = Mathf.Max(velocity.y, fallspeed);
		}

		// Apply force from falling and pushing
		movement += velocity;
		// Gravity is added again as a constant push only while resting on the ground, to hold the
		// controller there; then the whole sum is scaled by deltaTime once.
		if (character.isGrounded && velocity.y <= 0)
		movement += Physics.gravity;
		movement *= Time.deltaTime;
		
		// Move the controller
		character.Move (movement);
		
		// isGrounded here reflects the Move just made, so a jump velocity set while standing
		// survives once that move lifts the controller off the ground.
		if (character.isGrounded)
		velocity = Vector3.zero;

      
      
	  //apply fuel
	  
	    var fuelport = (fuel * (fuel / maxFuel));
	
		// The bar width is fuel squared over maxFuel. With fuel 100 and maxFuel 500000 it is 100 ×
		// 0.0002 = 0.02.
		var tempScale = fuelbar.transform.localScale;
		tempScale.x = fuelport;
		fuelbar.transform.localScale = tempScale;	
		
	}

	

	
	

	public virtual void  makeJump () {
		velocity.y = jumpSpeed; 
		}
		
		public virtual void  makeJumpBig () 
		{ 
		velocity.y = jumpSpeed * 1.2f;
		}
		
		public virtual void  stopJump () {
		velocity.y = jumpSpeed * 0.5f; 
		}
		
		public virtual void  endMusic ()
		{
		beatLevelSound.Play();
		}
		
		public virtual void   beatLevel ()
		{
		removeSpeed();
		
		}
		
		
	
	
	public virtual void   OnDeath ()
	{
	removeSpeed();
	}
	
	public virtual void   removeSpeed ()
	{
	// Stopping is not permanent: if scoreTime is still repeating, it raises howFast by 0.5 every
	// 10 s from zero.
	howFast = 0;
	}
	
	
	/// <summary>
	/// Hides the boosters and blocks both boosting and refuelling. Refuelling returns after 0.5 s,
	/// and boosters and boosting return after 1 s.
	/// </summary>
	public virtual IEnumerator cantBurn() {

		boosters.gameObject.SetActiveRecursively(false);
		canboost = false;
		canrefuel = false;


		yield return new WaitForSeconds(0.5f);
				canrefuel = true;

		yield return new WaitForSeconds(0.5f);
				boosters.gameObject.SetActiveRecursively(true);

			canboost = true;


		}
	
	

			public virtual void    jump ()
		{
		
		if(canboost == true)
		{
		if (thisTransform.position.y <= 80) {
			velocity.y = jumpSpeed;
			isJumping = true;

				}
		}
		
		}
				
				public virtual void    moveRight ()
		{

			moveH = 1;
			
		}

		

		
			public virtual void    moveLeft ()
		{
		moveH = -1;
			
		}
		
		///  Power ups!!!!!!!!!!!!
		
		public virtual void speed1 (){
		howFast = 8;
		
		}
		
				public virtual void speed2 (){
		howFast = 12;
		
		}
}

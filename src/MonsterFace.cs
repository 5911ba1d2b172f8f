/*
 * Drives an enemy's legacy animations and facing from its CharacterController's velocity. Start
 * sets clip wrap modes and layers. Update turns horizontal velocity into a yaw, adds a tilt when
 * the enemy is airborne in water, and picks one clip per frame. The attack coroutine raises a flag
 * for a tenth of a second, and Update turns that flag into an attack cross-fade.
 */
using UnityEngine;
using System.Collections;

/////////////////////////////////////
// MonsterFace script.
// This script is tied to Baddies
/////////////////////////////////////

[System.Serializable]
public class MonsterFace : MonoBehaviour {

public bool takeDamage;
public int hor;
public GameObject charMesh;
		public bool inwater;

///Since the animation component is Legacy, each animation clip needs to be set up the very basic way... this way they play cross fade and queue option
public Animation animationTarget;
      



public float maxForwardSpeed = 6;
public float maxBackwardSpeed = 3;
public float maxSidestepSpeed = 4;

public int facing = 0;  //1 right, 0 left

public CharacterController character;

private Transform thisTransform;
private bool jumping = false;
private int minUpwardSpeed = 2;




	
 public virtual void  Start ()
    {   

	    thisTransform = transform;
	 		
		
	        //animation stuff!
		 animationTarget.wrapMode = WrapMode.Loop; //default
		/// -+-+-
		 animationTarget["land"].wrapMode = WrapMode.Once;		
		 animationTarget["attack"].wrapMode = WrapMode.Once;
	
		
		
		//layers.. !! - +-+-
		 animationTarget["land"].layer = 2; 
		 // Land and attack sit on layer 2, so they play over the looping run and idle clips on the
		 // lower layer.
		 animationTarget["attack"].layer = 2; 

		 animationTarget["land"].speed = 2f;   //a bit racier!
		
    }





public bool attackanim;

public virtual IEnumerator attack () {
attackanim = true;
yield return new WaitForSeconds(0.1f);
attackanim = false;

}

public virtual void    waterSpeed (   int waterSpeed    ) {
inwater = true;
}

public virtual void    fallSpeed (   ) {
inwater = false;
}



 public virtual void  Update ()
    {	
	
	
	//new water form!
	
			if(inwater == true)  {
			if(!character.isGrounded)
				hor = 35;
				
				 else if(character.isGrounded)
				hor = 0;
			}    else
				hor =0;
	

			
		        // Horizontal speeds between -0.2 and 0.2 change neither yaw nor facing, so the
		        // enemy keeps its last direction when nearly still.
		        if (character.velocity.x >  0.2 )
		{
		
		
		transform.eulerAngles = new Vector3(hor,90,0);
		facing =0;
		}
		
		//turn right
		if (character.velocity.x <  -0.2 )
		{
		
		transform.eulerAngles = new Vector3(hor,270,0);
		facing =1;
		
		}
		
		Vector3 velocity = character.velocity;
		
		Vector3 idleSpeed = velocity;
		idleSpeed.y = 0;
		float movingSpeed = idleSpeed.magnitude;	
		
		
		float verticalVelocity =  Vector3.Dot( thisTransform.up, velocity );
		
		
		
		 // The chain is ordered. Airborne with vertical motion plays jump. A grounded frame after
		 // a jump plays land and skips run and idle for that frame. Otherwise any horizontal speed
		 // plays run, and a still enemy idles according to facing.
		 if ( !character.isGrounded && verticalVelocity != 0 ){
			jumping = true; 
			
			animationTarget.Play("jump");
			
				
			 }
			 
			else if( jumping ){
				if( character.isGrounded ){
					animationTarget.CrossFade("land");
					jumping = false;
					}		
				 }
			 
		else if( movingSpeed > 0 ){
					animationTarget.CrossFade("run");
									}
		 
		 
		else if (facing == 0 ){
					animationTarget.CrossFade("idle");
			
			}
		 else if (facing == 1 ){
					animationTarget.CrossFade("idleleft");
			
			}
		
		
		 if(attackanim == true)
		 animationTarget.CrossFade("attack");
	
  }




/// <summary>
/// Does nothing while takeDamage is false, so hits during the one-second window after a hit are
/// ignored. The alpha is 0.3 during that window and goes back to 1 afterwards.
/// </summary>
public virtual IEnumerator ApplyDamage () {
if(takeDamage){
	
	float changeAlpha = 0.3f;
		Color newColor = 	charMesh.transform.renderer.material.color;
		newColor.a = changeAlpha;
		charMesh.transform.renderer.material.color = newColor;
	takeDamage = false;
	yield return new WaitForSeconds(1);
			
			takeDamage = true;
			
					int changeAlpha2 = 1;
		Color newColor2 = 	charMesh.transform.renderer.material.color;
		newColor2.a = changeAlpha2;
		charMesh.transform.renderer.material.color = newColor2;
}
}
}

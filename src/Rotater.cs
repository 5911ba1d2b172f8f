using UnityEngine;

/////////////////////////////////////
/// Rotator script, for the laser and spinny things
/////////////////////////////////////

public class Rotater : MonoBehaviour
{
	public int rotateSpeed;
	
	public bool shot;
	
	public Rotater() {
		this.rotateSpeed = 1;
	}
	
	public virtual void  Update () {
		// Turns rotateSpeed degrees per second about local Z; an inspector value replaces the
		// default of 1.
		transform.Rotate(0,0, rotateSpeed*Time.deltaTime);
	}
}

/*
 * Ends a level: when the player enters the trigger it waits two seconds and sends the player a
 * beatLevel message, while endLevel hides the joystick, stops the character and its music, and
 * starts the score tally.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class beatLevel : MonoBehaviour
{
    public Animation animationTarget;
    public bool curtains;
    public GameObject endButton;
    public GameObject lightShow;
    public GameObject cam2;
    public GameObject letterbox;
    public GameObject controls;
    public GameObject padRight;
    public GameObject padLeft;

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player")) // if it's the player...
        {
            // Returning IEnumerator lets Unity run this trigger handler as a coroutine, so it can
            // pause here.
            yield return new WaitForSeconds(2);
            other.gameObject.SendMessage("beatLevel");
            
        }
    }
    
    // endLevel for most levels
    public virtual void endLevel()
    {
        GameObject bonus;
        controls =GameObject.Find("joyStick");
        cam2 = GameObject.Find("cam2");
        bonus = GameObject.Find("dude"); // get the bonus box
        controls.gameObject.SetActiveRecursively(false); // inactivate joystick gui
        // Both components come from the object named dude; removeSpeed and endMusic run before the
        // score coroutine is started.
        PlatformController stop = (PlatformController)bonus.GetComponent(typeof(PlatformController)); // stop the character moving
        scoreKeeper beatIt = (scoreKeeper)bonus.GetComponent(typeof(scoreKeeper));    
        stop.removeSpeed();
        stop.endMusic(); 
        StartCoroutine(beatIt.beatLevel()); // trigger coin counting, score calc
        
    }   
}

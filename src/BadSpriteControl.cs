/*
 * Gives an enemy a health count that thrown hits reduce; once health drops below one it spawns a
 * particle effect at its position and destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BadSpriteControl : MonoBehaviour
{
    public int health;
    public GameObject particlePoof;
    public AudioSource baddieHitSound;
    public GameObject target;

    /// <summary>
    /// Health starts at one, so any hit of damage one or more kills the enemy.
    /// </summary>
    public BadSpriteControl() { health = 1; }

    public virtual IEnumerator Start()
    {
        // Waits half a second before looking up the player object by name.
        yield return new WaitForSeconds(0.5f);
        target = GameObject.Find("dude");
    }

    public virtual void snowball(int damage) 
    {
        scoreKeeper dude; // temp holder for variable
            
            if (target != null)
                dude = (scoreKeeper)target.GetComponent(typeof(scoreKeeper));
            baddieHitSound.Play();
            health -= damage;
            if (health < 1)// if we're dead...
            {
                GameObject particleThing; // temp holder for particles
                particleThing = (GameObject)Instantiate(particlePoof, transform.position, Quaternion.identity);
                Destroy(gameObject);// kill enemy

            }
    }    
}

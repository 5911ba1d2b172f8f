/*
 * When a Player-tagged collider enters this trigger, it spawns a randomly chosen platform prefab
 * and places it 150 units further along x at height 50, keeping the trigger's z and rotation.
 */
using System;
using System.Collections;
[Serializable]
public class endlessLoader : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform[] platforms;
    public UnityEngine.GameObject Player;

    public virtual IEnumerator OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            // The integer form of Random.Range excludes its upper bound, so any index from 0 to
            // Length-1 can be picked, and platforms must hold at least one entry.
            UnityEngine.Transform platform = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.platforms[UnityEngine.Random.Range(0, this.platforms.Length)], this.transform.position, this.transform.rotation);
            float platformX = this.transform.position.x + 150;
            UnityEngine.Vector3 position = platform.position;
            position.x = platformX;
            platform.position = position;
            int platformY = 50;
            position = platform.position;
            position.y = platformY;
            platform.position = position;
            // The 15-second wait is the coroutine's last step, so nothing runs after it.
            yield return new UnityEngine.WaitForSeconds(15);
        }
    }

    public virtual void Main()
    {
    }
}

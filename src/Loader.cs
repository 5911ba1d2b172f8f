using System;
using UnityEngine;

[System.Serializable]
public class Loader : MonoBehaviour
{
    public Transform[] platforms;
    public GameObject Player;
    
    public virtual void OnTriggerEnter(Collider other)
    {
        Transform platformy; // keeps track of what platform we dropped
        if (other.gameObject.CompareTag("Player")) // check is player
        {
            // Range with int bounds excludes the max, so every entry of platforms can be picked
            // with equal chance.
            platformy = (Transform)Instantiate(platforms[UnityEngine.Random.Range(0, platforms.Length)], transform.position, transform.rotation);
            // drop platform
            Vector3 pos = platformy.position;
            // The new platform goes 220 units ahead of this trigger at fixed height 60; trigger at
            // x=100 gives x=320.
            pos.x = (transform.position.x + 220);
            platformy.position = pos;
            // put it in the next location
            pos = platformy.position;
            pos.y = 60;
            platformy.position = pos;
        }
    }    
}

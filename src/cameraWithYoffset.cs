/*
 * Moves the camera to track a target: x copies it every frame, z eases toward a zoom-out or
 * zoom-in depth depending on up, and y is damped toward it only while the target is between
 * heights 50 and 75. Public methods switch the target to objects found by name, such as the
 * player, numbered platforms, a key or the boss.
 */
using UnityEngine;
using System;

[System.Serializable]
public class cameraWithYoffset : MonoBehaviour
{
    public Transform target;
    public float followX; // x distance from character
    public GameObject followWhat;
    
    public CharacterController character;
    
    public int zoom;
    public int normal;
    public float smooth;
    private bool isZoomed;
    public float followY; // y distance from character
    public int heightOffset;
    private Transform thisTransform;
    private Vector2 velocity;

    public float smoothZoomIn;
    public float smoothZoomOut;
    public float zoomOut;
    public float zoomIn;
    public bool up;
    
    public cameraWithYoffset() { followX = 0.3f; zoom = 20; normal = 60; smooth = 5; followY = 0.1f; heightOffset = 1; smoothZoomIn = 1.1f; smoothZoomOut = 1.1f; zoomOut = 1.1f; zoomIn = 1.1f; }

    public virtual void Start()
    {
        // Caches the transform; Update relies on this having run first.
        thisTransform = transform;
       
    }
   
    public virtual void followPlatform1()
    {
        followWhat = GameObject.Find("followWhat1");
        target = followWhat.transform;

    }

    public virtual void followPlatform2()
    {
        followWhat = GameObject.Find("followWhat2");
        target = followWhat.transform;

    }

    public virtual void followPlatform3()
    {
        followWhat = GameObject.Find("followWhat3");
        target = followWhat.transform;

    }

    public virtual void followPlayer()
    {
        followWhat = GameObject.Find("dude");
        target = followWhat.transform;
    }

    public virtual void Update()
    {
        Vector3 pos = thisTransform.position;
        // Target must be set before the first Update, either in the inspector or by one of the
        // follow methods.
        pos.x = (target.position.x);
        thisTransform.position = pos;
        if (up)
        {
            pos = thisTransform.position;
            // Lerp by deltaTime times 1.1 closes that fraction of the remaining gap each frame,
            // about 1.8 percent at 60 frames per second.
            pos.z = Mathf.Lerp(thisTransform.position.z, zoomOut, Time.deltaTime * smoothZoomOut);
            thisTransform.position = pos;
        }
        else if (!up)
        {
            // Zooming back in pauses while the target is above height 70.
            if (!(target.position.y > 70))
            {
                pos = thisTransform.position;
                pos.z = Mathf.Lerp(thisTransform.position.z, zoomIn, Time.deltaTime * smoothZoomIn);
                thisTransform.position = pos;
            }
        }
        // Outside 50 to 75 the camera keeps its height; followY 0.1 is the damping time in
        // seconds.
        if (!(target.position.y > 75))
        {
            if (!(target.position.y < 50))
            {             
                // Damp vertical positon
                pos = thisTransform.position;
                pos.y = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, followY);
                thisTransform.position = pos;
            }
                
        }
       

    }

    public virtual void key()
    {
        followWhat = GameObject.Find("key-1");
        target = followWhat.transform;
        
    }

    public virtual void boss()
    {
    // follow the boss a bit
        followWhat = GameObject.Find("Boss");
        target = followWhat.transform;

    }

}

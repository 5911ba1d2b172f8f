/*
 * Lines up a row of transforms along X and slides them with a SwipeControl's smoothed value. Start
 * sets up a full-screen swipe control with one step per object, and Update places each object from
 * that value every frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Example3DObjects : MonoBehaviour
{
    public SwipeControl swipeCtrl;

    public Transform[] obj;

    public float minXPos;

    public float maxXPos;

    private float xDist;

    private float xDistFactor;

    private float swipeSmoothFactor;

    private float rememberYPos;

    public Example3DObjects()
    {
        obj = new Transform[0];
        maxXPos = 115;
        swipeSmoothFactor = 1f;
    }

    public virtual void Start()
    {
        xDist = maxXPos - minXPos;
        xDistFactor = 1f / xDist;
        if (!swipeCtrl)
        {
            swipeCtrl = (SwipeControl)gameObject.AddComponent(typeof(SwipeControl));
        }
        swipeCtrl.skipAutoSetup = true;
        swipeCtrl.clickEdgeToSwitch = false;
        swipeCtrl.SetMouseRect(new Rect((float)0, (float)0, (float)Screen.width, (float)Screen.height));
        // One swipe step per object after the first, so this needs at least two objects; the
        // divisions below use this value.
        swipeCtrl.maxValue = obj.Length - 1;
        // Starts on the last step.
        swipeCtrl.currentValue = swipeCtrl.maxValue;
        swipeCtrl.partWidth = (float)(Screen.width / swipeCtrl.maxValue);
        swipeCtrl.Setup();
        swipeSmoothFactor = 1f / swipeCtrl.maxValue;
        rememberYPos = obj[0].position.y;
    }


    public virtual void Update()
    {
        int i = 0;
        while (i < obj.Length)
        {
            // Example: minXPos 0, maxXPos 115, three objects give a spacing of 57.5, so a
            // smoothValue of 1 puts object 1 at minXPos.
            float xPos = minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist;
            Vector3 position = obj[i].position;
            position.x = xPos;
            obj[i].position = position;
            i++;
        }
    }

    public void Main()
    {
    }

}

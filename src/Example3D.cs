using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Example3D : MonoBehaviour
{
    public SwipeControl[] swipeCtrl;

    public Rect[] mouseRect;

    public int i;

    public Vector2 screenPos;

    public IEnumerator Start()
    {
        mouseRect = new Rect[swipeCtrl.Length];
        //first make all mouse Rects
        i = 0;
        while (i < swipeCtrl.Length)
        {
            screenPos = Camera.main.WorldToScreenPoint(swipeCtrl[i].transform.position);
            // GUI rects count y from the top of the screen, while WorldToScreenPoint counts it
            // from the bottom, so y is flipped. Width and height are filled in by the next loop.
            mouseRect[i] = new Rect((float)screenPos.x, (float)(Screen.height - screenPos.y), (float)0, (float)0);
            i++;
        }
        //now calculate height and width of each Rect
        i = 0;
        while (i < swipeCtrl.Length)
        {
            if (swipeCtrl.Length > i + 1)
            {
                // Each rect's height is the vertical gap to the next control's point. The last
                // control copies the previous height, and a lone control spans the whole screen.
                mouseRect[i].height = mouseRect[i + 1].y - mouseRect[i].y;
            }
            else if (i - 1 >= 0)
            {
                mouseRect[i].height = mouseRect[i - 1].height;
            }
            else
            {
                mouseRect[i].height = (float)Screen.height;
            }
            mouseRect[i].width = (float)Screen.width;
            i++;
        }
        //finally wait some frames before calling the SwipeControl-Setup() function to make sure everything is in the right position
        yield return new WaitForSeconds(0.5f);
        //if you like, you can move the Rect-positions here for fine adjustment ...
        i = 0;
        while (i < swipeCtrl.Length)
        {
            // insert manual adjustment here
            mouseRect[i].x = mouseRect[i].x - mouseRect[i].width * 0.5f;
            // The rect is shifted left by half its screen-wide width so it centres on the object.
            // With an 800-pixel screen, an object at x 300 gives -100, which is clamped to 1.
            if (!(mouseRect[i].x >= 0))
            {
                mouseRect[i].x = (float)1;
            }
            if (!(mouseRect[i].width <= Screen.width))
            {
                mouseRect[i].width = (float)(Screen.width - 2);
            }
            mouseRect[i].y = mouseRect[i].y - mouseRect[i].height * 0.5f;

            //... and then the other properties of the SwipeControls
            swipeCtrl[i].partWidth = (float)(Screen.width * 0.3f);
            swipeCtrl[i].maxValue = 10;
            // The mouse rect must be set before edge rects are derived from it and before Setup
            // runs.
            swipeCtrl[i].SetMouseRect(mouseRect[i]);
            swipeCtrl[i].CalculateEdgeRectsFromMouseRect();
            swipeCtrl[i].Setup();
            i++;
        }
    }


    public void OnGUI()
    {
        i = 0;
        while (i < swipeCtrl.Length)
        {
            // say it again: just example code, don't use expensive math in OnGUI! ;-)
            float v = swipeCtrl[i].smoothValue * 90;
            // eulerAngles returns a copy, so it is changed and written back. A smoothValue of 0 to
            // 10 turns the object 0 to 900 degrees.
            Vector3 angles = swipeCtrl[i].transform.eulerAngles;
            angles.y = v;
            swipeCtrl[i].transform.eulerAngles = angles;
            i++;
        }
    }

    public void Main()
    {
    }

}

// Stands in for the SwipeControl swipe input script: a small working replacement, written from its callers.
using UnityEngine;

/// <summary>
/// Turns mouse drags inside a screen rect into a value from 0 to maxValue: each partWidth pixels
/// dragged left raises it by one, right lowers it. smoothValue eases toward it every frame.
/// </summary>
public class SwipeControl : MonoBehaviour
{
    public bool skipAutoSetup;
    public bool clickEdgeToSwitch = true;
    public int maxValue;
    public int currentValue;
    public float partWidth;
    public float smoothValue;

    Rect mouseRect, leftEdgeRect, rightEdgeRect;
    bool dragging;
    float dragStartX;
    int dragStartValue;

    public void Start()
    {
        if (!skipAutoSetup) Setup();
    }

    /// <summary>The rect in GUI coordinates, y from the top of the screen.</summary>
    public void SetMouseRect(Rect rect) { mouseRect = rect; }

    /// <summary>The left and right tenth of the mouse rect step the value down and up on a click.</summary>
    public void CalculateEdgeRectsFromMouseRect()
    {
        float edge = mouseRect.width * 0.1f;
        leftEdgeRect = new Rect(mouseRect.x, mouseRect.y, edge, mouseRect.height);
        rightEdgeRect = new Rect(mouseRect.x + mouseRect.width - edge, mouseRect.y, edge, mouseRect.height);
    }

    public void Setup()
    {
        currentValue = Mathf.Clamp(currentValue, 0, maxValue);
        smoothValue = currentValue;
    }

    public void Update()
    {
        Vector2 point = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        if (Input.GetMouseButtonDown(0) && mouseRect.Contains(point))
        {
            if (clickEdgeToSwitch && leftEdgeRect.Contains(point)) currentValue = Mathf.Clamp(currentValue - 1, 0, maxValue);
            else if (clickEdgeToSwitch && rightEdgeRect.Contains(point)) currentValue = Mathf.Clamp(currentValue + 1, 0, maxValue);
            else
            {
                dragging = true;
                dragStartX = point.x;
                dragStartValue = currentValue;
            }
        }
        if (dragging && Input.GetMouseButton(0))
            currentValue = Mathf.Clamp(dragStartValue + (int)((dragStartX - point.x) / partWidth), 0, maxValue);
        if (Input.GetMouseButtonUp(0)) dragging = false;
        smoothValue = Mathf.Lerp(smoothValue, currentValue, Time.deltaTime * 5);
    }
}

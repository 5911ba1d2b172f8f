// Stands in for the iTweenEvent tween script: a small working replacement, written from its callers.
using System.Collections;
using UnityEngine;

/// <summary>A named tween on its object: Play eases the position, rotation or scale to a target over a time.</summary>
public class iTweenEvent : MonoBehaviour
{
    public enum TweenType { Move, Rotate, Scale }

    public string tweenName = string.Empty;
    public TweenType type;
    public Vector3 to;
    public float time = 1;

    public static iTweenEvent GetEvent(GameObject obj, string tweenName)
    {
        foreach (Component c in obj.components)
            if (c is iTweenEvent e && e.tweenName == tweenName) return e;
        return null;
    }

    public void Play() { StartCoroutine(Tween()); }

    IEnumerator Tween()
    {
        Vector3 from = Read();
        float t = 0;
        while (t < time)
        {
            yield return null;
            t += Time.deltaTime;
            Write(from + (to - from) * Mathf.Clamp(t / time, 0, 1));
        }
    }

    Vector3 Read()
    {
        if (type == TweenType.Move) return transform.position;
        return type == TweenType.Rotate ? transform.eulerAngles : transform.localScale;
    }

    void Write(Vector3 value)
    {
        if (type == TweenType.Move) transform.position = value;
        else if (type == TweenType.Rotate) transform.eulerAngles = value;
        else transform.localScale = value;
    }
}

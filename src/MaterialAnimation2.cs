/*
 * Scrolls the named texture sideways over time.
 */
using UnityEngine;

[System.Serializable]
public class MaterialAnimation2 : MonoBehaviour
{
    public float scrollSpeed;
    public bool u;
    public bool v;
    public string tex;

    public MaterialAnimation2() { scrollSpeed = 0.5f; tex = "_MainTex"; }

    public virtual void Update()
    {
        // Modulo 1 wraps the offset; at speed 0.5 it repeats every two seconds.
        float offset = Time.time * scrollSpeed % 1;
        renderer.material.SetTextureOffset(tex, new Vector2(offset, 0));
    }
}

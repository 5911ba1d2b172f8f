/*
 * Scrolls a material's named texture along its horizontal axis as time passes.
 */
using UnityEngine;

[System.Serializable]
public class UVScrollerAnimation : MonoBehaviour
{
    public float scrollSpeed;
    public bool u;
    public bool v;
    public string tex;

    public UVScrollerAnimation() { scrollSpeed = 0.5f; tex = "_MainTex"; }

    public virtual void Update()
    {
        // The offset wraps at 1, so speed 0.5 loops every two seconds.
        float offset = Time.time * scrollSpeed % 1;
        renderer.material.SetTextureOffset(tex, new Vector2(offset, 0));
    }
}

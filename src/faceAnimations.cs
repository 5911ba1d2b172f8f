/*
 * Plays facial expressions on a PackedSprite together with head clips on an Animation component.
 * Start sets looping or one-shot wrap modes per clip and begins the idle loop. blink and wink only
 * change the sprite. frown and oooh also blend in a shake or nod clip and play a sound.
 */
using System;
[Serializable]
public class faceAnimations : UnityEngine.MonoBehaviour
{
    public PackedSprite faceSprite;
    public UnityEngine.Animation animationTarget;
    public UnityEngine.AudioSource frownSound;
    public UnityEngine.AudioSource ooohSound;
    public virtual void Start()
    {
        this.animationTarget.wrapMode = UnityEngine.WrapMode.Loop;
        // These per-clip modes override the component-wide Loop set just above, so land, nodhead
        // and shakehead play once.
        this.animationTarget["land"].wrapMode = UnityEngine.WrapMode.Once;
        this.animationTarget["nodhead"].wrapMode = UnityEngine.WrapMode.Once;
        this.animationTarget["idle"].wrapMode = UnityEngine.WrapMode.Loop;
        this.animationTarget["shakehead"].wrapMode = UnityEngine.WrapMode.Once;
        this.animationTarget["sleepstand"].wrapMode = UnityEngine.WrapMode.Loop;
        this.animationTarget.Play("idle");
    }

    public virtual void blink()
    {
        this.faceSprite.DoAnim("blink");
    }

    public virtual void wink()
    {
        this.faceSprite.DoAnim("wink");
    }

    /// <summary>
    /// As an iterator, frown does nothing when called directly. When run as a coroutine, the sprite
    /// and shakehead start at once and frownSound plays 3 seconds later.
    /// </summary>
    public virtual System.Collections.IEnumerator frown()
    {
        this.faceSprite.DoAnim("frown");
        this.animationTarget.Blend("shakehead");
        yield return new UnityEngine.WaitForSeconds(3);
        this.frownSound.Play();
    }

    public virtual void oooh()
    {
        this.faceSprite.DoAnim("oooh");
        this.animationTarget.Blend("nodhead");
        this.ooohSound.Play();
    }

    public virtual void Main()
    {
    }
}

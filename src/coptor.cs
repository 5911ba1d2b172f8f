/*
 * Controls a flier moved by a CharacterController. Each frame, Update tilts the body around z from
 * its velocity, turns thrust particles on while rising, and reports rising to the camera script
 * through its up flag. The sword and throw attacks spawn projectile prefabs from coroutines that
 * keep slicing or throwing true for a short time. Start must run before Update, since Update
 * rotates through the transform cached there.
 */
using System;
using System.Collections;
[Serializable]
public class coptor : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject ef;
    public UnityEngine.CharacterController character;
    public PackedSprite sprite1;
    public UnityEngine.Rigidbody projectile;
    public UnityEngine.Rigidbody projectile2;
    public UnityEngine.GameObject attackPoof;
    public int blastSpeed;
    public bool keyboardEnabled;
    public bool shocked;
    public bool slicing;
    public bool throwing;
    public int attack;
    public int angle;
    public UnityEngine.GameObject thrust;
    public cameraWithYoffset camScript;
    public UnityEngine.GameObject fuelbar;
    public float fuel;
    public int maxFuel;
    public float burnRate;
    public float refillRate;
    public float ZoomThresh;
    UnityEngine.Transform thisTransform;
    public coptor()
    {
        this.blastSpeed = 5;
        this.throwing = false;
        this.attack = 1;
        this.angle = 35;
        this.fuel = 100f;
        this.maxFuel = 500000;
        this.burnRate = 1f;
        this.refillRate = 1f;
        this.ZoomThresh = 1f;
    }

    public virtual void Start()
    {
        this.thisTransform = this.transform;
        // On iPhone builds keyboard input is switched off; elsewhere keyboardEnabled keeps its
        // inspector value.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer) this.keyboardEnabled = false;
    }

    public virtual void ApplyDamage()
    {
    }

    public virtual void atkSword()
    {
        this.slicing = true;
        this.StartCoroutine(this.slash());
    }

    public virtual void atkThrow()
    {
        this.StartCoroutine(this.ninStar());
    }

    public virtual void Update()
    {
        // If grounded, moving right faster than 0.2 units per second and not shocked, the rotation
        // snaps straight to zero.
        if (this.character.isGrounded)
            if (!(this.character.velocity.x <= 0.2f) && !this.shocked)
                ((UnityEngine.Component)this).transform.eulerAngles = new UnityEngine.Vector3(0, 0, 0);

        if (this.character.isGrounded)
            if (!(this.character.velocity.x >= -0.2f) && !this.shocked)
            {
            }

        // If rising at or above ZoomThresh (default 1) and not shocked, the camera is told up,
        // thrust emits and z eases toward angle (default 35).
        if (!(this.character.velocity.y < this.ZoomThresh) && !this.shocked)
        {
            this.camScript.up = true;
            this.thrust.particleEmitter.emit = true;
            // Lerp by deltaTime*5 closes part of the gap each frame: at 60 fps the factor is about
            // 0.083, so z moves roughly 8% of the remaining way.
            var upZ = UnityEngine.Mathf.Lerp(this.thisTransform.eulerAngles.z, (float)this.angle, UnityEngine.Time.deltaTime * 5);
            UnityEngine.Vector3 upAngles = this.thisTransform.eulerAngles;
            upAngles.z = upZ;
            this.thisTransform.eulerAngles = upAngles;
        }
        else
        {
            // resting needs both velocity components exactly zero and no shock, so a shocked
            // character never counts as resting.
            bool resting = this.character.velocity.x == 0 && this.character.velocity.y == 0 && !this.shocked;
            // If not resting and not above ZoomThresh, the camera up flag is cleared, z eases to 0
            // and thrust stops. A fully still, unshocked character keeps its current tilt and
            // emitter state.
            if (!resting && !(this.character.velocity.y > this.ZoomThresh))
            {
                this.camScript.up = false;
                var flatZ = UnityEngine.Mathf.Lerp(this.thisTransform.eulerAngles.z, 0, UnityEngine.Time.deltaTime * 5);
                UnityEngine.Vector3 flatAngles = this.thisTransform.eulerAngles;
                flatAngles.z = flatZ;
                this.thisTransform.eulerAngles = flatAngles;
                this.thrust.particleEmitter.emit = false;
            }
        }

        // This runs every frame after the branches above and eases z toward 5 in the same frame,
        // so it pulls against their 35 and 0 targets.
        var tiltZ = UnityEngine.Mathf.Lerp(this.thisTransform.eulerAngles.z, 5, UnityEngine.Time.deltaTime * 5);
        UnityEngine.Vector3 tiltAngles = this.thisTransform.eulerAngles;
        tiltAngles.z = tiltZ;
        this.thisTransform.eulerAngles = tiltAngles;
    }

    public virtual IEnumerator slash()
    {
        this.slicing = true;
        UnityEngine.Rigidbody clone = null;
        clone = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.projectile, this.transform.position, this.transform.rotation);
        // slicing stays true for 0.3 seconds after the projectile spawns at this object's position
        // and rotation.
        yield return new UnityEngine.WaitForSeconds(0.3f);
        this.slicing = false;
    }

    public virtual IEnumerator ninStar()
    {
        // While throwing is true, further calls do nothing, which limits throws to one per 0.4
        // seconds.
        if (!this.throwing)
        {
            this.throwing = true;
            UnityEngine.Rigidbody clone = null;
            clone = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.projectile2, this.transform.position, this.transform.rotation);
            yield return new UnityEngine.WaitForSeconds(0.4f);
            this.throwing = false;
        }
    }

    public virtual void atk1()
    {
        this.attack = 1;
    }

    public virtual void atk2()
    {
        this.attack = 2;
    }

    public virtual void Main()
    {
    }
}

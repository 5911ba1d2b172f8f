// Stands in for the Unity engine's components and attributes: only the members the scripts use, with no rendering, sound or physics engine behind them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Color color = new Color(1, 1, 1, 1);

        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }

        public Vector2 GetTextureOffset(string propertyName) { return offsets.TryGetValue(propertyName, out Vector2 v) ? v : Vector2.zero; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// isPlaying stays true here until Stop is called, while Unity's turns false by itself once
        /// the clip has finished.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }

    public enum WrapMode { Default, Once, Loop }

    public class AnimationClip : Object
    {
    }

    public class AnimationState
    {
        public WrapMode wrapMode;
        public int layer;
        public float speed = 1;
    }

    /// <summary>Keeps its clips' states and which clips are playing; nothing is animated.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        readonly HashSet<string> playing = new HashSet<string>();

        public WrapMode wrapMode;

        public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : null; } }

        public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { wrapMode = wrapMode }; }

        /// <summary>
        /// Play here clears every playing clip whatever its layer, while Unity's default Play stops
        /// only the clips in the same layer.
        /// </summary>
        public bool Play(string animation)
        {
            playing.Clear();
            playing.Add(animation);
            return true;
        }

        /// <summary>
        /// CrossFade switches at once here, while Unity fades the clip in and the others out over a
        /// default 0.3 seconds.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }

        public void Blend(string animation) { playing.Add(animation); }

        public bool IsPlaying(string name) { return playing.Contains(name); }
    }

    public class Collider : Component
    {
    }

    /// <summary>Moves its transform, never below the ground plane y = 0.</summary>
    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }

        public void Move(Vector3 motion)
        {
            Vector3 from = transform.position;
            Vector3 to = from + motion;
            isGrounded = to.y <= 0;
            if (isGrounded) to.y = 0;
            transform.position = to;
            velocity = Time.deltaTime > 0 ? (to - from) / Time.deltaTime : Vector3.zero;
        }
    }

    public class Rigidbody : Component
    {
    }

    /// <summary>Maps one world unit to one pixel, with the camera's x and y at the centre of the screen.</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject o in Engine.objects)
                    if (o.active && o.CompareTag("MainCamera") && o.GetComponent(typeof(Camera))) return (Camera)o.GetComponent(typeof(Camera));
                return null;
            }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position - transform.position + new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}

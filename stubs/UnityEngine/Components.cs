// Stand-in for the Unity engine: colliders, renderers, materials, sound, animation, lights and
// the UI image. A component that a script only tells to do something keeps what it was told.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }
    public class SphereCollider : Collider { }
    public class MeshCollider : Collider { }

    /// <summary>What a touched object is told: the object that touched it.</summary>
    public class Collision
    {
        internal Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class Renderer : Component
    {
        /// <summary>This renderer's own material.</summary>
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly HashSet<string> keywords = new HashSet<string>();
        public Texture mainTexture;

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float value) ? value : 0f;
        public void EnableKeyword(string keyword) => keywords.Add(keyword);
        public void DisableKeyword(string keyword) => keywords.Remove(keyword);
        public bool IsKeywordEnabled(string keyword) => keywords.Contains(keyword);
    }

    public class Texture : Object { }
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        /// <summary>
        /// Records the clip rather than playing sound as Unity does.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();

        /// <summary>
        /// Only appends the name, which nothing resets or consumes, unlike a Unity animator
        /// trigger.
        /// </summary>
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();

        public void Play(string name) => playing = name;
        public bool IsPlaying(string name) => playing == name;
    }

    public class Light : Behaviour
    {
        public Color color;
        public float intensity = 1f;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        /// <summary>
        /// Starts as transparent black here, whereas Unity's UI image starts white.
        /// </summary>
        public Color color;
    }
}

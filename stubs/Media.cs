// Stand-in for Unity's textures, sound, animation, renderers, particles, lights and cameras: not
// Unity. Nothing is drawn or heard: these record what the scripts ask (the clip playing, that a
// sound played, a material's colour and texture offset) so that the host and tests can read it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width = 64, height = 64;
    }

    // Blank placeholder art: a name and a size, no pixels.
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public int timesPlayed;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// In this stub isPlaying stays true until Stop, even with no clip set, while in Unity it
        /// turns false when a clip that does not loop ends.
        /// </summary>
        public void Play() { isPlaying = true; timesPlayed++; }
        public void Stop() { isPlaying = false; }
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public enum WrapMode { Default, Once, Loop, PingPong, ClampForever }

    public enum QueueMode { CompleteOthers, PlayNow }

    public class AnimationClip : Object
    {
        public float length;
        public AnimationClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public int layer;
        public float speed = 1, time, weight;
        public WrapMode wrapMode;
        public bool enabled;
        public float length { get { return clip.length; } }
        /// <summary>
        /// This stub's body is empty, so no mixing transform is recorded, unlike Unity.
        /// </summary>
        public void AddMixingTransform(Transform mix) { }
    }

    // Records the clip asked for last (playing) and the clips queued after it; moves nothing.
    public sealed class Animation : Behaviour, IEnumerable
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationClip clip;
        public WrapMode wrapMode;
        public string playing;
        public List<string> queued = new List<string>();

        public void AddClip(AnimationClip newClip, string newName)
        {
            states[newName] = new AnimationState { name = newName, clip = newClip };
            if (clip == null) clip = newClip;
        }

        public AnimationState this[string name]
        {
            get { AnimationState s; return states.TryGetValue(name, out s) ? s : null; }
        }

        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(string name)
        {
            if (!states.ContainsKey(name)) return false;
            playing = name;
            queued.Clear();
            return true;
        }
        /// <summary>
        /// The CrossFade and CrossFadeQueued overloads ignore fadeLength and mode and switch at
        /// once, while Unity blends over fadeLength.
        /// </summary>
        public void CrossFade(string name) { Play(name); }
        public void CrossFade(string name, float fadeLength) { Play(name); }
        public void CrossFadeQueued(string name) { Queue(name); }
        public void CrossFadeQueued(string name, float fadeLength) { Queue(name); }
        public void CrossFadeQueued(string name, float fadeLength, QueueMode mode) { Queue(name); }
        public void PlayQueued(string name) { Queue(name); }
        void Queue(string name) { if (states.ContainsKey(name)) queued.Add(name); }
        public void Stop() { playing = null; queued.Clear(); }
        public void Stop(string name) { if (playing == name) playing = null; }
        /// <summary>
        /// playing never moves on to the queued clips or clears when a clip ends, so isPlaying
        /// stays true until Stop, unlike Unity.
        /// </summary>
        public bool isPlaying { get { return playing != null; } }
        public IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }

        internal override void OnCloned()
        {
            Dictionary<string, AnimationState> copy = new Dictionary<string, AnimationState>();
            foreach (KeyValuePair<string, AnimationState> s in states) copy[s.Key] = new AnimationState { name = s.Key, clip = s.Value.clip, layer = s.Value.layer, speed = s.Value.speed, wrapMode = s.Value.wrapMode };
            states = copy;
            queued = new List<string>(queued);
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }
        internal Material Copy() { Material m = new Material { name = name, color = color, mainTexture = mainTexture }; foreach (var o in offsets) m.offsets[o.Key] = o.Value; return m; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };
        /// <summary>
        /// Reading material here returns the entry in materials itself, while Unity's getter first
        /// makes a copy for this renderer so that changes do not reach other renderers.
        /// </summary>
        public Material material { get { return materials[0]; } set { materials[0] = value; } }

        internal override void OnCloned() { materials = Array.ConvertAll(materials, m => m.Copy()); }
    }

    public class ParticleEmitter : Component
    {
        public bool enabled = true;
        public bool emit = true;
    }

    public sealed class Light : Behaviour { }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                    if (go.camera != null && go.camera.enabled) return go.camera;
                return null;
            }
        }

        // A perspective projection with the camera's field of view and the screen's aspect.
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * local.z, w = h * Screen.width / Screen.height;
            return new Vector3(0.5f + local.x / (2 * w), 0.5f + local.y / (2 * h), local.z);
        }
    }
}

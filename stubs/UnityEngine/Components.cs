// Stand-in for Unity's built-in components (Camera, Canvas, CanvasGroup, AudioSource, Animator, renderers, Light, ParticleSystem, Rigidbody): state only, plus the camera projection.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // A perspective camera; screen space is pixels from the bottom-left, Screen.width x Screen.height.
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;
        public RenderTexture targetTexture { get; set; }

        // The first enabled camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.AllObjects())
                {
                    if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    var cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled) return cam;
                }
                return null;
            }
        }

        /// <summary>
        /// In this stub Render does nothing, while Unity draws the camera's view into its target
        /// texture or onto the screen when it is called.
        /// </summary>
        public void Render() { }

        float TanHalfFov => (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        static float Aspect => Screen.height == 0 ? 1 : (float)Screen.width / Screen.height;

        // (x, y) in pixels, z the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            if (Math.Abs(v.z) < 1e-6f) v.z = 1e-6f;
            float nx = v.x / (v.z * TanHalfFov * Aspect), ny = v.y / (v.z * TanHalfFov);
            return new Vector3((nx + 1) * 0.5f * Screen.width, (ny + 1) * 0.5f * Screen.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 local = ViewDirection(position) * position.z;
            return transform.position + transform.rotation * local;
        }

        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(transform.position, transform.rotation * ViewDirection(position));

        // Camera-space direction through a screen point, scaled to depth 1.
        Vector3 ViewDirection(Vector3 screen)
        {
            float nx = screen.x / Screen.width * 2 - 1, ny = screen.y / Screen.height * 2 - 1;
            return new Vector3(nx * TanHalfFov * Aspect, ny * TanHalfFov, 1);
        }

        // Height of the view at a distance, in world units (used to fit a camera canvas).
        internal float ViewHeightAt(float distance) => 2 * distance * TanHalfFov;
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1,
        WorldSpace = 2,
    }

    // A root canvas covers the screen: in overlay mode its world units are screen pixels,
    // in camera mode it sits planeDistance in front of worldCamera, sized to fill the view.
    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; } = RenderMode.ScreenSpaceOverlay;
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100;

        void Awake() => FitScreen();

        void LateUpdate() => FitScreen();

        void FitScreen()
        {
            if (transform.parent != null || renderMode == RenderMode.WorldSpace) return;
            var rt = (RectTransform)transform;
            rt.anchorMin = rt.anchorMax = Vector2.zero;
            rt.sizeDelta = new Vector2(Screen.width, Screen.height);
            if (renderMode == RenderMode.ScreenSpaceCamera && worldCamera != null)
            {
                Transform cam = worldCamera.transform;
                float scale = worldCamera.ViewHeightAt(planeDistance) / Math.Max(1, Screen.height);
                rt.localPosition = cam.position + cam.forward * planeDistance;
                rt.localRotation = cam.rotation;
                rt.localScale = new Vector3(scale, scale, scale);
            }
            else
            {
                rt.localPosition = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0);
                rt.localRotation = Quaternion.identity;
                rt.localScale = Vector3.one;
            }
        }
    }

    public class CanvasGroup : Behaviour
    {
        public bool blocksRaycasts { get; set; } = true;
    }

    // Holds the playing state; a clip plays for its length (0 for the blank clips), or until stopped when looping.
    public class AudioSource : Behaviour
    {
        bool playing;
        float startedAt;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool loop { get; set; }

        public bool isPlaying => playing && (loop || Time.time - startedAt < (clip == null ? 0 : clip.length));

        public void Play()
        {
            playing = true;
            startedAt = Time.time;
        }

        public void PlayDelayed(float delay)
        {
            playing = true;
            startedAt = Time.time + delay;
        }

        /// <summary>
        /// In this stub PlayOneShot plays nothing and leaves isPlaying unchanged, while Unity plays
        /// the clip once on top of whatever the source is already playing.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }

        public void Pause() => playing = false;

        /// <summary>
        /// startedAt is not moved forward by the time spent paused, so after UnPause isPlaying can
        /// report a non-looping clip as finished; Unity resumes playback from the point where it
        /// was paused.
        /// </summary>
        public void UnPause() => playing = true;

        public void Stop() => playing = false;

        /// <summary>
        /// In this stub neither overload does anything, while Unity creates a temporary object with
        /// an AudioSource at the position, plays the clip on it and then destroys it.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;

        public bool IsName(string name) => stateName == name || (stateName != null && stateName.EndsWith("." + name));
    }

    // Keeps the current state name, triggers and bools; no clips run.
    public class Animator : Behaviour
    {
        string state;
        readonly HashSet<string> triggers = new HashSet<string>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void Play(string stateName) => state = stateName;

        /// <summary>
        /// In this stub triggers are only stored and never cause a transition, while Unity's
        /// animator uses a set trigger to move to the matching state and then clears it.
        /// </summary>
        public void SetTrigger(string name) => triggers.Add(name);

        public void ResetTrigger(string name) => triggers.Remove(name);

        public void SetBool(string name, bool value) => bools[name] = value;

        /// <summary>
        /// layerIndex is ignored, so every layer reports the single state last set by Play, while
        /// Unity keeps a separate current state for each layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { stateName = state };
    }

    public class Renderer : Component
    {
        Material[] m_materials;

        public int sortingOrder { get; set; }

        public Material material
        {
            get { return materials[0]; }
            set { m_materials = new[] { value }; }
        }

        public Material[] materials
        {
            // With nothing assigned, this stub creates one blank Material named after the renderer
            // and hands back its own stored array, while Unity's getter returns instanced copies
            // of the renderer's shared materials.
            get { return m_materials ??= new[] { new Material { name = name } }; }
            set { m_materials = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class LineRenderer : Renderer
    {
        readonly Dictionary<int, Vector3> positions = new Dictionary<int, Vector3>();
        Color startColor, endColor;

        public void SetColors(Color start, Color end)
        {
            startColor = start;
            endColor = end;
        }

        public void SetPosition(int index, Vector3 position) => positions[index] = position;
    }

    public class Light : Behaviour
    {
        public float range { get; set; } = 10;
    }

    public class ParticleSystem : Component
    {
        float m_startSize = 1;

        public MainModule main => new MainModule(this);

        public struct MainModule
        {
            readonly ParticleSystem owner;

            internal MainModule(ParticleSystem owner) { this.owner = owner; }

            public MinMaxCurve startSize
            {
                get { return new MinMaxCurve(owner.m_startSize); }
                set { owner.m_startSize = value.constant; }
            }
        }

        public struct MinMaxCurve
        {
            internal float constant;

            internal MinMaxCurve(float constant) { this.constant = constant; }

            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }
    }

    public class Rigidbody : Component
    {
    }
}

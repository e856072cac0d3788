// Stand-in for the game engine's animation, audio, rendering and immediate-mode GUI (nothing is drawn or heard; it is recorded).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length = 1;
        public WrapMode wrapMode = WrapMode.Loop;
    }

    public class AnimationState
    {
        public string name;
        public float speed = 1;
        public float length;
        public float time;
        public WrapMode wrapMode;
        internal bool playing;
    }

    /// <summary>Plays the clips a scene added by name; one that does not loop ends after its
    /// length divided by its speed.</summary>
    public class Animation : Behaviour, Engine.ITick
    {
        readonly List<AnimationState> states = new List<AnimationState>();

        public void AddClip(AnimationClip clip, string newName)
        {
            states.Add(new AnimationState { name = newName, length = clip.length, wrapMode = clip.wrapMode });
        }

        public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }

        /// <summary>Stops the others; a clip already playing goes on without restarting.</summary>
        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState other in states)
            {
                other.playing &= other == state;
            }
            if (!state.playing)
            {
                state.playing = true;
                state.time = 0;
            }
            return true;
        }

        /// <summary>
        /// The fade length is ignored and this is just Play, so the other clips stop at once,
        /// unlike Unity, which fades them out over fadeLength seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) { Play(animation); }

        public void Stop() { states.ForEach(s => s.playing = false); }

        public void Stop(string name)
        {
            AnimationState state = this[name];
            if (state != null)
            {
                state.playing = false;
            }
        }

        public bool IsPlaying(string name)
        {
            AnimationState state = this[name];
            return state != null && state.playing;
        }

        /// <summary>The clip playing now, or null.</summary>
        public string Current()
        {
            AnimationState state = states.FirstOrDefault(s => s.playing);
            return state == null ? null : state.name;
        }

        void Engine.ITick.Tick(float deltaTime)
        {
            foreach (AnimationState s in states.Where(s => s.playing))
            {
                s.time += deltaTime * s.speed;
                if (s.wrapMode != WrapMode.Loop && s.time >= s.length)
                {
                    s.playing = false;
                }
            }
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public float speed = 1;

        public void SetBool(string name, bool value) { bools[name] = value; }

        public bool GetBool(string name)
        {
            bool value;
            return bools.TryGetValue(name, out value) && value;
        }
    }

    public class AudioClip : Object { }

    /// <summary>Remembers what it played and prints nothing.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play() { played.Add(clip); }

        public void PlayOneShot(AudioClip clip) { played.Add(clip); }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class GUIStyle { }

    /// <summary>A legacy GUI picture; HitTest tests its screen rectangle.</summary>
    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera);
    }

    public class GUILayoutOption { }

    /// <summary>What OnGUI draws is recorded for the host; a button returns true in the frame the
    /// host presses its text.</summary>
    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;

        public static void Label(Rect position, string text) { Engine.GuiDrawn.Add("[label] " + text); }

        /// <summary>
        /// The style is dropped and only the text is recorded, unlike Unity, which draws the label
        /// in that style.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }

        public static bool Button(Rect position, string text)
        {
            Engine.GuiDrawn.Add("[button] " + text);
            if (Engine.guiPress == text && !Engine.guiPressed)
            {
                Engine.guiPressed = true;
                return true;
            }
            return false;
        }
    }

    public static class GUILayout
    {
        public static void Label(Texture image, params GUILayoutOption[] options) { Engine.GuiDrawn.Add("[image] " + (image ? image.name : "(none)")); }

        public static void Label(string text, params GUILayoutOption[] options) { GUI.Label(new Rect(), text); }

        public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Button(new Rect(), text); }

        /// <summary>
        /// Adds no space, unlike Unity, which leaves a gap of that many pixels in the layout.
        /// </summary>
        public static void Space(float pixels) { }

        /// <summary>
        /// The width is ignored and the option returned carries nothing, unlike Unity, where it
        /// fixes the element's width; Height below does the same.
        /// </summary>
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }

        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
    }
}

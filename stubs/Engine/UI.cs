// Stand-in for the game engine's UI (Text, Image, Button), its events and the namespaces the scripts import.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The scripts import this namespace but load scenes through Application.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    /// <summary>CrossFadeAlpha moves the colour's alpha to its target over the duration.</summary>
    public class Graphic : UIBehaviour, Engine.ITick
    {
        float fadeFrom, fadeTo, fadeTime, fadeDuration;

        public Color color = Color.white;

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            fadeFrom = color.a;
            fadeTo = alpha;
            fadeTime = 0;
            fadeDuration = duration;
            if (duration <= 0)
            {
                color.a = alpha;
            }
        }

        void Engine.ITick.Tick(float deltaTime)
        {
            if (fadeTime < fadeDuration)
            {
                fadeTime += deltaTime;
                color.a = Mathf.Lerp(fadeFrom, fadeTo, fadeTime / fadeDuration);
            }
        }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic { }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
    }

    /// <summary>onClick runs the handlers a scene wired to it.</summary>
    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEngine.Events.UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}

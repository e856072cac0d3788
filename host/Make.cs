/*
 * Builds game objects and UI for the scene code: every creator goes through Place, so parenting
 * and starting active state are set one way, and At and Scaled return the object so calls chain,
 * while Label, Clips and Box return the component they added.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Helpers for building a scene in code: objects, UI, buttons wired to handlers, clips.
/// </summary>
public static class Make
{
    public static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        return Place(new GameObject(name), parent, active);
    }

    /// <summary>A UI object, with a RectTransform.</summary>
    public static GameObject Ui(string name, GameObject parent, bool active = true)
    {
        return Place(new GameObject(name, typeof(RectTransform)), parent, active);
    }

    /// <summary>
    /// SetParent keeps the world position by default, so the local position and rotation are reset
    /// to put the child at its parent's origin; scale is left as created.
    /// </summary>
    static GameObject Place(GameObject go, GameObject parent, bool active)
    {
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
        }
        go.SetActive(active);
        return go;
    }

    public static Text Label(string name, GameObject parent, string text = "")
    {
        Text label = Ui(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    public static GameObject Btn(string name, GameObject parent, UnityAction onClick, bool interactable = true)
    {
        GameObject go = Ui(name, parent);
        Button button = go.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        button.interactable = interactable;
        return go;
    }

    public static GameObject At(this GameObject go, float x, float y, float z = 0)
    {
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// z defaults to 1; a zero x or y is what the shell counts as hidden.
    /// </summary>
    public static GameObject Scaled(this GameObject go, float x, float y, float z = 1)
    {
        go.transform.localScale = new Vector3(x, y, z);
        return go;
    }

    /// <summary>Adds clips by name: looping, or, for "name:length", played once for that long.</summary>
    public static Animation Clips(this GameObject go, params string[] clips)
    {
        Animation animation = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
        foreach (string clip in clips)
        {
            // "Jump Low:1" splits into a name and a length of 1, played once; "run" has no colon,
            // so it loops with length 1. The length parses in the invariant culture, so "0.5"
            // reads the same on any locale, and text that isn't a number throws.
            string[] parts = clip.Split(':');
            bool once = parts.Length > 1;
            animation.AddClip(new AnimationClip { length = once ? float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture) : 1, wrapMode = once ? WrapMode.Once : WrapMode.Loop }, parts[0]);
        }
        return animation;
    }

    public static BoxCollider Box(this GameObject go, float x, float y, float z, bool trigger = false)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(x, y, z);
        box.isTrigger = trigger;
        return box;
    }
}

/*
 * Turns typed lines into engine input: the constructor resets the engine, points its log and
 * preferences at this shell and registers the scenes, Start loads the first scene, and each Do
 * call handles one line. Every command that changes input runs at least one Engine.Frame
 * afterwards, so scripts meet the input on a frame. Click and Show both judge visibility with
 * Mark.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's side of the host: typed commands become frames and input. The engine's log goes
/// to the output as it happens.
/// </summary>
public class Shell
{
    public const string Help = "commands: wait S | click NAME | press TEXT | hold | release | swipe up|down|left|right | key NAME | show [NAME] | prefs | quit";

    readonly TextWriter output;

    /// <summary>
    /// Engine.Reset runs first so the output, preferences file and scene list set after it belong
    /// to a fresh engine.
    /// </summary>
    public Shell(TextWriter output, string prefsFile = null)
    {
        this.output = output;
        Engine.Reset();
        Engine.Output = output;
        Engine.PrefsFile = prefsFile;
        Scenes.Register();
    }

    /// <summary>Loads the first scene and runs its first frame.</summary>
    public void Start()
    {
        Engine.Start();
        Engine.Frame();
    }

    /// <summary>
    /// Blank lines return before anything is echoed; only the first two words count, so click Round
    /// 1 passes just Round, while click "Round 1" passes the whole name.
    /// </summary>
    public void Do(string line)
    {
        List<string> words = Split(line);
        if (words.Count == 0)
        {
            return;
        }
        string argument = words.Count > 1 ? words[1] : null;
        output.WriteLine("> " + line.Trim());
        float seconds;
        KeyCode key;
        switch (words[0])
        {
            case "wait":
                if (argument == null || !float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                {
                    output.WriteLine("wait takes seconds, e.g. wait 2");
                    break;
                }
                Engine.Run(seconds);
                break;
            case "click":
                Click(argument);
                break;
            case "press":
                if (!Engine.PressGui(argument))
                {
                    output.WriteLine("no OnGUI button \"" + argument + "\" was drawn");
                }
                break;
            case "hold":
                Engine.FingerDown(new Vector2(512, 384));
                Engine.Frame();
                break;
            case "release":
                Engine.FingerUp();
                Engine.Frame();
                break;
            case "swipe":
                Swipe(argument);
                break;
            case "key":
                // Enum.TryParse here is case sensitive: Escape parses, escape does not.
                if (argument == null || !Enum.TryParse(argument, out key))
                {
                    output.WriteLine("key takes a key name, e.g. key Escape");
                    break;
                }
                // Down and up each get their own frame, so a script sees the key pressed in one
                // frame and released in the next.
                Engine.KeyDown(key);
                Engine.Frame();
                Engine.KeyUp(key);
                Engine.Frame();
                break;
            case "show":
                Show(argument);
                break;
            case "prefs":
                foreach (string pref in PlayerPrefs.All())
                {
                    output.WriteLine(pref);
                }
                break;
            default:
                output.WriteLine(Help);
                break;
        }
    }

    /// <summary>
    /// Quotes toggle a mode in which spaces stay in the word, and a quote alone starts a word, so
    /// "" gives an empty argument. The appended space flushes the last word; with an unclosed quote
    /// that space joins the word instead, so the word is dropped: click "Round 1 yields only click.
    /// </summary>
    static List<string> Split(string line)
    {
        List<string> words = new List<string>();
        StringBuilder word = null;
        bool quoted = false;
        foreach (char c in line.Trim() + " ")
        {
            if (c == '"')
            {
                quoted = !quoted;
                word = word ?? new StringBuilder();
            }
            else if (char.IsWhiteSpace(c) && !quoted)
            {
                if (word != null)
                {
                    words.Add(word.ToString());
                }
                word = null;
            }
            else
            {
                word = (word ?? new StringBuilder()).Append(c);
            }
        }
        return words;
    }

    /// <summary>Presses a button as a finger would: active, on screen, not scaled to zero, interactable;
    /// of two such, the one made later, which is drawn on top.</summary>
    void Click(string name)
    {
        // Every button of that name is found, but LastOrDefault takes the latest made that Why
        // clears; the message lists each distinct reason the others failed.
        List<GameObject> buttons = Engine.Objects().Where(o => o.name == name && o.GetComponent<Button>() != null).ToList();
        GameObject target = buttons.LastOrDefault(o => Why(o) == null);
        if (target == null)
        {
            output.WriteLine(buttons.Count == 0 ? "no button named \"" + name + "\"" : "\"" + name + "\" can't be pressed: " + string.Join(", ", buttons.Select(Why).Distinct()));
            return;
        }
        try
        {
            // A throwing handler is logged rather than rethrown, and the frame after it still
            // runs.
            target.GetComponent<Button>().onClick.Invoke();
        }
        catch (Exception e)
        {
            Debug.LogError(e.GetType().Name + ": " + e.Message + " (" + name + " onClick)");
        }
        Engine.Frame();
    }

    /// <summary>Why a button can't be pressed, or null when it can.</summary>
    static string Why(GameObject button)
    {
        if (!button.activeInHierarchy)
        {
            return "inactive";
        }
        string hidden = Hidden(button);
        if (hidden != null)
        {
            return hidden;
        }
        return button.GetComponent<Button>().interactable ? null : "not interactable";
    }

    /// <summary>"hidden" when it or a parent is scaled to zero, "off screen" when a UI parent was
    /// moved 700 or more from the middle, as the menus move their panels away.</summary>
    public static string Hidden(GameObject go)
    {
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            if (Mark(t) != null)
            {
                return Mark(t);
            }
        }
        return null;
    }

    /// <summary>
    /// Only x and y scale matter, and only an exact zero. The 700 test applies to RectTransforms
    /// alone, so 725 up is off screen and 300, 300 is not, while non-UI objects never are.
    /// </summary>
    static string Mark(Transform t)
    {
        if (t.localScale.x == 0 || t.localScale.y == 0)
        {
            return "hidden";
        }
        return t is RectTransform && (Math.Abs(t.localPosition.x) >= 700 || Math.Abs(t.localPosition.y) >= 700) ? "off screen" : null;
    }

    /// <summary>
    /// Four frames: down at 512, 384, two moves of 100 each, then up, for 200 in all.
    /// </summary>
    void Swipe(string direction)
    {
        Vector2 step;
        switch (direction)
        {
            case "up": step = new Vector2(0, 100); break;
            case "down": step = new Vector2(0, -100); break;
            case "left": step = new Vector2(-100, 0); break;
            case "right": step = new Vector2(100, 0); break;
            default:
                output.WriteLine("swipe takes up, down, left or right");
                return;
        }
        Vector2 start = new Vector2(512, 384);
        Engine.FingerDown(start);
        Engine.Frame();
        Engine.FingerMove(start + step);
        Engine.Frame();
        Engine.FingerMove(start + step * 2);
        Engine.Frame();
        Engine.FingerUp();
        Engine.Frame();
    }

    /// <summary>The active objects (under name), with what a player would read on them.</summary>
    void Show(string name)
    {
        // No name lists every root; a name lists every object of that name, nested or not. ToArray
        // takes the list before anything is printed.
        IEnumerable<GameObject> roots = name == null
            ? Engine.Objects().Where(o => o.transform.parent == null)
            : Engine.Objects().Where(o => o.name == name);
        foreach (GameObject root in roots.Where(o => o.activeInHierarchy).ToArray())
        {
            ShowTree(root, 0, name != null);
        }
        foreach (string drawn in Engine.GuiDrawn)
        {
            output.WriteLine("OnGUI " + drawn);
        }
    }

    void ShowTree(GameObject go, int depth, bool open)
    {
        string hidden = Mark(go.transform);
        StringBuilder line = new StringBuilder(new string(' ', depth * 2)).Append(go.name);
        if (hidden != null)
        {
            line.Append(" (" + hidden + ")");
        }
        Button button = go.GetComponent<Button>();
        if (button != null)
        {
            line.Append(button.interactable ? " [button]" : " [button, not interactable]");
        }
        Text text = go.GetComponent<Text>();
        if (text != null)
        {
            line.Append(" \"" + text.text.Replace("\n", "\\n") + "\"");
        }
        output.WriteLine(line);
        // A hidden or off screen object prints with its mark but its children are skipped, except
        // for the object asked for by name.
        if (hidden != null && !open)
        {
            return;
        }
        foreach (Transform child in go.transform)
        {
            if (child.gameObject.activeSelf)
            {
                ShowTree(child.gameObject, depth + 1, false);
            }
        }
    }
}

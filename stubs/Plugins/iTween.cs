// Stand-in for the iTween plugin: MoveTo and RotateTo move or turn an object over time, then send oncomplete.
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>Reads the keys the scripts pass: x, y, z, time, delay, easetype (linear), islocal,
/// oncomplete and oncompletetarget. A new tween of the same kind replaces the running one.</summary>
public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear
    }

    Hashtable args;
    bool rotate, begun, finished;
    float elapsed;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }

    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, true); }

    static void Launch(GameObject target, Hashtable args, bool rotate)
    {
        foreach (iTween running in target.components.OfType<iTween>().Where(t => t.rotate == rotate).ToArray())
        {
            running.finished = true;
            Destroy(running);
        }
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.rotate = rotate;
    }

    float Get(string key, float otherwise) { return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise; }

    void Update()
    {
        if (finished)
        {
            return;
        }
        elapsed += Time.deltaTime;
        float delay = Get("delay", 0), time = Get("time", 1);
        if (elapsed < delay)
        {
            return;
        }
        bool local = args.ContainsKey("islocal") && (bool)args["islocal"];
        if (!begun)
        {
            begun = true;
            from = rotate ? (local ? transform.localEulerAngles : transform.eulerAngles) : (local ? transform.localPosition : transform.position);
            to = new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
        }
        float t = time <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / time);
        // The easetype key is never read, so every tween here runs at a steady linear pace, unlike
        // iTween, which follows the chosen ease curve and uses easeOutExpo when none is given.
        Vector3 now = Vector3.Lerp(from, to, t);
        if (rotate && local)
        {
            transform.localEulerAngles = now;
        }
        else if (rotate)
        {
            transform.eulerAngles = now;
        }
        else if (local)
        {
            transform.localPosition = now;
        }
        else
        {
            transform.position = now;
        }
        if (t >= 1)
        {
            finished = true;
            Destroy(this);
            if (args.ContainsKey("oncomplete"))
            {
                GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
                target.SendMessage((string)args["oncomplete"]);
            }
        }
    }
}

// Stand-in for the third-party tweening library iTween, written from its callers in src/: ScaleTo
// and FadeTo move a value to its target over "time" through the frame loop. Each tween is an iTween
// component on the object that steps in Update and removes itself when done (unless it loops).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }
    public enum LoopType { none, pingPong }

    enum Kind { Scale, Fade }

    Kind kind;
    float time = 1f, elapsed;
    LoopType loopType = LoopType.none;
    bool started;
    Vector3 fromScale, toScale;
    float fromAlpha, toAlpha;

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    // Keys used: "scale" (Vector3), "time", "looptype"; "easetype" is always linear here.
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var t = (iTween)target.AddComponent(typeof(iTween));
        t.kind = Kind.Scale;
        t.Read(args);
        if (args["scale"] is Vector3 s) t.toScale = s;
        else t.toScale = target.transform.localScale;
    }

    // Moves the alpha of the object's renderer material colour to alpha over time seconds.
    public static void FadeTo(GameObject target, float alpha, float time)
    {
        var t = (iTween)target.AddComponent(typeof(iTween));
        t.kind = Kind.Fade;
        t.time = time;
        t.toAlpha = alpha;
    }

    void Read(Hashtable args)
    {
        if (args["time"] != null) time = Convert.ToSingle(args["time"]);
        if (args["looptype"] is LoopType lt) loopType = lt;
    }

    void Update()
    {
        if (!started)
        {
            started = true;
            fromScale = transform.localScale;
            Renderer r = GetComponent<Renderer>();
            fromAlpha = r != null ? r.material.color.a : toAlpha;
        }

        elapsed += Time.deltaTime;
        float p = time > 0f ? Mathf.Clamp(elapsed / time, 0f, 1f) : 1f;
        Apply(p);
        if (p < 1f) return;

        switch (loopType)
        {
            case LoopType.none:
                Destroy(this);
                break;
            case LoopType.pingPong:
                elapsed = 0f;
                (fromScale, toScale) = (toScale, fromScale);
                (fromAlpha, toAlpha) = (toAlpha, fromAlpha);
                break;
        }
    }

    void Apply(float p)
    {
        if (kind == Kind.Scale)
        {
            transform.localScale = Vector3.Lerp(fromScale, toScale, p);
        }
        else
        {
            Renderer r = GetComponent<Renderer>();
            if (r == null) return;
            Color c = r.material.color;
            c.a = fromAlpha + (toAlpha - fromAlpha) * p;
            r.material.color = c;
        }
    }
}

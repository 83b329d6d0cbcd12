// Replacement for LeanTween, the tweening library, with only what the scripts call: moveX and moveY
// of a RectTransform's anchoredPosition3D to a value over a time, after a delay, with a spring-like
// ease. A driver object, kept across level loads, advances the tweens each frame.
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { easeSpring }

public class LTDescr
{
    internal RectTransform target;
    internal bool onY, started;
    internal float to, from, time, delay, elapsed;

    // The spring is the one ease there is.
    public LTDescr setEase(LeanTweenType ease)
    {
        return this;
    }

    public LTDescr setDelay(float delay)
    {
        this.delay = delay;
        return this;
    }

    // Moves the target on by deltaTime; true once it stands at the end.
    internal bool Advance(float deltaTime)
    {
        if (!target) return true;
        elapsed += deltaTime;
        if (elapsed < delay) return false;
        Vector3 p = target.anchoredPosition3D;
        if (!started)
        {
            started = true;
            from = onY ? p.y : p.x;
        }
        float t = Mathf.Min(1, (elapsed - delay) / time);
        // The spring overshoots and settles: 0 at the start, exactly 1 at the end.
        float k = 1 - Mathf.Cos(t * Mathf.PI * 2.5f) * Mathf.Pow(1 - t, 2);
        float v = from + (to - from) * k;
        target.anchoredPosition3D = onY ? new Vector3(p.x, v, p.z) : new Vector3(v, p.y, p.z);
        return t >= 1;
    }
}

public class LeanTween : MonoBehaviour
{
    static LeanTween driver;
    readonly List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr moveX(RectTransform rectTrans, float to, float time)
    {
        return Add(new LTDescr { target = rectTrans, to = to, time = time });
    }

    public static LTDescr moveY(RectTransform rectTrans, float to, float time)
    {
        return Add(new LTDescr { target = rectTrans, to = to, time = time, onY = true });
    }

    static LTDescr Add(LTDescr tween)
    {
        if (!driver)
        {
            driver = new GameObject("~LeanTween").AddComponent<LeanTween>();
            DontDestroyOnLoad(driver);
        }
        driver.tweens.Add(tween);
        return tween;
    }

    void Update()
    {
        tweens.RemoveAll(t => t.Advance(Time.deltaTime));
    }
}

// Stand-in for the LeanTween plug-in: tweens advance with the engine's frames (through a
// LeanTween component on a kept object, made on first use), wait their delay, move their
// object over their time with the ease, end exactly on the target, then call the completion.
using System;
using UnityEngine;

public enum LeanTweenType { linear, easeOutQuad }

public class LTDescr
{
    internal GameObject target;
    internal float delay, time, passed;
    internal LeanTweenType ease;
    internal bool orientToPath2d, started;
    internal Action onStart, onComplete;
    internal Action<float> onUpdate;

    public LTDescr setDelay(float delay) { this.delay = delay; return this; }

    public LTDescr setEase(LeanTweenType ease) { this.ease = ease; return this; }

    public LTDescr setOrientToPath2d(bool doesOrient) { orientToPath2d = doesOrient; return this; }

    // Frames carry the only time there is, so both kinds of time are the same here.
    public LTDescr setUseEstimatedTime(bool useEstimatedTime) { return this; }

    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }

    // True once the tween has ended, or its object is gone.
    internal bool Advance(float deltaTime)
    {
        if (!ReferenceEquals(target, null) && target == null)
            return true;
        passed += deltaTime;
        if (passed < delay)
            return false;
        if (!started)
        {
            started = true;
            onStart?.Invoke();
        }
        float ratio = time <= 0f ? 1f : Math.Min(1f, (passed - delay) / time);
        onUpdate?.Invoke(ease == LeanTweenType.easeOutQuad ? ratio * (2f - ratio) : ratio);
        if (ratio < 1f)
            return false;
        onComplete?.Invoke();
        return true;
    }
}

public class LeanTween : MonoBehaviour
{
    static System.Collections.Generic.List<LTDescr> tweens = new System.Collections.Generic.List<LTDescr>();
    static LeanTween runner;

    void Update()
    {
        foreach (LTDescr tween in tweens.ToArray())
        {
            if (tween.Advance(Time.deltaTime))
                tweens.Remove(tween);
        }
    }

    static LTDescr Add(GameObject target, float time)
    {
        if (runner == null)
        {
            runner = new GameObject("~LeanTween").AddComponent<LeanTween>();
            DontDestroyOnLoad(runner.gameObject);
        }
        var tween = new LTDescr { target = target, time = time };
        tweens.Add(tween);
        return tween;
    }

    public static LTDescr delayedCall(float delayTime, Action callback)
    {
        LTDescr tween = Add(null, 0f).setDelay(delayTime);
        tween.onUpdate = ratio => callback();
        return tween;
    }

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        LTDescr tween = Add(gameObject, time);
        Vector3 from = Vector3.zero;
        tween.onStart = () => from = gameObject.transform.position;
        tween.onUpdate = ratio => gameObject.transform.position = from + (to - from) * ratio;
        return tween;
    }

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        LTDescr tween = Add(gameObject, time);
        float from = 0f;
        tween.onStart = () => from = gameObject.transform.localPosition.y;
        tween.onUpdate = ratio =>
        {
            Vector3 position = gameObject.transform.localPosition;
            gameObject.transform.localPosition = new Vector3(position.x, from + (to - from) * ratio, position.z);
        };
        return tween;
    }

    // The path runs through the inner points; the first and the last are control points.
    public static LTDescr moveSplineLocal(GameObject gameObject, Vector3[] path, float time)
    {
        LTDescr tween = Add(gameObject, time);
        tween.onUpdate = ratio =>
        {
            Transform transform = gameObject.transform;
            Vector3 point = ratio >= 1f ? path[path.Length - 2] : SplinePoint(path, ratio);
            Vector3 step = point - transform.localPosition;
            if (tween.orientToPath2d && step.magnitude > 0f)
                transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, (float)(Math.Atan2(step.y, step.x) * 180.0 / Math.PI)));
            transform.localPosition = point;
        };
        return tween;
    }

    // Catmull-Rom through path[1] .. path[n - 2], one equal share of the ratio a section.
    static Vector3 SplinePoint(Vector3[] path, float ratio)
    {
        int sections = path.Length - 3;
        float along = ratio * sections;
        int i = Math.Min((int)along, sections - 1);
        float t = along - i;
        Vector3 p0 = path[i], p1 = path[i + 1], p2 = path[i + 2], p3 = path[i + 3];
        return (p1 * 2f + (p2 - p0) * t + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * (t * t) + (p1 * 3f - p0 - p2 * 3f + p3) * (t * t * t)) * 0.5f;
    }
}

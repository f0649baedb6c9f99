// Small working replacement for LeanTween, run by the frame loop.
using System;
using System.Collections;
using UnityEngine;

public static class LeanTween
{
    // Scales linearly to the target over that many seconds.
    public static void scale(GameObject gameObject, Vector3 to, float time) => Engine.Run(Scale(gameObject.transform, to, time));

    static IEnumerator Scale(Transform transform, Vector3 to, float time)
    {
        Vector3 from = transform.localScale;
        for (float elapsed = 0; elapsed < time;)
        {
            yield return null;
            elapsed += Time.deltaTime;
            transform.localScale = from + (to - from) * Math.Min(elapsed / time, 1);
        }
    }
}

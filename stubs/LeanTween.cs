// Small working replacement for the LeanTween asset, run by the engine's frame loop.
using System;
using System.Collections;
using UnityEngine;

public static class LeanTween
{
    // Moves localScale from where it is to the target, linearly over that many seconds.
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

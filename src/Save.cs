/*
 * Adds each frame's deltaTime to timePlayed, the run's elapsed seconds.
 */
using UnityEngine;

public class Save : MonoBehaviour
{
    public float timePlayed;
    public bool failed;

    void Update()
    {
        timePlayed += Time.deltaTime;
    }
}

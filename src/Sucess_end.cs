/*
 * On scene start, reads the elapsed time and failure flag from the Save component on the object
 * named PlayerTimer and shows the time as hours:minutes:seconds. It then reveals either the good
 * or the bad text, and only a run without failure triggers the Steam achievement with the
 * Inspector-set id.
 */
using System;
using UnityEngine;
using Steamworks.Data;
using TMPro;

public class Sucess_end : MonoBehaviour
{
    [SerializeField] private string id;
    [SerializeField] private TMP_Text good;
    [SerializeField] private TMP_Text bad;
    public GameObject saveData;
    float timeFinal;
    [SerializeField] private TMP_Text finalTimeText;

    private void Start()
    {
        // Both texts are hidden first so that only one of them ends up visible.
        good.enabled = false;
        bad.enabled = false;
        saveData = GameObject.Find("PlayerTimer");
        timeFinal = saveData.GetComponent<Save>().timePlayed;
        TimeSpan timeSpan = TimeSpan.FromSeconds(timeFinal);
        // Hours come from TotalHours, so a run longer than a day keeps counting up; for example,
        // 3725 seconds shows as 01:02:05.
        finalTimeText.text = ((int)timeSpan.TotalHours).ToString("00") + ":" + timeSpan.Minutes.ToString("00") + ":" + timeSpan.Seconds.ToString("00");

        if (!saveData.GetComponent<Save>().failed)
        {
            good.enabled = true;
            Achievement achievement = new Achievement(id);
            Debug.Log(achievement.Trigger());
            Debug.Log("Achievement" + id + " status trst: " + achievement.State);
        }
        else
        {
            bad.enabled = true;
        }
    }
}

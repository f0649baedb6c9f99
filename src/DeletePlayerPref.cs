/*
 * Wipes all saved PlayerPrefs keys and values whenever DelPref is called.
 */
using UnityEngine;

public class DeletePlayerPref : MonoBehaviour
{
    public void DelPref()
    {
        PlayerPrefs.DeleteAll();
    }
}

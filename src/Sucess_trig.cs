/*
 * Triggers the Steam achievement named by id when a Player-tagged object touches this object, only
 * if this object is tagged Seagull. It handles both physical collisions and trigger entry, and
 * fires again on every new contact.
 */
using UnityEngine;
using Steamworks.Data;

public class Sucess_trig : MonoBehaviour
{
    [SerializeField] private string id;
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player" && gameObject.tag == "Seagull")
        {
            Achievement achievement = new Achievement(id);
            Debug.Log(achievement.Trigger());
            Debug.Log("Achievement" + id + " status trst: " + achievement.State);
        }
    }
    /// <summary>
    /// Needed for trigger colliders, which raise trigger events instead of OnCollisionEnter.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && gameObject.tag == "Seagull")
        {
            Achievement achievement = new Achievement(id);
            Debug.Log(achievement.Trigger());
            Debug.Log("Achievement" + id + " status trst: " + achievement.State);
        }
    }
}

/*
 * Sets the PuppetMaster on the Crash-tagged object to the Dead state whenever a Player-tagged
 * object hits or keeps touching this collider.
 */
using UnityEngine;

public class push_cliff : MonoBehaviour
{

    [SerializeField] private RootMotion.Dynamics.PuppetMaster puppetM;
    void Start()
    {
        GameObject crash = GameObject.FindWithTag("Crash");
        // Without a Crash-tagged object, puppetM keeps its inspector value.
        if(crash != null){
            puppetM = crash.GetComponent<RootMotion.Dynamics.PuppetMaster>();
        }
    }

   

    void OnCollisionEnter (Collision collision){
        if(collision.gameObject.tag == "Player"){
            puppetM.state=RootMotion.Dynamics.PuppetMaster.State.Dead;
        }
    }
    /// <summary>
    /// Reapplies the state on every physics step of continued contact.
    /// </summary>
    void OnCollisionStay(Collision collision){
        if(collision.gameObject.tag == "Player"){
            puppetM.state=RootMotion.Dynamics.PuppetMaster.State.Dead;
        }
    }
}

// Plain stand-in for the PuppetMaster ragdoll asset: only its state.
namespace RootMotion.Dynamics;

public class PuppetMaster : UnityEngine.MonoBehaviour
{
    public enum State { Alive, Dead }
    public State state;
}

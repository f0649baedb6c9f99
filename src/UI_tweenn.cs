/*
 * Scales uiPlay up to 1.2 times over one second whenever uiScale is called.
 */
using UnityEngine;

public class UI_tweenn : MonoBehaviour
{
    [SerializeField] private GameObject uiPlay;
    public void uiScale()
    {
        LeanTween.scale(uiPlay, new Vector3(1.2f, 1.2f, 1.2f), 1);
    }    
}

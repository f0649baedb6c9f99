/*
 * Plays a sound and scales uiEl up to 1.3 over 0.2 seconds when the pointer enters this UI
 * element. It scales uiEl back to 1 when the pointer exits or the element is disabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class highlightMouse : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{ 
    [SerializeField] private GameObject uiEl;
    [SerializeField] private AudioSource audioSource;
    [SerializeField] private AudioClip sound;

    void Start(){
        // Overwrites any AudioSource assigned in the inspector with the one on this object.
        audioSource = GetComponent<AudioSource>();
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        audioSource.PlayOneShot(sound);
        LeanTween.scale(uiEl, new Vector3(1.3f, 1.3f, 1.3f), 0.2f);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        LeanTween.scale(uiEl, new Vector3(1f, 1f, 1f), 0.2f);
    }

    /// <summary>
    /// Resets the scale so the element is not left enlarged if it is disabled while hovered.
    /// </summary>
    void OnDisable()
    {
        LeanTween.scale(uiEl, new Vector3(1f, 1f, 1f), 0.2f);
    }
}

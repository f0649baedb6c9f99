/*
 * Shows backDoors at start only when the saved PlayerPrefs key backD holds 1, and hides it
 * otherwise.
 */
using UnityEngine;

public class backdoorActivate : MonoBehaviour
{

    private int onBD;
    [SerializeField] private GameObject backDoors;

    private void Start(){
        backDoors.SetActive(false);
        if(PlayerPrefs.HasKey("backD") && PlayerPrefs.GetInt("backD")==1){
            backDoors.SetActive(true);
        }

    }
}

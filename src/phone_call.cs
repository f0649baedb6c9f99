using System.Collections;
using UnityEngine;

public class phone_call : MonoBehaviour
{
     public float maxTime= 20f;
    public float minTime = 2f;
    [SerializeField] GameObject tig;
    [SerializeField] private float time;
    private float spawnTime;
    private int listSize;
    // Start is called before the first frame update
    void Start()
    {
        SetRandomTimeTig();
        // Starting at minTime makes the first ring come after spawnTime minus minTime.
        time = minTime;
    }

    void FixedUpdate()
    {
        time += Time.deltaTime;
        if(time >= spawnTime){
            SpawnTig();
            SetRandomTimeTig();
            time = 0f;
        }
    }

    void SpawnTig(){
        // A ring lasts 8 seconds; a new ring replaces one still going.
        StopAllCoroutines();
        StartCoroutine(phone(8f));
    }

    void SetRandomTimeTig(){
        spawnTime = Random.Range(minTime, maxTime);
    }

    IEnumerator phone(float waitTime){
        tig.SetActive(true);
        yield return new WaitForSeconds(waitTime);
        tig.SetActive(false);
    }
}

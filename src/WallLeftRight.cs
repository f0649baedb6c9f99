/*
 * Moves the object back and forth along world x between xMin and xMax, going right at speedRight
 * and left at speedLeft. It only starts once delayTime seconds have passed.
 */
using System.Collections;
using UnityEngine;

public class WallLeftRight : MonoBehaviour
{
    [SerializeField] private float speedRight = 10f;
    [SerializeField] private float speedLeft = 2f;
    [SerializeField] private float xMin;
    [SerializeField] private float xMax = 5f;
    [SerializeField] private float delayTime = 2f;
    /// <summary>
    /// Starts true, so the first leg always heads right wherever the object begins.
    /// </summary>
    private bool movingRight = true;
    private bool delayFinished = false;

    void Start()
    {
        StartCoroutine(DelayStart());
    }

    IEnumerator DelayStart()
    {
        yield return new WaitForSeconds(delayTime);
        delayFinished = true;
    }

    void Update()
    {
        // Update runs from the first frame, so this flag holds the wall still until the coroutine
        // sets it.
        if (!delayFinished)
            return;

        if (movingRight)
        {
            transform.position += Vector3.right * speedRight * Time.deltaTime;

            // The turn is checked after the step, so the wall can pass xMax by one frame's
            // movement; at speed 10 and 0.02-second frames, that is up to 0.2 units.
            if (transform.position.x >= xMax)
            {
                movingRight = false;
            }
        }
        else
        {
            transform.position -= Vector3.right * speedLeft * Time.deltaTime;

            if (transform.position.x <= xMin)
            {
                movingRight = true;
            }
        }
    }
}

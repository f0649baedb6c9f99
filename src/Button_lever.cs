/*
 * Moves the body down by downDistance from its starting position when a Player-tagged collider
 * enters its trigger. When that collider leaves, a coroutine glides the body back up at
 * returnSpeed units per second.
 */
using System.Collections;
using UnityEngine;

public class Button_lever : MonoBehaviour
{
    [SerializeField] private float downDistance;
    [SerializeField] private float returnSpeed;

    private Rigidbody rb;
    private Vector3 originalPosition;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        originalPosition = transform.position;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            // Stops any return still under way so it cannot pull the body back up during this new
            // press.
            StopAllCoroutines();
            Vector3 downPosition = originalPosition - Vector3.up * downDistance;
            rb.MovePosition(downPosition);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            StartCoroutine(ReturnToOriginalPosition());
        }
    }

    IEnumerator ReturnToOriginalPosition()
    {
        // The loop ends only on exact equality, which MoveTowards reaches by landing on the target
        // once the remaining distance fits within one step.
        while (transform.position != originalPosition)
        {
            Vector3 newPosition = Vector3.MoveTowards(transform.position, originalPosition, returnSpeed * Time.deltaTime);
            rb.MovePosition(newPosition);
            yield return null;
        }
    }
}

/*
 * Moves toward target at speed units per second like MoveTo, but within distanceToErase it
 * switches to SmoothDamp easing over about smoothingTime seconds. On arriving within 0.001 it sets
 * complete and clears active, so it stops by itself.
 */
using UnityEngine;

public class MoveToErase : MonoBehaviour
{
    public GameObject target;

    public bool active = false;

    public bool complete = false;

    public float speed = 1f;

    public float distanceToErase = 1f;

    public float smoothingTime = 1f;

    /// <summary>
    /// SmoothDamp carries this value between frames; nothing resets it when the target changes.
    /// </summary>
    private Vector2 velocity = Vector2.zero;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!active || target == null || speed <= 0) return;
        float currentMag = Vector2.Distance(transform.position, target.transform.position);
        Vector2 nextPosition = Vector2.MoveTowards(transform.position, target.transform.position, speed * Time.deltaTime);
        if (currentMag < distanceToErase)
        {
            nextPosition = Vector2.SmoothDamp(transform.position, target.transform.position, ref velocity, smoothingTime);

        }

        Vector3 newPosition = nextPosition;
        newPosition.z = transform.position.z;
        transform.position = newPosition;

        if (Vector2.Distance(newPosition, target.transform.position) < 0.001)
        {
            complete = true;
            active = false;
        }
        else
        {
            complete = false;
        }
    }
}

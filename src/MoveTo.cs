/*
 * Each frame while active, moves the object toward target by at most speed units per second in x
 * and y, keeping its own z. It sets complete while within 0.001 of the target.
 */
using UnityEngine;

public class MoveTo : MonoBehaviour
{
    public GameObject target;

    public bool active = false;

    public bool complete = false;

    public float speed = 1f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!active || target == null || speed <= 0) return;
        Vector3 newPosition = Vector2.MoveTowards(transform.position, target.transform.position, speed * Time.deltaTime);
        newPosition.z = transform.position.z;
        transform.position = newPosition;

        if (Vector2.Distance(newPosition, target.transform.position) < 0.001)
        {
            complete = true;
        }
        else
        {
            complete = false;
        }
    }
}

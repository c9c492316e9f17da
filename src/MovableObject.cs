/*
 * Lets the player drag this object with the left mouse button. A press that starts over this
 * object's collider begins a drag and records where the object and the cursor were. While the
 * button is held, the object follows the cursor by the same offset, and on release dragging stops.
 */
using UnityEngine;

public class MovableObject : MonoBehaviour
{
    public bool oldMouseButtonPressed = false;
    public bool dragged = false;
    public Vector2 lastPosition;
    public Vector2 lastMouse;

    private Vector2 delta = new Vector2();
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!dragged)
        {
            waitForDragg();
        }
        else
        {
            draggProcces();
        }
        // Set after both branches so the next frame can tell a new press from a held one.
        oldMouseButtonPressed = Input.GetMouseButton(0);
    }



    void waitForDragg()
    {
        Vector2 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        RaycastHit2D hit = Physics2D.Raycast(worldPoint, Vector2.zero);
        if (hit.collider == null || hit.collider.gameObject != gameObject)
        {
            return;
        }
        bool mouseButtonPressed = Input.GetMouseButton(0);
        if (hit.collider != null && mouseButtonPressed && !oldMouseButtonPressed)
        {
            Debug.Log("Kolizja z: " + hit.collider.gameObject);
            dragged = true;
            lastPosition.Set(transform.position.x, transform.position.y);
            lastMouse.Set(worldPoint.x, worldPoint.y);
            delta.Set(0, 0);
            GetComponent<AudioSource>().Play();
        }
    }

    private void draggProcces()
    {
        bool mouseButtonPressed = Input.GetMouseButton(0);
        if (!mouseButtonPressed && dragged)
        {
            dragged = false;
            delta.Set(0, 0);
            return;
        }
        Vector2 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        delta.x = lastMouse.x - worldPoint.x;
        delta.y = lastMouse.y - worldPoint.y;
        Vector3 setDelta = transform.position;
        // If the cursor moves from (2,1) to (3,1), delta.x is -1, so an object that started at x 5
        // moves to 6.
        setDelta.x = lastPosition.x - delta.x;
        setDelta.y = lastPosition.y - delta.y;
        setDelta.z = transform.position.z;
        transform.position = setDelta;
    }
}

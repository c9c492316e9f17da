/*
 * Moves a wagon with MoveTo once the mouse is released. It goes back to backTarget until
 * MovablePit captures it through collisionProcces, and then to the pit's corner. After it arrives
 * there, it stores itself in that corner's WagonCorner, which Train waits for.
 */
using UnityEngine;

public class DraggedWagon : MonoBehaviour
{
    public GameObject backTarget;

    /// <summary>
    /// False while the button is held, so MovablePit ignores a wagon that is still being dragged.
    /// </summary>
    public bool active = false;

    public bool exehused = false;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        bool mouseButtonPressed = Input.GetMouseButton(0);
        if (mouseButtonPressed)
        {

            active = false;
        }
        else
        {
            active = true;
            MoveTo moveToThis = this.GetComponent<MoveTo>();
            if (exehused)
            {
                // After arrival this assignment repeats every frame.
                if (moveToThis.complete)
                {
                    WagonCorner wagonCorner = moveToThis.target.gameObject.GetComponent<WagonCorner>();
                    wagonCorner.wagon = gameObject;
                }
            }
            else
            {
                moveToThis.active = true;
                moveToThis.target = backTarget;
            }
        }
    }

    public void collisionProcces(GameObject target)
    {
        exehused = true;
        AudioSource audio = GetComponent<AudioSource>();
        if (!audio.isPlaying) audio.Play();
        MoveTo moveToThis = this.GetComponent<MoveTo>();
        moveToThis.active = true;
        moveToThis.target = target;
        MovableObject movableObject = GetComponent<MovableObject>();
        // Dragging stops for good once the wagon is captured.
        movableObject.enabled = false;
    }
}

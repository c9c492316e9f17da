/*
 * Works as a clickable signal for the train. Each new press over this object plays the SoundClick
 * sound and counts a click. The first click switches the red light to yellow. The second and later
 * clicks switch yellow to green, stop the train's MoveToErase and send its MoveTo to the
 * Target-tagged object.
 */
using UnityEngine;

public class Sygnalizacja : MonoBehaviour
{
    public GameObject train;
    public GameObject green;
    public GameObject yellow;
    public GameObject red;

    public int click = 0;

    public bool oldMouseButtonPressed = false;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        RaycastHit2D hit = Physics2D.Raycast(worldPoint, Vector2.zero);
        if (hit.collider == null || hit.collider.gameObject != gameObject)
        {
            // Also updated when the cursor is elsewhere, so a press that starts off the signal and
            // slides onto it is not counted.
            oldMouseButtonPressed = Input.GetMouseButton(0);
            return;
        }
        bool mouseButtonPressed = Input.GetMouseButton(0);
        if (mouseButtonPressed && !oldMouseButtonPressed)
        {
            GameObject.FindGameObjectWithTag("SoundClick").GetComponent<AudioSource>().Play();
            click++;
            if (click == 1)
            {
                SpriteRenderer redEnable = red.GetComponent<SpriteRenderer>();
                redEnable.enabled = false;
                SpriteRenderer yellowEnable = yellow.GetComponent<SpriteRenderer>();
                yellowEnable.enabled = true;
            }
            // This block repeats on every click from the second on, and the isPlaying check keeps
            // the sound from restarting.
            if (click >= 2)
            {
                AudioSource audio = GetComponent<AudioSource>();
                if (!audio.isPlaying) audio.Play();
                train.GetComponent<MoveToErase>().active = false;
                train.GetComponent<MoveTo>().target = GameObject.FindGameObjectWithTag("Target");
                train.GetComponent<MoveTo>().active = true;
                SpriteRenderer yellowEnable = yellow.GetComponent<SpriteRenderer>();
                yellowEnable.enabled = false;
                SpriteRenderer greenEnable = green.GetComponent<SpriteRenderer>();
                greenEnable.enabled = true;
            }
        }
        oldMouseButtonPressed = mouseButtonPressed;
    }
}

using UnityEngine;

public class ButtonUpZapora : MonoBehaviour {
    public float maxUpZapora = 3f;                          // Maksymalna wysokosc podniesienia
    public float speed = 1f;                                // Szybkość podnoszenia

    private Vector3 orginalPosition;                        // Pozycja bazowa
    public float currentUp;                                 // Aktualna wysokosc

    private bool oldButton;



    void Start()
    {
        orginalPosition = transform.position;               // Pozycja przycisku na poczatku
    }

    // Update is called once per frame
    void Update()
    {
        var isReset = false;
        var pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        var hit = Physics2D.Raycast(pos, Vector2.zero);
        // Reset when the cursor is not over this object's own collider, even while the button is
        // held.
        if(hit.collider == null || hit.collider.gameObject != gameObject) {
            isReset = true;
        }

        var button = Input.GetMouseButton(0);
        if(button) {
            // The sound restarts on each press and release edge, not every held frame.
            if(!oldButton) {
                var sound = GetComponent<AudioSource>();
                sound.Stop();
                sound.Play();
            }

            // przesuwaj przycisk w górę podczas wciskania 
            // zabezpieczona wysokość
            currentUp += speed * Time.deltaTime;               // Zwiak wysokosci podniesienia
            if (currentUp > maxUpZapora)
                currentUp = maxUpZapora;
        } else {
            if(oldButton) {
                var sound = GetComponent<AudioSource>();
                sound.Stop();
                sound.Play();
            }

            isReset = true;
        }

        oldButton = button;

        // Held off the object, the same step is added and removed in one frame, so the height
        // stays put. At the top the clamp lets it sink.
        if(isReset) {
            // przesuwaj przycisk w dół gdy nie wciskasz go 
            currentUp -= speed * Time.deltaTime;               // Zmniejszenie wysokosci podniesienia
            if (currentUp < 0)
                currentUp = 0;
        }

        // Position is always rebuilt from the start point, so it never drifts; maxUpZapora 3 at
        // speed 1 takes 3 s.
        transform.position = orginalPosition + new Vector3(0, currentUp, 0);   // Nadanie pozycji przycisku

    }
}

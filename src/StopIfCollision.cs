using UnityEngine;

public class StopIfCollision : MonoBehaviour {
    void OnTriggerEnter2D(Collider2D other) // Detekcja zderzenia z obiektem skrzynia
    {
        // Any trigger stops movement, and any exit restarts it, even mid-overlap.
        GetComponent<MoveTo>().active = false;    // Wyłącza przesuwanie skrzyni

    }

    void OnTriggerExit2D() // Detekcja zderzenia z obiektem skrzynia
    {
        GetComponent<MoveTo>().active = true;     // Włącza przesuwanie skrzyni

    }
}

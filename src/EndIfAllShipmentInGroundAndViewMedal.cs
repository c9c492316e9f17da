using UnityEngine;
using UnityEngine.SceneManagement;

public class EndIfAllShipmentInGroundAndViewMedal : MonoBehaviour {
    public int SkrzynToEnd = 2;            // gdy taka liczba skrzyn dotrze do celu kończy się poziom
    public string nextScene = "Main";

    private bool endUpdate;
    private bool oldPressed;

    void Update() {                                                 // aktualizacja
        // The next scene loads only after the win and once MoveTo completes. oldPressed makes it
        // fire on a fresh click, not a held button.
        if(endUpdate && GetComponent<MoveTo>().complete && Input.GetMouseButton(0) && !oldPressed) {
            SceneManager.LoadScene(nextScene);
        }

        oldPressed = Input.GetMouseButton(0);

        var skrzynie = GameObject.FindGameObjectsWithTag("Skrzynia-end");  // Pobranie skrzyni ktore dotarly do celu
        if (skrzynie.Length >= SkrzynToEnd)                        // jezeli ich liczba jest wieksza bądź równa zwyciestwo
        {
            var sound = GetComponent<AudioSource>();
            // endUpdate keeps the win sound to one play.
            if(!sound.isPlaying && !endUpdate) {
                sound.Play();
            }

            GetComponent<MoveTo>().active = true;                       // Wlacz przesuwanie poziomu

            endUpdate = true;

        }
    }
}

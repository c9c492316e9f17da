using UnityEngine;

public class Uchwyt2 : MonoBehaviour
{
    public GameObject spawnObject;           // Obiekt do spawnienia
    public GameObject skrzynia;              // Skrzynia złapana

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }



    void OnTriggerEnter2D(Collider2D other)     // Detekcja zderzenia z obiektem skrzynia
    {
        Debug.Log("Kolizja z skrzynia");

        if (other.gameObject.tag.Equals("Skrzynia"))
        {

            // Only one crate is held at a time; while skrzynia is set, later crates touching the
            // hook are ignored.
            if(skrzynia != null) {
                return;
            }
            // Dzwiek podniesienia skrzyni
            var sound = GetComponent<AudioSource>();
            if(!sound.isPlaying) {
                sound.Play();
            }

            skrzynia = other.gameObject;             // przenosimy skrzynie do obiektu dzieki
            // Parenting makes the crate follow the hook's movement.
            skrzynia.transform.parent = gameObject.transform;  // temu obiektowi staje sie rodzicem skrzyni
        }
    }
}

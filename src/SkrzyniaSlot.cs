/*
 * Docks the first Skrzynia-tagged object that enters this trigger: it snaps and parents the crate
 * here and retags it Skrzynia-end so EndIfAllSkrzyniaOnShip counts it. It then sets skrzynia to
 * null on the Uchwyt2 component of the Uchwyt-tagged object.
 */
using UnityEngine;

public class SkrzyniaSlot : MonoBehaviour
{
    private GameObject slotObject;

    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Kolizja z skrzynia");
        // Because of slotObject, each slot takes only one crate.
        if (other.gameObject.tag.Equals("Skrzynia") && slotObject == null)
        {
            GameObject skrzynia = other.gameObject;
            slotObject = skrzynia;
            skrzynia.transform.position = transform.position;
            skrzynia.transform.parent = transform;
            skrzynia.tag = "Skrzynia-end";
            GameObject uchwyt = GameObject.FindGameObjectWithTag("Uchwyt");
            Uchwyt2 uchwytComp = uchwyt.GetComponent<Uchwyt2>();
            uchwytComp.skrzynia = null;
            AudioSource audio = GetComponent<AudioSource>();
            if (!audio.isPlaying) audio.Play();
        }
    }

}

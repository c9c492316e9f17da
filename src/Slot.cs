/*
 * Accepts the crate held by the linked Uchwyt when that crate enters this trigger. It parents the
 * crate here and clears the holder's skrzynia, so Uchwyt spawns a new one; RunTrainIfFully reads
 * this skrzynia field.
 */
using UnityEngine;

public class Slot : MonoBehaviour
{
    public GameObject uchwyt;
    public GameObject skrzynia;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // A slot keeps only one crate.
        if (skrzynia != null) return;
        Uchwyt uchwytComp = uchwyt.GetComponent<Uchwyt>();
        skrzynia = uchwytComp.skrzynia;
        Debug.Log("Skrzynia na ladowisku");
        if (other.gameObject == skrzynia)
        {
            enabled = false;
            uchwytComp.skrzynia = null;
            skrzynia.transform.parent = transform;
            skrzynia.transform.position = transform.position;
            GetComponent<AudioSource>().Play();
        }
    }
}

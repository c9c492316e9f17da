/*
 * Keeps the crane's hook supplied with crates. While it holds no crate, it raises the parent Zuraw
 * every frame. Once the hook's y and its parent's y add up to more than spawnY, it creates a crate
 * spawnOffsetY above itself and parents it here. Slot clears skrzynia after a delivery, which
 * starts this cycle again.
 */
using UnityEngine;

public class Uchwyt : MonoBehaviour
{
    public GameObject spawnObject;
    public GameObject skrzynia;
    private Zuraw parentControllComponent;
    public float spawnY = 1f;
    public float spawnOffsetY = 1f;
    // Use this for initialization
    void Start()
    {
        parentControllComponent = transform.parent.gameObject.GetComponent<Zuraw>();
    }

    // Update is called once per frame
    void Update()
    {
        if (skrzynia == null)
        {
            parentControllComponent.Up();
            var parentPosition = transform.position.y + transform.parent.position.y;
            if (parentPosition > spawnY)
            {
                Debug.Log("Tworze skrzynie: " + parentPosition);
                Vector3 spawnPoint = transform.position;
                spawnPoint.y += spawnOffsetY;
                skrzynia = Instantiate(spawnObject, spawnPoint, Quaternion.identity);
                skrzynia.transform.parent = transform;
            }
        }
    }
}

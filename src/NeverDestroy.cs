using UnityEngine;

public class NeverDestroy : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Keeps this object alive across later scene loads.
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update () {

    }
}

using UnityEngine;

public class AutoRemovable : MonoBehaviour
{
    public float timeToRemoveInMs = 1000;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Counts down in milliseconds; the default 1000 means one second.
        timeToRemoveInMs -= Time.deltaTime * 1000;
        if (timeToRemoveInMs <= 0)
        {
            Destroy(gameObject);
        }
    }
}

/*
 * Spawns objectToSpawn at this position with z 0 every timeToSpawnInMs milliseconds, as long as
 * every TimerObjectSpawnerLogic component on the object allows it. After spawnToDelete spawns it
 * destroys its object.
 */
using UnityEngine;

public class TimerObjectSpawner : MonoBehaviour
{
    public GameObject objectToSpawn;
    public int timeToSpawnInMs = 250;
    public int spawnToDelete = 100;
    /// <summary>
    /// Starts at zero, so the first allowed frame spawns at once.
    /// </summary>
    private float currentTimeToSpawn;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (spawnToDelete <= 0)
        {
            Destroy(gameObject);
        }
        Component[] components = GetComponents(typeof(TimerObjectSpawnerLogic));
        for (int i = 0; i < components.Length; i++)
        {
            if (components[i] is TimerObjectSpawnerLogic)
            {
                TimerObjectSpawnerLogic objSpawn = components[i] as TimerObjectSpawnerLogic;
                // When one component refuses, the countdown also pauses for that frame.
                if (!objSpawn.canSpawn()) return;
            }
        }
        currentTimeToSpawn -= Time.deltaTime * 1000;
        if (currentTimeToSpawn <= 0)
        {
            currentTimeToSpawn = timeToSpawnInMs;
            Instantiate(objectToSpawn, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            spawnToDelete--;
        }
    }
}

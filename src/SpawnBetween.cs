/*
 * Acts as a gate for TimerObjectSpawner: canSpawn is true only while spawnOn's collider lies under
 * this object's position. It keeps the audio playing in that case and stops it otherwise.
 */
using UnityEngine;

public class SpawnBetween : MonoBehaviour, TimerObjectSpawnerLogic
{
    public GameObject spawnOn;
    public bool canSpawn()
    {
        AudioSource audio = GetComponent<AudioSource>();
        // RaycastAll returns every overlapping collider, not only the first.
        RaycastHit2D[] hit = Physics2D.RaycastAll(transform.position, Vector2.zero);
        foreach (RaycastHit2D hit2 in hit)
        {
            if (hit2.collider != null && hit2.collider.gameObject == spawnOn)
            {
                if (!audio.isPlaying) audio.Play();
                return true;
            }
        }
        audio.Stop();
        return false;
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * Waits until every Slot-tagged object holds a crate. Then it plays this object's audio, sends its
 * MoveTo toward the Target-tagged object and counts timeToNextScreen down in seconds. When that
 * reaches zero it disables itself and loads scene Two, showing an advert first on chanceToAdds
 * rolls in 100.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RunTrainIfFully : MonoBehaviour
{
    private MoveTo moveTo;
    public float timeToNextScreen = 5f;
    public int chanceToAdds = 35;
    // Use this for initialization
    void Start()
    {
        moveTo = this.GetComponent<MoveTo>();
    }

    // Update is called once per frame
    void Update()
    {
        GameObject[] allSlots = GameObject.FindGameObjectsWithTag("Slot");
        foreach (GameObject slot in allSlots)
        {
            Slot slotComp = slot.GetComponent<Slot>();
            // A single empty slot ends the frame; if there are no Slot objects at all, the loop
            // passes and the train leaves.
            if (slotComp.skrzynia == null) return;
        }
        AudioSource audio = GetComponent<AudioSource>();
        if (!audio.isPlaying) audio.Play();
        moveTo.target = GameObject.FindGameObjectWithTag("Target");
        moveTo.active = true;
        timeToNextScreen -= Time.deltaTime;
        if (timeToNextScreen <= 0)
        {
            // Rolled once: the advert or the next scene takes over from here.
            enabled = false;
            float roll = Random.Range(0, 100);
            if (roll < chanceToAdds)
            {
                Debug.Log("Pokazuje reklame");
                GameObject google = GameObject.FindGameObjectWithTag("AdMob");
                if (google == null)
                {
                    SceneManager.LoadScene("Two");
                    return;
                }
                Adds adds = google.GetComponent<Adds>();
                adds.show("Two");
            }
            else
            {
                SceneManager.LoadScene("Two");
            }
        }
    }
}

/*
 * Holds the train until no WashMachine-tagged objects remain. Then it plays its audio, sends
 * MoveTo to the Target-tagged object and counts timeToNextScreen down in seconds. At zero it
 * disables itself and loads scene Four, either directly or through the Adds component on the
 * AdMob-tagged object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TrainRunAfterWash : MonoBehaviour
{
    public float timeToNextScreen = 10f;
    public int chanceToAdds = 35;
    private MoveTo moveTo;
    // Use this for initialization
    void Start()
    {
        moveTo = this.GetComponent<MoveTo>();
    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.FindGameObjectsWithTag("WashMachine").Length == 0)
        {
            AudioSource audio = GetComponent<AudioSource>();
            if (!audio.isPlaying) audio.Play();
            moveTo.target = GameObject.FindGameObjectWithTag("Target");
            moveTo.active = true;
            timeToNextScreen -= Time.deltaTime;
        }
        // This check sits outside the one above, so a timer set to zero in the inspector ends the
        // level even while wash machines remain.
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
                    SceneManager.LoadScene("Four");
                    return;
                }
                Adds adds = google.GetComponent<Adds>();
                adds.show("Four");
            }
            else
            {
                SceneManager.LoadScene("Four");
            }
        }
    }
}

/*
 * Waits until both wagon corners hold a wagon, which DraggedWagon records on arrival. Then each
 * frame it plays the SoundTrainRun audio, activates wagonHead's MoveTo and moves this object right
 * by speed units per second. After timeToNextScreen seconds of this it disables itself and loads
 * scene Three, going through the AdMob-tagged object's advert on a roll below chanceToAdds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Train : MonoBehaviour
{
    public GameObject trainHead;
    public GameObject wagonOne;
    public GameObject wagonTwo;
    public GameObject wagonHead;
    public float timeToNextScreen = 5f;
    public int chanceToAdds = 35;
    public float speed = 2f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // If trainHead or either wagon corner is unset, the train stays idle.
        if (trainHead == null || wagonOne == null || wagonTwo == null)
        {
            return;
        }
        if (wagonOne.GetComponent<WagonCorner>().wagon == null || wagonTwo.GetComponent<WagonCorner>().wagon == null)
        {
            return;
        }
        AudioSource audio = GameObject.FindGameObjectWithTag("SoundTrainRun").GetComponent<AudioSource>();
        if (!audio.isPlaying) audio.Play();
        wagonHead.GetComponent<MoveTo>().active = true;
        timeToNextScreen -= Time.deltaTime;
        Vector3 newPosition = transform.position;
        newPosition.x += speed * Time.deltaTime;
        transform.position = newPosition;
        if (timeToNextScreen <= 0)
        {
            // Rolled once: the advert or the next scene takes over from here.
            enabled = false;
            // Random.Range(0, 100) gives an int from 0 to 99, so chanceToAdds 35 shows the advert
            // on 35 rolls in 100.
            float roll = Random.Range(0, 100);
            if (roll < chanceToAdds)
            {
                Debug.Log("Pokazuje reklame");
                GameObject google = GameObject.FindGameObjectWithTag("AdMob");
                if (google == null)
                {
                    SceneManager.LoadScene("Three");
                    return;
                }
                Adds adds = google.GetComponent<Adds>();
                adds.show("Three");
            }
            else
            {
                SceneManager.LoadScene("Three");
            }
        }
    }
}

/*
 * Ends the level once enough objects carry the Skrzynia-end tag, which SkrzyniaSlot gives each
 * crate it docks. On the first frame that count reaches SkrzynToEnd, this object's MoveTo starts
 * and endUpdate is set. Later frames play the audio and count timeToEnd down in milliseconds. Then
 * either an advert is shown through the AdMob-tagged object or nextScene is loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class EndIfAllSkrzyniaOnShip : MonoBehaviour
{

    public int SkrzynToEnd = 2;
    public int chanceToAdds = 35;
    public string nextScene = "Seven";
    public float timeToEnd = 2000f;

    private bool endUpdate = false;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (endUpdate && timeToEnd <= 0)
        {
            // Rolled once: the advert or the next scene takes over from here.
            enabled = false;
            // With int arguments Random.Range returns 0 to 99, so chanceToAdds 35 shows the advert
            // on 35 of 100 rolls.
            float roll = Random.Range(0, 100);
            if (roll < chanceToAdds)
            {
                Debug.Log("Pokazuje reklame");
                GameObject google = GameObject.FindGameObjectWithTag("AdMob");
                if (google == null)
                {
                    SceneManager.LoadScene(nextScene);
                    return;
                }
                Adds adds = google.GetComponent<Adds>();
                adds.show(nextScene);
            }
            else
            {
                SceneManager.LoadScene(nextScene);
            }
        }
        else if (endUpdate)
        {
            AudioSource audio = GetComponent<AudioSource>();
            if (!audio.isPlaying) audio.Play();
            timeToEnd -= Time.deltaTime * 1000;
        }
        if (GameObject.FindGameObjectsWithTag("Skrzynia-end").Length >= SkrzynToEnd)
        {
            GetComponent<MoveTo>().active = true;
            endUpdate = true;
        }
    }
}

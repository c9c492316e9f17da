/*
 * When a Train-tagged collider enters this trigger, rolls for an advert and moves on to scene Six,
 * either through the AdMob-tagged object's Adds component or directly.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndWhenHit : MonoBehaviour
{
    public int chanceToAdds = 35;
    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Kolizja koncowo mapowa");
        if (other.gameObject.tag.Equals("Train"))
        {
            float roll = Random.Range(0, 100);
            if (roll < chanceToAdds)
            {
                Debug.Log("Pokazuje reklame");
                GameObject google = GameObject.FindGameObjectWithTag("AdMob");
                // Without an AdMob object the scene loads directly, so the game can go on without
                // an advert.
                if (google == null)
                {
                    SceneManager.LoadScene("Six");
                    return;
                }
                Adds adds = google.GetComponent<Adds>();
                adds.show("Six");
            }
            else
            {
                SceneManager.LoadScene("Six");
            }
        }
    }
}

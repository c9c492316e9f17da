// Stand-in for the advert network behind Adds: it shows no advert, it logs it, counts it and
// loads the scene it was given.
using UnityEngine;
using UnityEngine.SceneManagement;

public class Adds : MonoBehaviour
{
    public int shown = 0;

    public void show(string scene)
    {
        Debug.Log("Reklama przed scena " + scene);
        shown++;
        SceneManager.LoadScene(scene);
    }
}

// Stand-in for the advert network behind Adds: it shows no advert, it logs it, counts it and,
// as a closed advert would, loads the scene it was given on the next frame.
using UnityEngine;
using UnityEngine.SceneManagement;

public class Adds : MonoBehaviour
{
    public int shown = 0;
    private string sceneAfter;

    public void show(string scene)
    {
        Debug.Log("Reklama przed scena " + scene);
        shown++;
        sceneAfter = scene;
    }

    void Update()
    {
        if (sceneAfter != null) SceneManager.LoadScene(sceneAfter);
        sceneAfter = null;
    }
}

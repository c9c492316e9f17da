/*
 * Unmutes the background music object found by its "MusicBackground" tag once this scene starts.
 */
using UnityEngine;

public class EnableBackgroundMusic : MonoBehaviour {

	// Use this for initialization
	void Start () {
        var backgroundMusic = GameObject.FindGameObjectWithTag("MusicBackground");
        backgroundMusic.GetComponent<AudioSource>().mute = false;
    }
	
}

/*
 * Checks three small scripts frame by frame: a barrier that climbs while pressed and sinks after
 * release, background music that the level scripts mute and unmute and that NeverDestroy keeps
 * across a scene load, and a light whose alpha swings between a floor and full.
 */
using UnityEngine;
using Xunit;

/// <summary>The barrier button, the background music, the fading light.</summary>
public class ObjectTests : World
{
    [Fact]
    public void BarrierRisesWhileHeldUpToItsLimitAndSinksWhenReleased()
    {
        var barrier = Make("Barrier", 0, 0, box: 1);
        var sound = barrier.AddComponent<AudioSource>();
        var zapora = barrier.AddComponent<ButtonUpZapora>();
        zapora.maxUpZapora = 0.3f;
        Frames(2, 0, 0, true);
        Assert.Equal(0.2f, Y(barrier), 3);
        Assert.True(sound.isPlaying);
        Frames(3, 0, 0, true);
        Assert.Equal(0.3f, Y(barrier), 3);
        // The sound is stopped by hand so that the next check shows release starts it again.
        sound.Stop();
        Frames(2, 0, 0, false);
        Assert.True(sound.isPlaying);
        Assert.Equal(0.1f, Y(barrier), 3);
        Frames(5, 0, 0, false);
        Assert.Equal(0f, Y(barrier), 3);
    }

    [Fact]
    public void MusicIsMutedAndUnmutedAndOutlivesSceneLoads()
    {
        var music = Make("Music", tag: "MusicBackground");
        var audio = music.AddComponent<AudioSource>();
        music.AddComponent<NeverDestroy>();
        Make("Level").AddComponent<DisableBackgroundMusic>();
        Frames();
        Assert.True(audio.mute);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Two");
        Frames();
        // After the load every object not kept is gone, so the Untagged Level object is no longer
        // found, while the music object is.
        Assert.Null(GameObject.FindGameObjectWithTag("Untagged"));
        Assert.Same(music, GameObject.FindGameObjectWithTag("MusicBackground"));
        Make("Level").AddComponent<EnableBackgroundMusic>();
        Frames();
        Assert.False(audio.mute);
    }

    [Fact]
    public void LightPulsesBetweenMinFadeAndOpaque()
    {
        var light = Make("Light");
        var sprite = light.AddComponent<SpriteRenderer>();
        var fade = light.AddComponent<LightFade>();
        fade.speed = 100;
        // The expected values imply 10/255 a frame: 255 down to 205 in five, down to the floor 150
        // within six more, then up 30 in three.
        Frames(5);
        Assert.Equal(205f / 255, sprite.material.color.a, 3);
        Frames(6);
        Assert.Equal(150f / 255, sprite.material.color.a, 3);
        Frames(3);
        Assert.Equal(180f / 255, sprite.material.color.a, 3);
    }
}

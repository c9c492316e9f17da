/*
 * Tests the track scripts: a signal that goes from red to yellow to green on separate clicks and
 * then hands the train from MoveToErase to MoveTo, the eased approach of MoveToErase, an end
 * trigger that reacts only to objects tagged Train, and StopIfCollision pausing MoveTo while two
 * boxes overlap.
 */
using UnityEngine;
using Xunit;

/// <summary>The signal and its train, the end of the track, stopping on collision.</summary>
public class TrackTests : World
{
    [Fact]
    public void SignalClicksTurnYellowThenGreenAndSendTheTrain()
    {
        var click = Make("Click", tag: "SoundClick").AddComponent<AudioSource>();
        var target = Make("Target", 20, 0, "Target");
        var train = Make("Train", -10, 0);
        var erase = train.AddComponent<MoveToErase>();
        erase.target = Make("Station", -5, 0);
        erase.active = true;
        var moveTo = train.AddComponent<MoveTo>();
        var signal = Make("Signal", 0, 0, box: 1).AddComponent<Sygnalizacja>();
        signal.gameObject.AddComponent<AudioSource>();
        signal.train = train;
        var lights = new[] { "Red", "Yellow", "Green" };
        var sprites = new SpriteRenderer[3];
        for (int i = 0; i < 3; i++)
        {
            sprites[i] = Make(lights[i]).AddComponent<SpriteRenderer>();
            // Only the red light starts enabled.
            sprites[i].enabled = i == 0;
        }
        signal.red = sprites[0].gameObject;
        signal.yellow = sprites[1].gameObject;
        signal.green = sprites[2].gameObject;
        // Three held frames count as one click, so only yellow shows.
        Frames(3, 0, 0, true);
        Assert.True(click.isPlaying);
        Assert.False(sprites[0].enabled);
        Assert.True(sprites[1].enabled);
        Assert.False(sprites[2].enabled);
        // Release and press again for the second click, which turns green and sends the train on.
        Frames(1, 0, 0, false);
        Frames(1, 0, 0, true);
        Assert.True(sprites[2].enabled);
        Assert.False(sprites[1].enabled);
        Assert.True(signal.GetComponent<AudioSource>().isPlaying);
        Assert.False(erase.active);
        Assert.True(moveTo.active);
        Assert.Same(target, moveTo.target);
    }

    [Fact]
    public void MoveToEraseEasesInAndStopsOnArrival()
    {
        var train = Make("Train");
        var erase = train.AddComponent<MoveToErase>();
        erase.target = Make("Station", 3, 0);
        erase.smoothingTime = 0.2f;
        erase.active = true;
        Frames(1);
        // Expected 0.1 after one frame and 2 after twenty: a slow start, then a close approach
        // until complete is set and active cleared.
        Assert.Equal(0.1f, X(train), 3);
        Frames(19);
        Assert.Equal(2f, X(train), 3);
        Frames(30);
        Assert.True(erase.complete);
        Assert.False(erase.active);
        Assert.Equal(3f, X(train), 2);
    }

    [Theory]
    [InlineData("Train", "Six")]
    [InlineData("Untagged", "")]
    public void OnlyATrainHittingTheEndLoadsSceneSix(string tag, string scene)
    {
        // The end box sits at x 5 and chanceToAdds 0 keeps adverts out; only the mover tagged
        // Train should load scene Six.
        Make("End", 5, 0, box: 1).AddComponent<EndWhenHit>().chanceToAdds = 0;
        var moveTo = Make("Mover", 0, 0, tag, 1).AddComponent<MoveTo>();
        moveTo.target = Make("Beyond", 10, 0);
        moveTo.speed = 10;
        moveTo.active = true;
        Frames(6);
        Assert.Equal(scene, Scene);
    }

    [Fact]
    public void MoveToStopsOnATriggerAndGoesOnWhenItLeaves()
    {
        var mover = Make("Crate", 0, 0, box: 1);
        var moveTo = mover.AddComponent<MoveTo>();
        mover.AddComponent<StopIfCollision>();
        moveTo.target = Make("Far", 20, 0);
        moveTo.speed = 10;
        moveTo.active = true;
        var obstacle = Make("Obstacle", 3, 0, box: 1);
        // Both boxes are 1 wide and Overlaps uses a strict less-than, so at x 2 they only touch;
        // the mover is expected to stop at x 3.
        Frames(5);
        Assert.False(moveTo.active);
        Assert.Equal(3f, X(mover), 3);
        obstacle.transform.position = new Vector3(3, 10);
        // Triggers follow Update, so the first frame only sends the exit that restarts MoveTo, and
        // the move to x 4 comes on the second.
        Frames(2);
        Assert.True(moveTo.active);
        Assert.Equal(4f, X(mover), 3);
    }
}

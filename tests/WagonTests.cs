/*
 * Tests dragging, wagon parking and the train's departure through the shared World frame loop.
 * Each frame is 0.1 s, and the pointer and button set by one Frames call carry into later calls.
 * The helpers build wagons that start on their back target and pits whose MovablePit points at a
 * WagonCorner. The tests then press, move and release the pointer and check positions, flags and
 * sounds.
 */
using UnityEngine;
using Xunit;

/// <summary>Dragging, wagons dropped into pits, and the train that waits for both.</summary>
public class WagonTests : World
{
    /// <summary>
    /// Every draggable gets an AudioSource, and the tests check that it plays when a drag starts or
    /// a wagon parks.
    /// </summary>
    private static MovableObject Movable(GameObject obj)
    {
        obj.AddComponent<AudioSource>();
        return obj.AddComponent<MovableObject>();
    }

    [Fact]
    public void DragFollowsThePointerFromTheGrabPoint()
    {
        var box = Make("Box", 3, 0, box: 2);
        var movable = Movable(box);
        // The box is 2 wide at x 3, so a press at (3.5, 0.5) lands on it with a grab offset of
        // (0.5, 0.5), and moving to (5, 2) puts the box at (4.5, 1.5).
        Frames(1, 3.5f, 0.5f, true);
        Assert.True(movable.dragged);
        Assert.True(box.GetComponent<AudioSource>().isPlaying);
        Frames(1, 5, 2, true);
        Assert.Equal(4.5f, X(box), 3);
        Assert.Equal(1.5f, Y(box), 3);
        Frames(1, 5, 2, false);
        Frames(1, 8, 8, false);
        Assert.False(movable.dragged);
        Assert.Equal(4.5f, X(box), 3);
    }

    [Fact]
    public void OnlyAFreshPressOverTheObjectStartsADrag()
    {
        var movable = Movable(Make("Box", 3, 0, box: 2));
        // Pressing at (10, 10) misses the box, and sliding the held pointer onto it must not start
        // a drag; only a release followed by a new press over it does.
        Frames(2, 10, 10, true);
        Frames(2, 3, 0, true);
        Assert.False(movable.dragged);
        Frames(1, 3, 0, false);
        Frames(1, 3, 0, true);
        Assert.True(movable.dragged);
    }

    private static DraggedWagon Wagon(string name, GameObject backTarget)
    {
        var obj = Make(name, X(backTarget), Y(backTarget), "Wagon", 1);
        var wagon = obj.AddComponent<DraggedWagon>();
        wagon.backTarget = backTarget;
        obj.AddComponent<MoveTo>().speed = 2;
        Movable(obj);
        return wagon;
    }

    private static WagonCorner Pit(float x, float cornerX)
    {
        var corner = Make("Corner", cornerX, 0).AddComponent<WagonCorner>();
        Make("Pit", x, 0, box: 1).AddComponent<MovablePit>().corner = corner.gameObject;
        return corner;
    }

    [Fact]
    public void ReleasedWagonOverAPitParksAtItsCorner()
    {
        var wagon = Wagon("Wagon", Make("Back"));
        var corner = Pit(5, 10);
        Frames(1, 0, 0, true);
        Frames(5, 5, 0, true);
        // Holding the wagon over the pit changes nothing; the wagon only becomes exehused on
        // release.
        Assert.False(wagon.exehused);
        Frames(1, 5, 0, false);
        Assert.True(wagon.exehused);
        Assert.True(wagon.GetComponent<AudioSource>().isPlaying);
        Assert.False(wagon.GetComponent<MovableObject>().enabled);
        Frames(30);
        Assert.Equal(10f, X(wagon.gameObject), 3);
        Assert.Same(wagon.gameObject, corner.wagon);
    }

    [Fact]
    public void WagonSlidesBackWhenOffAPitOrThePitIsTaken()
    {
        Pit(5, 10);
        var first = Wagon("First", Make("Back1", 0, 0));
        var second = Wagon("Second", Make("Back2", 0, 3));
        Frames(1, 0, 3, true);
        Frames(1, 2, 3, true);
        // Released at (2, 3), clear of the pit's box from 4.5 to 5.5, the second wagon slides back
        // to its back target at x 0.
        Frames(20, 2, 3, false);
        Assert.Equal(0f, X(second.gameObject), 3);
        Frames(1, 0, 0, true);
        Frames(1, 5, 0, true);
        Frames(1, 5, 0, false);
        Frames(1, 0, 3, true);
        // The first wagon has already parked on this pit, so the second one dropped there is
        // refused and returns to y 3.
        Frames(1, 5, 0, true);
        Frames(1, 5, 0, false);
        Frames(30);
        Assert.True(first.exehused);
        Assert.False(second.exehused);
        Assert.Equal(3f, Y(second.gameObject), 3);
    }

    [Fact]
    public void TrainRunsOnceBothCornersHoldAWagon()
    {
        var adds = Make("AdMob", tag: "AdMob").AddComponent<Adds>();
        var sound = Make("Sound", tag: "SoundTrainRun").AddComponent<AudioSource>();
        var wagonOne = Make("CornerOne").AddComponent<WagonCorner>();
        var wagonTwo = Make("CornerTwo").AddComponent<WagonCorner>();
        var wagonHead = Make("WagonHead").AddComponent<MoveTo>();
        var train = Make("Train").AddComponent<Train>();
        train.trainHead = train.gameObject;
        train.wagonOne = wagonOne.gameObject;
        train.wagonTwo = wagonTwo.gameObject;
        train.wagonHead = wagonHead.gameObject;
        train.timeToNextScreen = 1;
        train.chanceToAdds = 100;
        wagonOne.wagon = Make("Wagon1");
        // With only one corner filled nothing moves. Once both hold a wagon, the train is at x 1
        // within 5 frames, and the scene changes within 11 frames, past the 1 s of
        // timeToNextScreen, with the ad shown once.
        Frames(5);
        Assert.Equal(0f, X(train.gameObject));
        Assert.False(sound.isPlaying);
        wagonTwo.wagon = Make("Wagon2");
        Frames(5);
        Assert.True(sound.isPlaying);
        Assert.True(wagonHead.active);
        Assert.Equal(1f, X(train.gameObject), 3);
        Assert.Equal("", Scene);
        Frames(6);
        Assert.Equal("Three", Scene);
        Assert.Equal(1, adds.shown);
    }
}

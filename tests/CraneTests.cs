/*
 * Runs the crane scripts frame by frame and checks positions, sounds and crates against fixed
 * numbers. The constructor builds one crane with its hook as a child, so the hook's world position
 * follows the crane, plus a crate prefab and the four arrow buttons, all pointing at the same
 * crane. Each test presses a button by holding the pointer on its position for a number of frames,
 * or leaves the button up, then compares coordinates to three decimals.
 */
using UnityEngine;
using Xunit;

/// <summary>The crane, its rope and hook, the slots and the train that waits for them.</summary>
public class CraneTests : World
{
    private readonly GameObject crane, hook, crate;
    private readonly Zuraw zuraw;

    // Crane at (0, 4), its hook at (0, 1); the four arrow buttons at x 10, 12, 14, 16 on y 0.
    public CraneTests()
    {
        crane = Make("Crane", 0, 4);
        zuraw = crane.AddComponent<Zuraw>();
        crane.AddComponent<AudioSource>();
        hook = Make("Hook", 0, 1);
        hook.transform.parent = crane.transform;
        zuraw.uchwyt = hook;
        crate = Host.Prefab("Crate");
        crate.AddComponent<BoxCollider2D>();
        Make("Right", 10, 0, box: 1).AddComponent<ButtonRight>().zuraw = crane;
        Make("Left", 12, 0, box: 1).AddComponent<ButtonLeft>().zuraw = crane;
        Make("Down", 14, 0, box: 1).AddComponent<ButtonDown>().zuraw = crane;
        Make("Up", 16, 0, box: 1).AddComponent<ButtonUp>().zuraw = crane;
    }

    [Fact]
    public void CraneButtonsMoveTheCraneAndItsSound()
    {
        // Five frames held on Right at (10, 0): the assertions expect 0.1 a frame, 0.5 in all, and
        // the hook moves the same because it is a child.
        Frames(5, 10, 0, true);
        Assert.Equal(0.5f, X(crane), 3);
        Assert.Equal(0.5f, X(hook), 3);
        Assert.False(crane.GetComponent<AudioSource>().mute);
        // Down lowers the hook from 1 to 0.8 in two frames. Releasing for two frames is expected
        // to mute the crane's sound.
        Frames(2, 14, 0, true);
        Assert.Equal(0.8f, Y(hook), 3);
        Frames(2, 14, 0, false);
        Assert.True(crane.GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void CraneStopsAtItsLimitsAndIgnoresPressesBeside()
    {
        // A hundred frames would carry the crane far past its range, so the assertions check that
        // it is held at x 7 on the right, x 0 on the left, and the hook between y -1 and 1.
        Frames(100, 10, 0, true);
        Assert.Equal(7f, X(crane), 3);
        Frames(100, 12, 0, true);
        Assert.Equal(0f, X(crane), 3);
        Frames(100, 14, 0, true);
        Assert.Equal(-1f, Y(hook), 3);
        Frames(100, 16, 0, true);
        Assert.Equal(1f, Y(hook), 3);
        // x 11 is one unit from the Right and Left centres, outside their default 1 by 1 boxes, so
        // nothing moves and the sound stays muted.
        Frames(5, 11, 0, true);
        Assert.Equal(0f, X(crane), 3);
        Assert.Equal(1f, Y(hook), 3);
        Assert.True(crane.GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void RopeReachesUpToTheHook()
    {
        var rope = Make("Rope", 0, 1);
        rope.transform.parent = hook.transform;
        var line = rope.AddComponent<LineRenderer>();
        rope.AddComponent<LineLogic>();
        // Moving the hook after the rope is parented carries the rope with it. One frame then lets
        // LineLogic set both line points.
        hook.transform.position = new Vector3(0, -3);
        Frames();
        Assert.Equal(0f, line.GetPosition(0).y);
        Assert.Equal(3f, line.GetPosition(1).y, 3);
    }

    [Fact]
    public void HookRisesAndMakesACrateThatTravelsWithIt()
    {
        var uchwyt = hook.AddComponent<Uchwyt>();
        uchwyt.spawnObject = crate;
        uchwyt.spawnY = 4.5f;
        // With currentY set before any frame, the hook is expected at y 0.3 after three frames
        // with no crate yet, and it should have a crate within five more.
        zuraw.currentY = 1;
        Frames(3);
        Assert.Null(uchwyt.skrzynia);
        Assert.Equal(0.3f, Y(hook), 3);
        Frames(5);
        Assert.NotNull(uchwyt.skrzynia);
        // The crate is expected one unit above the hook. It has to stay there while the crane
        // moves right.
        Assert.Equal(Y(hook) + 1, Y(uchwyt.skrzynia), 3);
        Frames(5, 10, 0, true);
        Assert.Equal(X(hook), X(uchwyt.skrzynia), 3);
        Assert.Equal(Y(hook) + 1, Y(uchwyt.skrzynia), 3);
    }

    [Fact]
    public void SlotTakesTheHooksCrateAndANewOneComes()
    {
        var uchwyt = hook.AddComponent<Uchwyt>();
        uchwyt.spawnObject = crate;
        uchwyt.spawnY = 4.5f;
        var slotObject = Make("Slot", 0, -0.2f, "Slot", 1);
        var slot = slotObject.AddComponent<Slot>();
        slot.uchwyt = hook;
        slotObject.AddComponent<AudioSource>();
        // One frame lets the hook make its first crate. Holding Down then lowers it onto the slot,
        // which should take that same crate as its child at y -0.2 and play its sound.
        Frames();
        var first = uchwyt.skrzynia;
        Frames(20, 14, 0, true);
        Assert.Same(first, slot.skrzynia);
        Assert.Same(slotObject.transform, first.transform.parent);
        Assert.Equal(-0.2f, Y(first), 3);
        Assert.True(slotObject.GetComponent<AudioSource>().isPlaying);
        // After release the hook should carry a new crate, not the one left in the slot.
        Frames(20, 14, 0, false);
        Assert.NotNull(uchwyt.skrzynia);
        Assert.NotSame(first, uchwyt.skrzynia);
    }

    /// <summary>
    /// With chance 100 one advert is shown only when an AdMob object exists. With chance 0 none is
    /// shown, and scene Two loads in every row.
    /// </summary>
    [Theory]
    [InlineData(100, true, 1)]
    [InlineData(100, false, 0)]
    [InlineData(0, true, 0)]
    public void TrainLeavesWhenEverySlotIsLoaded(int chanceToAdds, bool withAdMob, int adverts)
    {
        var adds = withAdMob ? Make("AdMob", tag: "AdMob").AddComponent<Adds>() : null;
        var target = Make("Target", 20, 0, "Target");
        var train = Make("Train", 5, 0);
        var moveTo = train.AddComponent<MoveTo>();
        var leave = train.AddComponent<RunTrainIfFully>();
        train.AddComponent<AudioSource>();
        leave.timeToNextScreen = 1;
        leave.chanceToAdds = chanceToAdds;
        var slots = new[] { Make("Slot1", tag: "Slot").AddComponent<Slot>(), Make("Slot2", tag: "Slot").AddComponent<Slot>() };
        // Slots are filled by setting skrzynia directly, without the crane; with one of two
        // filled, the train has to stay put for twenty frames.
        slots[0].skrzynia = Make("Crate1");
        Frames(20);
        Assert.False(moveTo.active);
        Assert.False(train.GetComponent<AudioSource>().isPlaying);
        slots[1].skrzynia = Make("Crate2");
        Frames(5);
        Assert.True(train.GetComponent<AudioSource>().isPlaying);
        Assert.Same(target, moveTo.target);
        // The train starts at x 5 and is expected at 5.4 five frames after the second slot is
        // filled.
        Assert.Equal(5.4f, X(train), 3);
        Assert.Equal("", Scene);
        Frames(6);
        Assert.Equal("Two", Scene);
        Assert.Equal(adverts, adds?.shown ?? 0);
    }
}

/*
 * Plays the ship level's scripts with the hook moved by hand: each step sets its position and runs
 * one frame. The first test checks that the hook picks up a crate tagged Skrzynia on contact,
 * carries only one at a time and drops it in the slot, where it is retagged Skrzynia-end. The
 * other two count Skrzynia-end objects to decide when the ship sails off and when a click on the
 * medal loads Main.
 */
using UnityEngine;
using Xunit;

/// <summary>The hook that carries crates onto the ship, the ship, the medal.</summary>
public class ShipTests : World
{
    [Fact]
    public void HookCarriesOneCrateAtATimeIntoTheSlot()
    {
        var hook = Make("Hook", 0, 5, "Uchwyt", 1);
        var uchwyt = hook.AddComponent<Uchwyt2>();
        hook.AddComponent<AudioSource>();
        var first = Make("First", 2, 0, "Skrzynia", 1);
        var second = Make("Second", 4, 0, "Skrzynia", 1);
        var slot = Make("Slot", 8, 0, box: 1);
        slot.AddComponent<SkrzyniaSlot>();
        slot.AddComponent<AudioSource>();
        // A first frame lets each Start run before anything moves.
        Frames();
        // The hook touches First at (2, 0), lifts to (2, 3), then lands on Second at (4, 0) while
        // still holding First, so First is carried to x 4 and Second is left alone.
        foreach (var (x, y) in new[] { (2f, 0f), (2f, 3f), (4f, 0f) })
        {
            hook.transform.position = new Vector3(x, y);
            Frames();
        }
        Assert.Same(first, uchwyt.skrzynia);
        Assert.True(hook.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(4f, X(first), 3);
        Assert.Null(second.transform.parent);
        // At (8, 0.4) the hook's box overlaps the slot's, since 0.4 is under 1, so the crate is
        // dropped there.
        hook.transform.position = new Vector3(8, 0.4f);
        Frames();
        Assert.Null(uchwyt.skrzynia);
        Assert.Same(slot.transform, first.transform.parent);
        Assert.Equal(0f, Y(first), 3);
        Assert.Equal("Skrzynia-end", first.tag);
        Assert.True(slot.GetComponent<AudioSource>().isPlaying);
        // Back on Second and then over the slot: Second can be picked now that the hook is empty.
        foreach (var (x, y) in new[] { (4f, 0f), (8f, 0.4f) })
        {
            hook.transform.position = new Vector3(x, y);
            Frames();
        }
        Assert.Same(second, uchwyt.skrzynia);
        Assert.Equal("Skrzynia", second.tag);
    }

    [Fact]
    public void ShipLeavesOnceEnoughCratesAreOnBoard()
    {
        var adds = Make("AdMob", tag: "AdMob").AddComponent<Adds>();
        var ship = Make("Ship");
        var moveTo = ship.AddComponent<MoveTo>();
        ship.AddComponent<AudioSource>();
        var end = ship.AddComponent<EndIfAllSkrzyniaOnShip>();
        // One Skrzynia-end crate does not start the ship in five frames; a second does within two,
        // and scene Seven loads within four more, after one advert.
        end.timeToEnd = 300;
        end.chanceToAdds = 100;
        Make("Crate1", tag: "Skrzynia-end");
        Frames(5);
        Assert.False(moveTo.active);
        Make("Crate2", tag: "Skrzynia-end");
        Frames(2);
        Assert.True(moveTo.active);
        Assert.True(ship.GetComponent<AudioSource>().isPlaying);
        Assert.Equal("", Scene);
        Frames(4);
        Assert.Equal("Seven", Scene);
        Assert.Equal(1, adds.shown);
    }

    [Fact]
    public void MedalComesInAndAFreshClickLoadsMain()
    {
        var medal = Make("Medal", 0, 10);
        var moveTo = medal.AddComponent<MoveTo>();
        moveTo.target = Make("Centre");
        moveTo.speed = 10;
        var sound = medal.AddComponent<AudioSource>();
        medal.AddComponent<EndIfAllShipmentInGroundAndViewMedal>();
        Make("Crate1", tag: "Skrzynia-end");
        Make("Crate2", tag: "Skrzynia-end");
        Frames(1, 0, 0, true);
        Assert.True(sound.isPlaying);
        // Stopped by hand, so the later check shows arrival adds no sound.
        sound.Stop();
        Frames(15, 0, 0, true);
        Assert.True(moveTo.complete);
        Assert.False(sound.isPlaying);
        Assert.Equal("", Scene);
        // A button still held from before is not enough: only a release followed by a new press
        // loads Main.
        Frames(1, 0, 0, false);
        Frames(1, 0, 0, true);
        Assert.Equal("Main", Scene);
    }
}

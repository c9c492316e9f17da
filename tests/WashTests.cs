/*
 * Sets up a wash machine that a MoveTo pulls home to the origin, a car it can be dragged over, and
 * foam that removes itself after 500 ms. The tests check foam spawning, the machine being used up,
 * its return home on release, and the train leaving once no WashMachine-tagged object remains.
 */
using UnityEngine;
using Xunit;

/// <summary>The wash machine dragged over the car, and the train that leaves after it.</summary>
public class WashTests : World
{
    private readonly GameObject machine;
    private readonly TimerObjectSpawner spawner;

    // Machine at home (0, 0) pulled back by its MoveTo; the car under x 4 to 6; foam lasts 500 ms.
    public WashTests()
    {
        var foam = Host.Prefab("Foam");
        foam.tag = "Foam";
        foam.AddComponent<AutoRemovable>().timeToRemoveInMs = 500;
        var car = Make("Car", 5, 0, box: 2);
        machine = Make("Wash", 0, 0, "WashMachine", 1);
        // The machine is at z -1, while foam spawned over the car is checked to be at z 0.
        machine.transform.position = new Vector3(0, 0, -1);
        machine.AddComponent<AudioSource>();
        machine.AddComponent<MovableObject>();
        var moveTo = machine.AddComponent<MoveTo>();
        moveTo.target = Make("Home");
        moveTo.speed = 20;
        machine.AddComponent<AutoBack>();
        spawner = machine.AddComponent<TimerObjectSpawner>();
        spawner.objectToSpawn = foam;
        // After one spawn and a release, the test expects this count to read 2.
        spawner.spawnToDelete = 3;
        machine.AddComponent<SpawnBetween>().spawnOn = car;
    }

    /// <summary>
    /// Counts live foam by tag, so foam that has removed itself drops out.
    /// </summary>
    private static int Foam => GameObject.FindGameObjectsWithTag("Foam").Length;

    [Fact]
    public void WashingOverTheCarMakesFoamUntilTheMachineIsUsedUp()
    {
        Frames(1, 0, 0, true);
        Assert.Equal(0, Foam);
        Frames(1, 5, 0, true);
        Assert.Equal(1, Foam);
        Assert.Equal(0f, GameObject.FindGameObjectWithTag("Foam").transform.position.z);
        Assert.True(machine.GetComponent<AudioSource>().isPlaying);
        Frames(3);
        Assert.Equal(2, Foam);
        // The machine is gone once its spawns run out; foam lives 500 ms, 5 frames, so 4 more
        // frames leave none.
        Frames(5);
        Assert.Empty(GameObject.FindGameObjectsWithTag("WashMachine"));
        Frames(4);
        Assert.Equal(0, Foam);
    }

    [Fact]
    public void ReleasedMachineGoesHomeAndStopsWashing()
    {
        Frames(1, 0, 0, true);
        Frames(2, 5, 0, true);
        // MoveTo stays off while the machine is dragged and is switched back on at release, which
        // also stops the sound.
        Assert.False(machine.GetComponent<MoveTo>().active);
        Frames(2, 5, 0, false);
        Assert.True(machine.GetComponent<MoveTo>().active);
        Assert.False(machine.GetComponent<AudioSource>().isPlaying);
        Frames(10);
        Assert.Equal(0f, X(machine), 3);
        Assert.Equal(2, spawner.spawnToDelete);
    }

    [Fact]
    public void TrainLeavesOnceNoWashMachineIsLeft()
    {
        var adds = Make("AdMob", tag: "AdMob").AddComponent<Adds>();
        var target = Make("Target", 20, 0, "Target");
        var train = Make("Train");
        var moveTo = train.AddComponent<MoveTo>();
        train.AddComponent<AudioSource>();
        var leave = train.AddComponent<TrainRunAfterWash>();
        leave.timeToNextScreen = 1;
        leave.chanceToAdds = 100;
        // With the machine still present the train waits, even for 2 s, twice its 1 s timer.
        Frames(20);
        Assert.False(moveTo.active);
        Object.Destroy(machine);
        Frames(5);
        Assert.True(train.GetComponent<AudioSource>().isPlaying);
        Assert.Same(target, moveTo.target);
        Assert.Equal("", Scene);
        // The scene is unchanged 5 frames after the machine goes and set 7 frames later, past the
        // 1 s of timeToNextScreen.
        Frames(7);
        Assert.Equal("Four", Scene);
        Assert.Equal(1, adds.shown);
    }
}

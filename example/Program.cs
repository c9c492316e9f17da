// Sets up the first level from the scripts of src/ on the engine stand-in and plays it as a player
// would: the crane puts a crate in each slot, the train leaves and scene "Two" loads.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    static GameObject Make(string name, float x, float y, string tag = "Untagged", bool box = false)
    {
        var obj = new GameObject(name) { tag = tag };
        obj.transform.position = new Vector3(x, y);
        if (box) obj.AddComponent<BoxCollider2D>();
        return obj;
    }

    public static void Main()
    {
        // The frame loop below runs only while the active scene is named One, so the world has to
        // start under that name.
        Host.Reset("One");
        // Kept out of play, this crate gets no frames of its own and only serves as the template
        // behind uchwyt.spawnObject; Instantiate copies its collider into each clone.
        var crate = Host.Prefab("Skrzynia");
        crate.AddComponent<BoxCollider2D>();

        var crane = Make("Zuraw", 0, 4);
        var zuraw = crane.AddComponent<Zuraw>();
        crane.AddComponent<AudioSource>();
        var hook = Make("Uchwyt", 0, 1);
        // As a child the hook keeps a fixed offset from the crane, so moving the crane carries the
        // hook and, through the hook, the rope.
        hook.transform.parent = crane.transform;
        zuraw.uchwyt = hook;
        var uchwyt = hook.AddComponent<Uchwyt>();
        uchwyt.spawnObject = crate;
        uchwyt.spawnY = 4.5f;
        var rope = Make("Lina", 0, 1);
        rope.transform.parent = hook.transform;
        rope.AddComponent<LineRenderer>();
        rope.AddComponent<LineLogic>();

        var right = Make("ButtonRight", 10, -4, box: true);
        right.AddComponent<ButtonRight>().zuraw = crane;
        Make("ButtonLeft", 12, -4, box: true).AddComponent<ButtonLeft>().zuraw = crane;
        var down = Make("ButtonDown", 14, -4, box: true);
        down.AddComponent<ButtonDown>().zuraw = crane;
        Make("ButtonUp", 16, -4, box: true).AddComponent<ButtonUp>().zuraw = crane;

        var slots = new Slot[2];
        for (int i = 0; i < slots.Length; i++)
        {
            // Slots sit at x 3 and 6 on y -0.2 and are tagged Slot, each told which hook to take
            // crates from.
            var slot = Make("Slot" + (i + 1), 3 + 3 * i, -0.2f, "Slot", true);
            slots[i] = slot.AddComponent<Slot>();
            slots[i].uchwyt = hook;
            slot.AddComponent<AudioSource>();
        }

        Make("Target", -20, -2, "Target");
        var train = Make("Pociag", -5, -2);
        var moveTo = train.AddComponent<MoveTo>();
        train.AddComponent<RunTrainIfFully>();
        train.AddComponent<AudioSource>();
        var adds = Make("AdMob", 0, 0, "AdMob").AddComponent<Adds>();

        GameObject lastCrate = null;
        int filled = 0;
        bool leaving = false;
        // Ends when another scene becomes active, or after 9999 frames so that a stuck run still
        // stops.
        for (int frame = 1; SceneManager.GetActiveScene().name == "One" && frame < 10000; frame++)
        {
            // The player's hand: with a crate on the hook, over to the next slot, then down.
            Host.button = filled < slots.Length && uchwyt.skrzynia != null;
            // The 0.001 margin absorbs float error from many small steps: for slot 1 at x 3 the
            // pointer stays on Right until the crane reaches about x 3, then moves to Down.
            bool overSlot = filled < slots.Length && crane.transform.position.x >= slots[filled].transform.position.x - 0.001f;
            Host.pointer = (overSlot ? down : right).transform.position;
            Host.Frame(0.1f);

            // A crate counts as new once the hook holds a different object from the last one seen.
            if (uchwyt.skrzynia != null && uchwyt.skrzynia != lastCrate)
            {
                lastCrate = uchwyt.skrzynia;
                Console.WriteLine($"frame {frame}: crate made at {lastCrate.transform.position}");
            }
            // Slots fill in order, so only the next empty one needs checking each frame.
            if (filled < slots.Length && slots[filled].skrzynia != null)
            {
                filled++;
                Console.WriteLine($"frame {frame}: crate in slot {filled} at {slots[filled - 1].skrzynia.transform.position}");
            }
            // leaving keeps the departure line to one print.
            if (moveTo.active && !leaving)
            {
                leaving = true;
                Console.WriteLine($"frame {frame}: train leaving for {moveTo.target.name}");
            }
        }
        Console.WriteLine($"scene loaded: {SceneManager.GetActiveScene().name}");
        Console.WriteLine(adds.shown > 0 ? "advert shown before the scene" : "no advert this time");
    }
}

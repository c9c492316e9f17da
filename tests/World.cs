/*
 * Base class for the tests: each constructor resets Host, and Make builds tagged objects at a
 * position with an optional square collider. Frames steps Host 0.1 s at a time, with a pointer and
 * button that stay set between calls.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Makes objects in an emptied stand-in world and runs frames, pointer and button as a player's.</summary>
public abstract class World
{
    protected World() => Host.Reset();

    protected static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged", float box = 0)
    {
        var obj = new GameObject(name) { tag = tag };
        obj.transform.position = new Vector3(x, y);
        if (box > 0) obj.AddComponent<BoxCollider2D>().size = new Vector2(box, box);
        return obj;
    }

    protected static void Frames(int count, float x, float y, bool pressed)
    {
        // These values persist, so a later Frames(count) keeps holding or releasing at the same
        // spot.
        Host.pointer = new Vector3(x, y);
        Host.button = pressed;
        Frames(count);
    }

    protected static void Frames(int count = 1)
    {
        for (int i = 0; i < count; i++) Host.Frame(0.1f);
    }

    protected static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

    protected static float X(GameObject obj) => obj.transform.position.x;

    protected static float Y(GameObject obj) => obj.transform.position.y;
}

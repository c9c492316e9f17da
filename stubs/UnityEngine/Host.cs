// Stand-in for the Unity engine (not Unity itself): the host side that runs frames. Frame calls
// Start once before each enabled behaviour's first Update, then Update, then the trigger messages,
// then the pending destroys and scene loads.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static Vector3 pointer;
        public static bool button;
        internal static string sceneName = "";
        internal static bool sceneLoaded;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static HashSet<Object> destroyed = new HashSet<Object>();
        internal static HashSet<Transform> kept = new HashSet<Transform>();
        private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>Empties the world: no objects, scene name as given, pointer at zero, button up.</summary>
        public static void Reset(string scene = "")
        {
            objects.Clear(); destroyed.Clear(); kept.Clear(); touching.Clear();
            sceneName = scene; sceneLoaded = false;
            pointer = Vector3.zero; button = false;
        }

        /// <summary>A template for Instantiate that is not in play, as a prefab.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.started && b.enabled))
                Send(behaviour, "Update");
            // Trigger messages here come after the Updates and need only two overlapping enabled
            // colliders on different objects, while Unity sends them from its physics step before
            // Update and only where a Rigidbody2D and a collider marked as trigger take part.
            Triggers();
            EndOfFrame();
        }

        internal static IEnumerable<Collider2D> Colliders() =>
            objects.SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled);

        private static void Triggers()
        {
            var colliders = Colliders().ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            foreach (var pair in now)
                Touch(pair, touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            foreach (var pair in touching.Where(p => !now.Contains(p)))
                Touch(pair, "OnTriggerExit2D");
            touching = now;
        }

        private static void Touch((Collider2D, Collider2D) pair, string message)
        {
            foreach (var behaviour in pair.Item1.gameObject.components.OfType<MonoBehaviour>().ToList())
                Send(behaviour, message, pair.Item2);
            foreach (var behaviour in pair.Item2.gameObject.components.OfType<MonoBehaviour>().ToList())
                Send(behaviour, message, pair.Item1);
        }

        private static void Send(MonoBehaviour behaviour, string message, Collider2D other = null)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new object[] { other });
        }

        private static void EndOfFrame()
        {
            foreach (var obj in destroyed)
            {
                if (obj is Component component) component.gameObject.components.Remove(component);
                else objects.RemoveAll(o => IsUnder(o.transform, ((GameObject)obj).transform));
            }
            destroyed.Clear();
            if (sceneLoaded)
            {
                objects.RemoveAll(o => !kept.Contains(o.transform.root));
                sceneLoaded = false;
            }
        }

        private static bool IsUnder(Transform transform, Transform ancestor) =>
            transform != null && (transform == ancestor || IsUnder(transform.parent, ancestor));
    }
}

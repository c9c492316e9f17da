// Stand-in for the Unity engine (not Unity itself): sound, sprite and line components hold their
// state only; nothing is heard or drawn.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class SpriteRenderer : Behaviour
    {
        public Material material = new Material();
    }

    public class LineRenderer : Component
    {
        private Vector3[] points = new Vector3[0];
        public void SetPositions(Vector3[] positions) => points = (Vector3[])positions.Clone();
        public Vector3 GetPosition(int index) => points[index];
    }
}

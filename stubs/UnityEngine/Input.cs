// Stand-in for the Unity engine (not Unity itself): input, time, log and camera. The pointer and
// the button are set by the host side (Host.pointer, Host.button); screen units are world units.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition => Host.pointer;

        public static bool GetMouseButton(int button) => button == 0 && Host.button;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.Error.WriteLine(message);
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();

        /// <summary>Screen units are world units here.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}

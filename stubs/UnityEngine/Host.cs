// Host side of the Unity stand-in, not Unity API: what the Unity player and its scene files do
// for the scripts. Registers scene builders, runs frames, sets input and reachability, and starts
// afresh for tests.
using System;

namespace UnityEngine
{
    public static class Host
    {
        public static void Register(string scene, Action build) { Engine.scenes[scene] = build; }

        // Builds objects as a scene does: they wake when the builder returns.
        public static void Build(Action build) { Engine.Build(build); }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0; i--) Engine.Frame();
        }

        public static GameObject[] Objects { get { return Engine.objects.ToArray(); } }

        // How many scenes have loaded, reloads included.
        public static int Loads { get { return Engine.loads; } }

        // Input for the next frame.
        public static void Press(string button) { Input.buttons.Add(button); }
        public static void Press(KeyCode key) { Input.keys.Add(key); }

        public static void Mouse(Vector3 position, float x, float y)
        {
            Input.mousePosition = position;
            Input.axes["Mouse X"] = x;
            Input.axes["Mouse Y"] = y;
        }

        public static void SetReachability(NetworkReachability reachability) { Application.internetReachability = reachability; }

        // Destroys everything, kept objects too, and drops what is pending.
        public static void Reset() { Engine.Reset(); }
    }
}

// Stand-in for Control Freak 2's ControlFreak2.CF2Input, CFCursor and CFScreen (read the host's Unity input state).
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static float GetAxis(string axisName) { return Input.GetAxis(axisName); }
        public static bool GetButtonDown(string buttonName) { return Input.GetButtonDown(buttonName); }
        public static bool GetKeyDown(KeyCode key) { return Input.GetKeyDown(key); }
    }

    public static class CFCursor
    {
        public static bool visible = true;

        internal static void ResetHostState() { visible = true; CFScreen.lockCursor = false; }
    }

    public static class CFScreen
    {
        public static bool lockCursor;
    }
}

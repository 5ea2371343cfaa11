// Stand-in for the Standard Assets cross-platform input (not its code): a button counts as pressed
// down during the frame after the host pressed it.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        // Made on the first press, so that a new player process (a fresh test) starts with none.
        static Dictionary<string, int> pressedFor;

        /// <summary>The host presses a button between frames.</summary>
        public static void SetButtonDown(string name)
        {
            (pressedFor ?? (pressedFor = new Dictionary<string, int>()))[name] = Time.frameCount + 1;
        }

        public static bool GetButtonDown(string name)
        {
            return pressedFor != null && pressedFor.TryGetValue(name, out int frame) && frame == Time.frameCount;
        }
    }
}

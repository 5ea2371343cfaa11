// Stand-in for the Standard Assets cross-platform input (not its code): a button counts as pressed
// down during the frame after the host pressed it.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, int> pressedFor = new Dictionary<string, int>();

        /// <summary>The host presses a button between frames.</summary>
        public static void SetButtonDown(string name)
        {
            pressedFor[name] = Time.frameCount + 1;
        }

        public static bool GetButtonDown(string name)
        {
            return pressedFor.TryGetValue(name, out int frame) && frame == Time.frameCount;
        }
    }
}

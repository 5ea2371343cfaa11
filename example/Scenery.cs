using UnityEngine;

public static partial class Scenes
{
    /// <summary>The farm's arrows, cameras, movers, races, traffic, terrain and effects.</summary>
    static void Scenery(manage m)
    {
    }
}

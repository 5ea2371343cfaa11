/*
 * Builds a set of meshes that cover a totalWidth by totalHeight grid, split into chunks of at most
 * 21666 triangles, and caches them in static fields. GetMeshes reuses the cache when the grid
 * matches; otherwise it destroys the old meshes through Cleanup and rebuilds each chunk with
 * GetMesh.
 */
using System;
using System.Linq;

using UnityEngine;

/// <summary>
/// Generates one triangle per screen tile, with all three vertices at the tile's lower-left corner
/// and UVs marking which corner each vertex stands for.
/// </summary>
[Serializable]
public class Triangles : MonoBehaviour
{
    [NonSerialized]
    public static Mesh[] meshes;
    [NonSerialized]
    public static int currentTris;
    [NonSerialized]
    public static int currentWidth;

    public static bool HasMeshes()
    {
        // False when nothing is cached or when any slot was destroyed or never filled, which
        // forces a rebuild.
        return meshes != null && !meshes.Any(x => null == x);
    }

    public static void Cleanup()
    {
        if (meshes != null)
        {
            for (int i = 0, c = meshes.Length; i < c; i++)
            {
                if (null != meshes[i])
                {
                    DestroyImmediate(meshes[i]);
                    meshes[i] = null;
                }
            }
            meshes = null;
        }
    }

    public static Mesh[] GetMeshes(int totalWidth, int totalHeight)
    {
        // The cache is keyed on the width and the tile count, so a swapped layout gets its own meshes.
        if (HasMeshes() && currentTris == totalWidth * totalHeight && currentWidth == totalWidth)
        {
            return meshes;
        }

        // 21666 triangles is 64998 vertices per chunk, since each triangle has its own three
        // vertices.
        const int maxTrisPerMesh = 21666;
        int trisCount = totalWidth * totalHeight;
        currentTris = trisCount;
        currentWidth = totalWidth;
        // Example: a 200 by 150 grid gives 30000 triangles and two meshes, the second holding
        // 8334.
        int meshCount = Mathf.CeilToInt(1f * trisCount / (1f * maxTrisPerMesh));

        Cleanup();
        meshes = new Mesh[meshCount];

        for (int m = 0, offset = 0; offset < trisCount; m++, offset += maxTrisPerMesh)
        {
            int currentCount = Mathf.FloorToInt(Mathf.Clamp(trisCount - offset, 0, maxTrisPerMesh));
            meshes[m] = GetMesh(currentCount, offset, totalWidth, totalHeight);
        }

        return meshes;
    }

    public static Mesh GetMesh(int triCount, int triOffset, int totalWidth, int totalHeight)
    {
        Mesh m = new Mesh();
        // DontSave keeps the mesh out of saved scenes and out of automatic unloading, so Cleanup
        // has to destroy it explicitly.
        m.hideFlags = HideFlags.DontSave;

        Vector3[] vertices = new Vector3[triCount * 3];
        Vector2[] uvs = new Vector2[triCount * 3];
        Vector2[] screenUvs = new Vector2[triCount * 3];
        int[] tris = new int[triCount * 3];

        // triOffset carries the tile numbering across chunks, so each tile lands in exactly one
        // mesh.
        for (int i = 0; i < triCount; i++)
        {
            int i3 = i * 3;
            int idx = triOffset + i;

            // Tiles are numbered row by row: with width 4 and height 2, idx 5 gives x 0.25 and y
            // 0.5, which becomes position (-0.5, 0, 1) in the -1..1 range below.
            float x = Mathf.Floor(idx % (float)totalWidth) / totalWidth;
            float y = Mathf.Floor(idx / (float)totalWidth) / totalHeight;

            // (x,y) is at the bottom left of the tile
            Vector3 p = new Vector3(x * 2 - 1, y * 2 - 1, 1);

            vertices[i3 + 0] = p;
            vertices[i3 + 1] = p;
            vertices[i3 + 2] = p;

            uvs[i3 + 0] = new Vector2(0, 0);
            uvs[i3 + 1] = new Vector2(1, 0);
            uvs[i3 + 2] = new Vector2(0, 1);

            screenUvs[i3 + 0] = new Vector2(x, y); // lower left
            screenUvs[i3 + 1] = new Vector2(x, y); // lower left
            screenUvs[i3 + 2] = new Vector2(x, y); // lower left

            tris[i3 + 0] = i3 + 0;
            tris[i3 + 1] = i3 + 1;
            tris[i3 + 2] = i3 + 2;
        }

        m.vertices = vertices;
        m.triangles = tris;
        m.uv = uvs;
        m.uv2 = screenUvs;

        return m;
    }

    public virtual void Main()
    {
    }
}

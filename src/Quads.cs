/*
 * Builds and caches static meshes with one quad per cell of a width-by-height grid, split so that
 * no mesh exceeds the per-mesh vertex limit. GetMeshes returns the cached set when the grid
 * matches; otherwise Cleanup destroys the old meshes and GetMesh builds each chunk from its
 * starting quad.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Quads : MonoBehaviour
{
	[System.NonSerialized]
	public static Mesh[] meshes;
	[System.NonSerialized]
	public static int currentQuads;
	[System.NonSerialized]
	public static int currentWidth;
	
	/// <summary>
	/// Returns false for a missing array or any null entry; Unity's null comparison also treats
	/// destroyed meshes as null, so a destroyed mesh forces a rebuild.
	/// </summary>
	public static bool HasMeshes(){
		if(meshes == null)
			return false;

		foreach(Mesh mesh in meshes)
		{
			if(null == mesh)
			{
				return false;
			}
		}
		return true;
	}


	
	public static void Cleanup ()
	{
		if (meshes != null) {
			for (int i = 0; i < meshes.Length; i++) {
				if (null != meshes[i])
				{
					DestroyImmediate (meshes[i]);
					meshes[i] = null;
				}
			}
			meshes = null;
		}
	}


	// We need to create multiple meshes since in heavily tesselated scenarios we might be limited to the 65000 vertices per mesh limit
	public static Mesh[] GetMeshes (int totalWidth, int totalHeight)
	{
		// Reuse keys on the width and the quad count: 64x32 and 32x64 get their own meshes.
		if (HasMeshes() && currentQuads == totalWidth*totalHeight && currentWidth == totalWidth) {
			return meshes;
		}
		
		int maxQuads = 10833; // 65000/6

		int totalQuads = totalWidth*totalHeight;
		currentQuads = totalQuads;
		currentWidth = totalWidth;
		// Example: a 128 by 128 grid gives 16384 quads, so CeilToInt(16384/10833) makes 2 meshes
		// of 10833 and 5551 quads; a zero-sized grid makes an empty array.
		int meshCount = Mathf.CeilToInt((1.0f*totalQuads)/(1.0f*maxQuads));
		Cleanup ();
		meshes = new Mesh[meshCount];
		
		int meshIndex = 0;
		for (int i = 0; i < totalQuads; i+=maxQuads) {
			int quads = Mathf.FloorToInt(Mathf.Clamp(totalQuads-i,0,maxQuads));
			meshes[meshIndex] = GetMesh (quads, i, totalWidth, totalHeight);
			meshIndex++;
		}

		return meshes;
	}
	
	/// <summary>
	/// Each quad gets 4 vertices and 6 indices.
	/// </summary>
	public static Mesh GetMesh (int quadCount, int quadOffset, int totalWidth, int totalHeight)
	{
		Mesh m = new Mesh();
		m.hideFlags = HideFlags.DontSave;
		Vector3[] vertices = new Vector3[quadCount*4];
		Vector2[] uvs = new Vector2[quadCount*4];
		Vector2[] uv2 = new Vector2[quadCount*4];
		int[] triangles = new int[quadCount*6];
		int i2 = 0;
		int i3 = 0;
		
		for (int i=0;i<quadCount;i++) {
			i2 = i*4;
			i3 = i*6;
			int offsetId = quadOffset+i;
			// Quads are laid out row by row: with width 4 and height 2, quad 5 sits at x 0.25, y
			// 0.5, giving position (-0.5, 0, 1) in the -1..1 range.
			float x = Mathf.Floor(offsetId%totalWidth)/totalWidth;
			float y = Mathf.Floor(offsetId/totalWidth)/totalHeight;
			var pos = new Vector3(x*2.0f-1.0f,y*2.0f-1.0f,1.0f);
			// All four corners share one position and differ only in the first UV set; the second
			// UV set carries the cell's grid coordinate.
			vertices[i2+0] = pos;
			vertices[i2+1] = pos;
			vertices[i2+2] = pos;
			vertices[i2+3] = pos;
			uvs[i2+0] = new Vector2(0.0f,0.0f);
			uvs[i2+1] = new Vector2(1.0f,0.0f);
			uvs[i2+2] = new Vector2(0.0f,1.0f);
			uvs[i2+3] = new Vector2(1.0f,1.0f);
			uv2[i2+0] = new Vector2(x,y);
			uv2[i2+1] = new Vector2(x,y);
			uv2[i2+2] = new Vector2(x,y);
			uv2[i2+3] = new Vector2(x,y);
			triangles[i3+0] = i2 + 0;
			triangles[i3+1] = i2 + 1;
			triangles[i3+2] = i2 + 2;
			triangles[i3+3] = i2 + 1;
			triangles[i3+4] = i2 + 2;
			triangles[i3+5] = i2 + 3;
		}
		
		m.vertices = vertices;
		m.triangles = triangles;
		m.uv = uvs;
		m.uv2 = uv2;
		return m;
	}
}

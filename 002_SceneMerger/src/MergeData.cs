/*
 * Holds the parallel per-vertex lists and the one index list that form a single merged mesh, each
 * preallocated for 65535 entries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SceneMerger
{
	[System.Serializable]
	public class MergeData
	{
		public List<Vector3> vertexs = new List<Vector3>(65535);
		public List<Color> colors = new List<Color>(65535);
		public List<int> indices = new List<int>(65535);
		public List<Vector2> uv = new List<Vector2>(65535);
		public List<Vector2> uv2 = new List<Vector2>(65535);
		public List<Vector3> normals = new List<Vector3>(65535);
		public List<Vector4> tangents = new List<Vector4>(65535);

		/// <summary>
		/// Empties every list so one instance can serve batch after batch.
		/// </summary>
		public void Reset()
		{
			vertexs.Clear();
			colors.Clear();
			indices.Clear();
			uv.Clear();
			uv2.Clear();

			normals.Clear();
			tangents.Clear();
		}
	}
}

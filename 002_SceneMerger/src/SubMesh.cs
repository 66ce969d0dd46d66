/*
 * Holds one material slot of a placed mesh, with its indices, transform, lightmap data and atlas
 * region.
 */
using UnityEngine;

namespace SceneMerger
{
	[System.Serializable]
	public class SubMesh : ScriptableObject
	{
		public Mesh mesh;
		public Vector4 lightmapScaleOffset;
		public int lightmapIndex;
		public Material material;
		public TextureArea textureArea;
		public Matrix4x4 localToWorld;
		public int[] indices;
	}
}

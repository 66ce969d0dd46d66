/*
 * Wraps a list of SubMesh entries as a ScriptableObject; Batch groups entries that share one Mesh
 * here and reads the first entry's mesh.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SceneMerger
{
	[System.Serializable]
	public class SubMeshList : ScriptableObject
	{
		public List<SubMesh> list = new List<SubMesh>();

		public int Count
		{
			get
			{
				return list.Count;
			}
		}

		public SubMesh this[int i]
		{
			get
			{
				return list[i];
			}

			set
			{
				list[i] = value;
			}
		}

		public void Add(SubMesh subMesh)
		{
			list.Add(subMesh);
		}

		public void RemoveAt(int i)
		{
			list.RemoveAt(i);
		}
	}
}

/*
 * Merges one grid cell's batches in turn as nested coroutines, all sharing one static MergeData
 * buffer.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SceneMerger
{
	[System.Serializable]
	public class Area : ScriptableObject
	{
		public List<Batch> batches = new List<Batch>();

		public Batch FindBatch(string batchName)
		{
			return batches.Find(temp => temp.name == batchName);
		}

		public System.Collections.IEnumerator Merge(Texture texture, GameObject destNode)
		{
			foreach (var batch in batches)
			{

				yield return batch.Merge(texture, destNode, mergeData);
				// Emptying the shared buffer keeps one batch's vertices out of the next mesh.
				mergeData.Reset();

			}

			yield return null;
		}


		static MergeData mergeData = new MergeData();
	}
}

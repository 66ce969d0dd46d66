/*
 * Wraps a list of TextureArea objects as a ScriptableObject; its count, indexer, add and remove-at
 * all pass straight to the inner list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SceneMerger
{
	public class TextureAreaList : ScriptableObject
	{
		public List<TextureArea> textureAreaList = new List<TextureArea>();

		public int Count
		{
			get
			{
				return textureAreaList.Count;
			}
		}

		public TextureArea this[int i]
		{
			get
			{
				return textureAreaList[i];
			}

			set
			{
				textureAreaList[i] = value;
			}
		}

		public void Add(TextureArea textureArea)
		{
			textureAreaList.Add(textureArea);
		}

		public void RemoveAt(int i)
		{
			textureAreaList.RemoveAt(i);
		}
	}
}

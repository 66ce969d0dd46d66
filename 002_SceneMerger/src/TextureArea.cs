/*
 * Describes the pixel rect that one or more submeshes use in a source texture, together with the
 * placement flags and UV transform that the atlas packer fills in. Width and Height truncate the
 * rect to whole pixels, and meshInfoList holds each SubMesh that draws from this area.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SceneMerger
{
	[System.Serializable]
	public class TextureArea : ScriptableObject, System.IComparable<TextureArea>, IRect
	{
		public List<SubMesh> meshInfoList = new List<SubMesh>();
		public Texture2D texture;
		public Rect rect;
		public Matrix4x4 textureTrans;
		public bool isRotated = false;
		
		bool isMerged = false;

		public void InitTextureArea(Texture2D texture, Rect rect)
		{
			this.texture = texture;
			this.Rect = rect;
		}

		#region IRect members
		public Rect Rect
		{
			get
			{
				return this.rect;
			}

			set
			{
				this.rect = value;
			}
		}

		public int Width
		{
			get
			{
				return (int)this.rect.width;
			}
		}

		public int Height
		{
			get
			{
				return (int)this.rect.height;
			}
		}

		public int X
		{
			get
			{
				return (int)this.rect.x;
			}

			set
			{
				this.rect.x = value;
			}
		}

		public int Y
		{
			get
			{
				return (int)this.rect.y;
			}

			set
			{
				this.rect.y = value;
			}
		}
		#endregion
		#region CompareTo members

		public bool IsMerged
		{
			get
			{
				return this.isMerged;
			}

			set
			{
				this.isMerged = value;
			}
		}


		/// <summary>
		/// The larger area sorts first: comparing 10x10 against 4x4 returns 16 - 100 = -84.
		/// </summary>
		public int CompareTo(TextureArea x)
		{
			int thisArea = (int)this.rect.width * (int)this.rect.height;
			int thatArea = (int)x.rect.width * (int)x.rect.height;
			return thatArea - thisArea;
		}
		#endregion

		/// <summary>
		/// Hands this area's submeshes to another area, repointing those that still reference this
		/// one; AddMeshInfo skips any already listed.
		/// </summary>
		public void MergeTo(TextureArea area)
		{
			foreach (var meshInfo in this.meshInfoList)
			{
				if (meshInfo.textureArea == this)
				{
					meshInfo.textureArea = area;
				}

				area.AddMeshInfo(meshInfo);
			}
		}

		public void AddMeshInfo(SubMesh meshInfo)
		{
			if (this.meshInfoList.IndexOf(meshInfo) == -1)
			{
				this.meshInfoList.Add(meshInfo);
			}
		}

		public void Rotate()
		{
			this.isRotated = true;
		}
	}
}

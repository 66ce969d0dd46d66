/*
 * Packs texture rectangles into a width by height atlas and gives each one a UV transform into it.
 * Combine sorts the areas largest first. FillNode places one unplaced area at a tree node's corner
 * and offers the leftover space as two alternative pairs of child nodes, undoing a failed pair
 * with DeleteNode. After a full placement, ProcessUV walks the tree and sets each area's
 * textureTrans. The areas' IsMerged and isRotated flags carry placement state through the
 * recursion.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace SceneMerger
{
	internal class RectCombination
	{
		public List<TextureArea> areaList = new List<TextureArea>();
		private int widthMax;
		private int heightMax;
		/// <summary>
		/// Recomputed on each FillNode call; it decides whether more areas must follow the one just
		/// placed.
		/// </summary>
		private int remnant;

		public void AddRect(TextureArea obj)
		{
			this.areaList.Add(obj);
		}

		void ProcessUV(TreeNode node)
		{
			TextureArea textureArea = node.textureArea;
			if (textureArea == null)
			{
				return;
			}

			Vector4 uvTrans;
			// Map the used pixel rect onto 0..1: a texture 256 wide with rect x 64 and width 128
			// gives scaleX 2 and offset -0.5, so u 0.25 becomes 0.
			float scaleX = textureArea.texture.width / textureArea.rect.width;
			float scaleY = textureArea.texture.height / textureArea.rect.height;
			uvTrans.z = scaleX;
			uvTrans.w = scaleY;

			uvTrans.x = -textureArea.rect.x / textureArea.texture.width * scaleX;
			uvTrans.y = -textureArea.rect.y / textureArea.texture.height * scaleY;
			
			if (node.textureArea.isRotated)
			{
				// Scale, turn 90 degrees and shift to the node's right edge, so that u runs up the
				// node's height and v runs from its right edge leftward.
				scaleX = node.rect.width / this.widthMax;
				scaleY = node.rect.height / this.heightMax;

				Vector4 uvTrans2;

				uvTrans2.z = scaleX;
				uvTrans2.w = scaleY;
				
				uvTrans2.x = node.rect.x / this.widthMax;
				uvTrans2.y = node.rect.y / this.heightMax;

				node.textureArea.textureTrans = Matrix4x4.TRS(new Vector3(uvTrans.x, uvTrans.y, 0f), Quaternion.Euler(0, 0, 0), new Vector3(uvTrans.z, uvTrans.w, 1));

				Matrix4x4 trans2 = Matrix4x4.TRS(new Vector3(uvTrans2.x + uvTrans2.z, uvTrans2.y, 0f), Quaternion.Euler(0, 0, 90), new Vector3(uvTrans2.w, uvTrans2.z, 1));

				node.textureArea.textureTrans = trans2 * node.textureArea.textureTrans;
			}
			else
			{
				// Scale and shift into the node: a node at x 512 with width 128 in a 2048 atlas
				// maps u 0 to 0.25 and u 1 to 0.3125.
				scaleX = node.rect.width / this.widthMax;
				scaleY = node.rect.height / this.heightMax;

				uvTrans.z *= scaleX;
				uvTrans.w *= scaleY;

				uvTrans.x *= scaleX;
				uvTrans.y *= scaleY;

				uvTrans.x += node.rect.x / this.widthMax;
				uvTrans.y += node.rect.y / this.heightMax;

				node.textureArea.textureTrans = Matrix4x4.TRS(new Vector3(uvTrans.x, uvTrans.y, 0f), Quaternion.Euler(0, 0, 0), new Vector3(uvTrans.z, uvTrans.w, 1));
			}

			if (node.node1)
			{
				ProcessUV(node.node1);
			}
			if (node.node2)
			{
				ProcessUV(node.node2);
			}
			if (node.node3)
			{
				ProcessUV(node.node3);
			}
			if (node.node4)
			{
				ProcessUV(node.node4);
			}

		}

		public bool Combine(int width, int height, out int realArea, out TreeNode root)
		{
			this.widthMax = width;
			this.heightMax = height;
			realArea = 0;

			foreach (TextureArea area in this.areaList)
			{
				realArea += area.Width * area.Height;
			}

			// This is only a check on total pixel area; passing it does not mean the rectangles
			// will fit.
			if (realArea > width * height)
			{
				Debug.LogError(string.Format("合并贴图总面积:{0}大于最大面积:{1}", realArea, width * height));
				root = null;
				return false;
			}

			root = ScriptableObject.CreateInstance<TreeNode>();
			root.rect = new Rect(0, 0, width, height);

			// Sorted by descending area, so larger rectangles are placed first.
			this.areaList.Sort(delegate(TextureArea obj1, TextureArea obj2)
				{
					int area1 = obj2.Width * obj2.Height;
					int area2 = obj1.Width * obj1.Height;
					return area1 - area2;
				});

			this.remnant = this.areaList.Count;

			if (FillNode(root, this.areaList))
			{
				ProcessUV(root);
				return true;
			}

			foreach (TextureArea area in this.areaList)
			{
				if (!area.IsMerged)
				{
					Debug.LogError(string.Format("{0}:is not merged \n", area.texture.name));
				}
			}

			return false;
		}

		bool FillNode(TreeNode node, List<TextureArea> areaSortList)
		{
			bool bFilled = false;
			TextureArea curArea = null;
			remnant = areaSortList.Count;

			// Take the first unplaced area that fits, either as is or turned 90 degrees; areas
			// already merged are skipped.
			for (int i = 0; i < areaSortList.Count; i++)
			{
				curArea = areaSortList[i];
				if (curArea.IsMerged )
				{
					remnant--;
					continue;
				}

				if (node.rect.width >= curArea.Width && node.rect.height >= curArea.Height)
				{
					bFilled = true;
					// Also marks the area rotated when the node's width equals the area's height.
					if (node.rect.width == curArea.Height)
					{
						curArea.isRotated = true;
					}
				}
				else if (node.rect.height >= curArea.Width && node.rect.width >= curArea.Height)
				{
					curArea.isRotated = true;
					bFilled = true;
				}

				if (bFilled)
				{
					curArea.IsMerged = true;
					remnant--;
					break;
				}
			}

			if (!bFilled && remnant > 0)
			{
				return false;
			}

			int areaWidth;
			int areaHeight;
			if (curArea.isRotated)
			{
				areaWidth = curArea.Height;
				areaHeight = curArea.Width;
			}
			else
			{
				areaWidth = curArea.Width;
				areaHeight = curArea.Height;
			}

			if (remnant > 0)
			{
				node.node1 = ScriptableObject.CreateInstance<TreeNode>();
				node.node2 = ScriptableObject.CreateInstance<TreeNode>();
				node.node3 = ScriptableObject.CreateInstance<TreeNode>();
				node.node4 = ScriptableObject.CreateInstance<TreeNode>();

				float restHeight = node.rect.height - areaHeight;
				float restWidth = node.rect.width - areaWidth;

				// node1 and node2 split the leftover into a strip above the area, as wide as the
				// area, and a full-height strip to its right. node3 and node4 instead use a
				// full-width strip above and a strip to the right as tall as the area. In each
				// pair the larger rectangle is tried first.
				if ((areaWidth * restHeight) >= (restWidth * node.rect.height))
				{
					node.node1.rect = new Rect(node.rect.x, node.rect.y + areaHeight, areaWidth, restHeight);
					node.node2.rect = new Rect(node.rect.x + areaWidth, node.rect.y, restWidth, node.rect.height);
				}
				else
				{
					node.node2.rect = new Rect(node.rect.x, node.rect.y + areaHeight, areaWidth, restHeight);
					node.node1.rect = new Rect(node.rect.x + areaWidth, node.rect.y, restWidth, node.rect.height);
				}

				if ((restHeight * node.rect.width) >= (restWidth * areaHeight))
				{
					node.node3.rect = new Rect(node.rect.x, node.rect.y + areaHeight, node.rect.width, restHeight);
					node.node4.rect = new Rect(node.rect.x + areaWidth, node.rect.y, restWidth, areaHeight);
				}
				else
				{
					node.node4.rect = new Rect(node.rect.x, node.rect.y + areaHeight, node.rect.width, restHeight);
					node.node3.rect = new Rect(node.rect.x + areaWidth, node.rect.y, restWidth, areaHeight);
				}

				node.textureArea = curArea;
				// The node shrinks to the placed area, and its children hold the remaining space.
				node.rect.width = areaWidth;
				node.rect.height = areaHeight;
			}
			else
			{
				node.textureArea = curArea;
				node.rect.width = areaWidth;
				node.rect.height = areaHeight;
				return true;
			}

			// Try node1, then continue into node2 with whatever is still unplaced; success
			// anywhere means every area has been placed.
			if (FillNode(node.node1, areaSortList))
			{
				return true;
			}
			if (node.node1.textureArea == null)
			{
				node.node1 = null;
			}

			if (FillNode(node.node2, areaSortList))
			{
				return true;
			}
			// The first split failed, so undo its placements to free those areas again, then try
			// the second split.
			if (node.node1)
			{
				DeleteNode(ref node.node1);
			}

			DeleteNode(ref node.node2);

			if (FillNode(node.node3, areaSortList))
			{
				return true;
			}
			if (node.node3.textureArea == null)
			{
				node.node3 = null;
			}
			if (FillNode(node.node4, areaSortList))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Destroys a subtree depth first, clearing IsMerged and isRotated on its areas so later
		/// placements can use them, and nulls the caller's reference.
		/// </summary>
		void DeleteNode(ref TreeNode node)
		{
			if (node.node1)
			{
				DeleteNode(ref node.node1);
			}
			if (node.node2)
			{
				DeleteNode(ref node.node2);
			}
			if (node.node3)
			{
				DeleteNode(ref node.node3);
			}
			if (node.node4)
			{
				DeleteNode(ref node.node4);
			}

			if (node.textureArea)
			{
				node.textureArea.IsMerged = false;
				node.textureArea.isRotated = false;
			}
			Object.DestroyImmediate(node);
			node = null;
		}
	}
}

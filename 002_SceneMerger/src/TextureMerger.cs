/*
 * Packs rectangular regions of source textures into one output texture. Callers set the output
 * size with InitTextureMerger and feed regions through AddTextureArea, which groups them per
 * source texture and fuses overlapping regions of the same texture into their bounding box.
 * PrePass then has RectCombination lay every region out and stores the layout tree in mergeRoot.
 * MergeTexture, run as a Unity coroutine, walks that tree, blits each placed region into a
 * temporary RenderTexture through the TextureCopy material and reads the result into the given
 * Texture2D.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SceneMerger
{
    [Serializable]
    public class TextureMerger : ScriptableObject
    {
        /// <summary>
        /// Output size in pixels, truncated from the Vector2 given to InitTextureMerger; it bounds
        /// the layout and normalizes node rectangles in MergeTexture.
        /// </summary>
        public int textureWidth;
        public int textureHeight;
        const int blockSize = 8;
        public Material material;
        public TreeNode mergeRoot;
        /// <summary>
        /// One list per source texture; FindTextureArea reads element 0 of each, so no list may be
        /// empty.
        /// </summary>
        public List<TextureAreaList> mergeList;
        /// <summary>
        /// Must run before AddTextureArea, which otherwise meets a null mergeList.
        /// </summary>
        public void InitTextureMerger(Vector2 size)
        {
            textureWidth = (int)size.x;
            textureHeight = (int)size.y;
            mergeList = new List<TextureAreaList>();
            material = new Material(Shader.Find("Hidden/TextureCopy"));
        }

        /// <summary>
        /// Overlap uses Rect.Overlaps, so regions that only touch at an edge stay separate.
        /// Example: existing (0,0,10,10) and new (5,5,10,10) become one area at (0,0) sized 15x15.
        /// </summary>
        public bool AddTextureArea(TextureArea textureArea)
        {
            TextureAreaList textureAreaList = FindTextureArea(textureArea.texture);
            if (textureAreaList == null)
            {
                textureAreaList = ScriptableObject.CreateInstance<TextureAreaList>();
                mergeList.Add(textureAreaList);
            }
            else
            {
                TextureArea intersectionArea = null;
                for (int i = 0; i < textureAreaList.Count; i++)
                {
                    intersectionArea = textureAreaList[i];
                    if (IsRectIntersect(intersectionArea.Rect, textureArea.Rect))
                    {
                        // Growing the existing entry instead of removing it keeps the list
                        // non-empty for FindTextureArea.
                        if (textureAreaList.Count == 1)//没有其他区域需要检查
                        {
                            Vector2 vmin = Vector2.Min(intersectionArea.Rect.min, textureArea.Rect.min);
                            Vector2 vmax = Vector2.Max(intersectionArea.Rect.max, textureArea.Rect.max);
                            intersectionArea.Rect = new Rect(vmin, vmax - vmin);
                            textureArea.MergeTo(intersectionArea);
                            return true;
                        }
                        else
                        {
                            // The old area is taken out and the grown new one goes back in through
                            // recursion, so it is checked again against the rest, which it may now
                            // overlap.
                            textureAreaList.RemoveAt(i);
                            Vector2 vmin = Vector2.Min(intersectionArea.Rect.min, textureArea.Rect.min);
                            Vector2 vmax = Vector2.Max(intersectionArea.Rect.max, textureArea.Rect.max);
                            textureArea.Rect = new Rect(vmin, vmax - vmin);
                            intersectionArea.MergeTo(textureArea);
                            return AddTextureArea(textureArea);
                        }
                    }
                }
            }
            textureAreaList.Add(textureArea);
            return true;
        }

        /// <summary>
        /// Flattens every area of every texture into one RectCombination; on failure it logs that
        /// the output size is too small and returns false.
        /// </summary>
        bool MakeImageTree(List<TextureAreaList> imageMap, out RectCombination rectFiller, out TreeNode root)
        {
            rectFiller = new RectCombination();
            foreach (var item in imageMap)
            {
                for (int i = 0; i < item.Count; i++)
                {
                    rectFiller.AddRect(item[i]);
                }
            }
            int areaEmpty;
            if (rectFiller.Combine(textureWidth, textureHeight, out areaEmpty, out root))
            {
                return true;
            }
            else
            {
                Debug.LogError(string.Format("合并贴图尺寸过小，无法合并所有贴图"));
                return false;
            }
        }

        /// <summary>
        /// Run after all AddTextureArea calls and before MergeTexture; the false result is not
        /// checked here.
        /// </summary>
        public void PrePass()
        {
            RectCombination rectFiller;
            MakeImageTree(mergeList, out rectFiller, out mergeRoot);
        }
        /// <summary>
        /// Yielding the nested enumerator lets a Unity coroutine finish the whole tree before
        /// ReadPixels copies the active RenderTexture; Apply(true, true) rebuilds mipmaps and makes
        /// the texture no longer readable.
        /// </summary>
        public System.Collections.IEnumerator MergeTexture(Texture2D textureOut)
        {
            var temp = new RenderTexture(textureOut.width, textureOut.height, 0);
            yield return MergeTexture(temp, mergeRoot);
            RenderTexture.active = temp;
            textureOut.ReadPixels(new Rect(0, 0, textureOut.width, textureOut.height), 0, 0);
            textureOut.Apply(true, true);
        }
        System.Collections.IEnumerator MergeTexture(RenderTexture textureOut, TreeNode node)
        {
            if (node.textureArea)
            {
                // Destination as fractions of the output size; e.g. node rect (256,0,128,64) in a
                // 1024x512 output gives x 0.25, y 0, z 0.125, w 0.125.
                Vector4 param = new Vector4();
                param.z = node.rect.width / textureWidth;
                param.w = node.rect.height / textureHeight;
                param.x = node.rect.x / textureWidth;
                param.y = node.rect.y / textureHeight;

                Vector4 tranform = new Vector4();
                tranform.z = node.textureArea.Rect.width / node.textureArea.texture.width;
                tranform.w = node.textureArea.Rect.height / node.textureArea.texture.height;
                tranform.x = node.textureArea.Rect.x / node.textureArea.texture.width;
                tranform.y = node.textureArea.Rect.y / node.textureArea.texture.height;

                // Rotated: (u,v) maps to (x + w·v, y + h − h·u), so output u runs down the source
                // rect and output v across it; otherwise (u,v) maps to (x + w·u, y + h·v).
                if (node.textureArea.isRotated)
                {
                    Matrix4x4 trs = Matrix4x4.TRS(new Vector3(tranform.x, tranform.y + tranform.w, 0), Quaternion.Euler(0, 0, -90), new Vector3(tranform.w, tranform.z, 1));
                    material.SetMatrix("_UV_Transform", trs);
                }
                else
                {
                    Matrix4x4 trs = Matrix4x4.TRS(new Vector3(tranform.x, tranform.y, 0), Quaternion.Euler(0, 0, 0), new Vector3(tranform.z, tranform.w, 1));
                    material.SetMatrix("_UV_Transform", trs);
                }
                material.SetVector("_Param", param);
                Graphics.Blit(node.textureArea.texture, textureOut, material);
                yield return new WaitForSeconds(0.01f);

                // Children are visited only under a node that holds a region; an empty node ends
                // its branch.
                if (node.node1)
                {
                    yield return MergeTexture(textureOut, node.node1);
                }
                if (node.node2)
                {
                    yield return MergeTexture(textureOut, node.node2);
                }
                if (node.node3)
                {
                    yield return MergeTexture(textureOut, node.node3);
                }
                if (node.node4)
                {
                    yield return MergeTexture(textureOut, node.node4);
                }
            }
            yield return new WaitForSeconds(0.1f);
        }
        static bool IsRectIntersect(Rect rect1, Rect rect2)
        {
            return rect1.Overlaps(rect2);
        }
        /// <summary>
        /// 查找第一个索引
        /// </summary>
        public TextureAreaList FindTextureArea(Texture2D texture)
        {
            // Returns null when no list exists for the texture; matching on element 0 works
            // because AddTextureArea adds an area only to the list found for its own texture.
            return mergeList.Find(temp => temp.textureAreaList[0].texture == texture);
        }
    }
    /// <summary>
    /// Layout node holding its area in output pixels and up to four children; MergeTexture draws
    /// textureArea at rect.
    /// </summary>
    [Serializable]
    public class TreeNode : ScriptableObject
    {
        /// <summary>
        /// 自身区域
        /// </summary>
        public Rect rect;
        /// <summary>
        /// 装填的图块
        /// </summary>
        public TextureArea textureArea;
        /// <summary>
        /// 自身区域为空
        /// </summary>
        public bool isCombined;
        /// <summary>
        /// 叶节点
        /// </summary>
        public bool isLeaf;
        /// <summary>
        /// 节点1
        /// </summary>
        public TreeNode node1;
        /// <summary>
        /// 节点2
        /// </summary>
        public TreeNode node2;
        /// <summary>
        /// 节点3
        /// </summary>
        public TreeNode node3;
        /// <summary>
        /// 节点4
        /// </summary>
        public TreeNode node4;
    }
}

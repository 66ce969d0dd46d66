using System.Collections.Generic;
using UnityEngine;

namespace PelnoLor
{
    /// <summary>
    /// Merges the skinned parts of a character (those shown under it and the equipment loaded for it) into one
    /// SkinnedMeshRenderer on its child "CombineMesh", one submesh and material per part, skinned to the
    /// character's own bones. A later merge replaces the earlier one.
    /// </summary>
    public class CombineMesh : MonoBehaviour
    {
        /// <summary>
        /// The bone weights of each part by renderer name, read from its mesh once, shared by every CombineMesh.
        /// </summary>
        public static Dictionary<string, BoneWeight[]> sObjectList = new Dictionary<string, BoneWeight[]>();

        /// <summary>
        /// The loaded equipment waiting to be merged: character path, then equipment count, then load count.
        /// </summary>
        public Dictionary<string, Dictionary<int, Dictionary<int, List<SkinnedMeshRenderer>>>> allRenders = new Dictionary<string, Dictionary<int, Dictionary<int, List<SkinnedMeshRenderer>>>>();

        /// <summary>
        /// The character; this object when unset.
        /// </summary>
        public GameObject go;

        /// <summary>
        /// The inputs of each merge done, the last one last.
        /// </summary>
        public List<RenderData> renders = new List<RenderData>();

        GameObject Character
        {
            get { return go ? go : gameObject; }
        }

        /// <summary>
        /// Merges the character's own skinned parts; destroy destroys them afterwards, else they are hidden.
        /// </summary>
        public void Combine(bool destroy)
        {
            Merge(new List<SkinnedMeshRenderer>(), destroy);
        }

        /// <summary>
        /// Records one loaded piece of equipment and hides the part it came in (characterPart). With isOver,
        /// the last piece for the character path has come: it is merged with the character's parts and every
        /// piece recorded for that path, and the record is cleared.
        /// </summary>
        public void Combine(bool destroy, string strsCharacterPath, int allEquipCount, int equipLoadCount, SkinnedMeshRenderer equipRenderers, GameObject characterPart, bool isOver)
        {
            Dictionary<int, Dictionary<int, List<SkinnedMeshRenderer>>> byCount;
            if (!allRenders.TryGetValue(strsCharacterPath, out byCount))
            {
                byCount = allRenders[strsCharacterPath] = new Dictionary<int, Dictionary<int, List<SkinnedMeshRenderer>>>();
            }
            Dictionary<int, List<SkinnedMeshRenderer>> byLoad;
            if (!byCount.TryGetValue(allEquipCount, out byLoad))
            {
                byLoad = byCount[allEquipCount] = new Dictionary<int, List<SkinnedMeshRenderer>>();
            }
            List<SkinnedMeshRenderer> list;
            if (!byLoad.TryGetValue(equipLoadCount, out list))
            {
                list = byLoad[equipLoadCount] = new List<SkinnedMeshRenderer>();
            }
            if (equipRenderers)
            {
                list.Add(equipRenderers);
            }
            if (characterPart)
            {
                characterPart.SetActive(false);
            }
            if (!isOver)
            {
                return;
            }

            List<SkinnedMeshRenderer> equips = new List<SkinnedMeshRenderer>();
            foreach (Dictionary<int, List<SkinnedMeshRenderer>> loads in byCount.Values)
            {
                foreach (List<SkinnedMeshRenderer> smrs in loads.Values)
                {
                    equips.AddRange(smrs.FindAll(smr => smr));
                }
            }
            allRenders.Remove(strsCharacterPath);
            Merge(equips, destroy);
        }

        /// <summary>
        /// Optimizes the character's transform hierarchy (inOptimize) or builds it back.
        /// </summary>
        public static void DealOptimization(bool inOptimize, GameObject go)
        {
            if (inOptimize)
            {
                PerfTuner.OptimizeTransformHierarchy(go);
            }
            else
            {
                PerfTuner.DeoptimizeTransformHierarchy(go);
            }
        }

        void Merge(List<SkinnedMeshRenderer> equips, bool destroy)
        {
            Transform root = Character.transform;
            Transform target = root.Find("CombineMesh");
            if (!target)
            {
                target = new GameObject("CombineMesh").transform;
                target.SetParent(root, false);
                target.gameObject.layer = root.gameObject.layer;
            }

            List<SkinnedMeshRenderer> parts = new List<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer smr in root.GetComponentsInChildren<SkinnedMeshRenderer>())
            {
                if (smr.transform != target)
                {
                    parts.Add(smr);
                }
            }
            parts.AddRange(equips);

            RenderData data = new RenderData();
            data.bones = new List<Transform>();
            data.bindposes = new List<Matrix4x4>();
            data.combineInstances = new List<CombineInstance>();
            List<BoneWeight> weights = new List<BoneWeight>();
            List<Material> materials = new List<Material>();
            List<SkinnedMeshRenderer> merged = new List<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer smr in parts)
            {
                Mesh mesh = smr.sharedMesh;
                if (mesh == null || mesh.vertexCount == 0)
                {
                    Debugger.LogError("CombineMesh: " + smr.name + " has no mesh");
                    continue;
                }
                BoneWeight[] partWeights;
                if (!sObjectList.TryGetValue(smr.name, out partWeights))
                {
                    partWeights = sObjectList[smr.name] = mesh.boneWeights;
                }
                // A part's bone indices follow the bones of the parts before it.
                int offset = data.bones.Count;
                foreach (BoneWeight w in partWeights)
                {
                    BoneWeight bw = w;
                    bw.boneIndex0 += offset;
                    bw.boneIndex1 += offset;
                    bw.boneIndex2 += offset;
                    bw.boneIndex3 += offset;
                    weights.Add(bw);
                }
                // The part's vertices move into the merged renderer's space, and its bind poses with them.
                Matrix4x4 toTarget = target.worldToLocalMatrix * smr.transform.localToWorldMatrix;
                Matrix4x4 fromTarget = toTarget.inverse;
                Transform[] bones = smr.bones;
                Matrix4x4[] bindposes = mesh.bindposes;
                for (int i = 0; i < bones.Length; i++)
                {
                    Transform own = bones[i] ? UGUtil.FindInHierarchy(root, bones[i].name) : null;
                    data.bones.Add(own ? own : bones[i]);
                    data.bindposes.Add(bindposes[i] * fromTarget);
                }
                CombineInstance ci = new CombineInstance();
                ci.mesh = mesh;
                ci.transform = toTarget;
                data.combineInstances.Add(ci);
                materials.Add(smr.sharedMaterial);
                merged.Add(smr);
            }
            data.smRenderers = merged.ToArray();
            data.boneWeights = weights.ToArray();

            Mesh combined = new Mesh();
            combined.name = Character.name + "_CombineMesh";
            combined.CombineMeshes(data.combineInstances.ToArray(), false, true);
            combined.boneWeights = data.boneWeights;
            combined.bindposes = data.bindposes.ToArray();
            SkinnedMeshRenderer result = target.gameObject.AddUniqueCompoment<SkinnedMeshRenderer>();
            result.sharedMesh = combined;
            result.bones = data.bones.ToArray();
            result.sharedMaterials = materials.ToArray();
            renders.Add(data);

            foreach (SkinnedMeshRenderer smr in merged)
            {
                // An equipment part goes whole: the object it was loaded in is not under the character.
                GameObject source = equips.Contains(smr) ? smr.transform.root.gameObject : smr.gameObject;
                if (destroy)
                {
                    Destroy(source);
                }
                else
                {
                    source.SetActive(false);
                }
            }
        }
    }
}

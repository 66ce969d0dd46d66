using System.Collections.Generic;
using UnityEngine;

namespace PelnoLor
{
    /// <summary>
    /// The inputs of one CombineMesh merge: the parts, and the bones, bind poses, weights and meshes taken from
    /// them.
    /// </summary>
    public class RenderData
    {
        public SkinnedMeshRenderer[] smRenderers;
        public BoneWeight[] boneWeights;
        public List<Transform> bones;
        public List<Matrix4x4> bindposes;
        public List<CombineInstance> combineInstances;
    }
}

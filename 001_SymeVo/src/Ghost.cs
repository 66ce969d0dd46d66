/*
 * Produces afterimage copies of the GameObject this component sits on and animates them until they
 * expire. The first ghost is a stripped clone of the character whose skinned meshes Combine merges
 * into one CombineMesh renderer; later ghosts clone that first ghost and only get their own
 * material copy. CreateGhost takes a unit from the pool in mGhostList, reusing deactivated ones,
 * and gives it either a frozen pose copied from the character's Animator or a named animation.
 * Update counts each unit's leftTime down, fades and scales it, and deactivates it at zero so
 * GetGhostUnit can hand it out again. mGhostMat must be assigned before any ghost can be built.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Ghost : MonoBehaviour
{
    /// <summary>
    /// Scratch buffers filled by Combine: bones, bindposes and boneWeights are built in the same
    /// renderer order, so a weight's shifted bone index points at the matching entry in bones and
    /// bindposes.
    /// </summary>
    public class RenderData
    {
        public SkinnedMeshRenderer[] smRenderers;
        public BoneWeight[] boneWeights;
        public List<Transform> bones;
        public List<Matrix4x4> bindposes;
        public List<CombineInstance> combineInstances;
    }

    /// <summary>
    /// Replaced on every Combine call; only the most recent combine's data is kept.
    /// </summary>
    private RenderData renderData;

    /// <summary>
    /// One pooled afterimage: its cloned object, its timing and its own material instance.
    /// </summary>
    public class GhostUnit
    {
        public GameObject oneGhost;
        public Animator mAnimator;
        /// <summary>
        /// Seconds remaining; Update compares it with stayTime, the full duration, to get the fade
        /// and scale progress.
        /// </summary>
        public float leftTime;
        public float stayTime;
        public UnityEngine.Material edgeTrans;
        public UnityEngine.Material weaponTrans;
        /// <summary>
        /// Selects the behaviour in Update: static units hold a frozen pose and fade after
        /// mStartFade; the others play an animation, shrink in, and fade during their last second.
        /// </summary>
        public bool IsBigger;
        public bool IsStatic = true;
        /// <summary>
        /// Reads and writes _TintColor on edgeTrans; each unit has its own Material copy, so
        /// tinting one ghost leaves the others unchanged.
        /// </summary>
        public Color TintColor
        {
            get { return edgeTrans.GetColor("_TintColor"); }
            set { edgeTrans.SetColor("_TintColor", value); }
        }
    }

    /// <summary>
    /// Children with these names are removed from the first clone before combining, so their
    /// renderers are not merged into the ghost mesh.
    /// </summary>
    private string[] ignorNode = new string[] {
        "ef_null001","ef_null002","ef_null003","ef_null004","ef_null005","ef_null006","ef_null007","LevelUpPoint","BodyEffectGO", "WingPoint", "AngelPoint"};
    public float lifeTime = 2f;
    private float mInitTransparent = 1f;
    private float mInitEdgeThickness = 1.5f;

    private float timeCount;

    public float mMaxScale = 1.5f;
    /// <summary>
    /// Both initial colours carry alpha 65/255, matching mInitA, so the fade in Update starts from
    /// the alpha the ghost was given.
    /// </summary>
    public Color mInitBlueColor = new Color(5f / 255f, 70f / 255f, 255f / 255f, 65f / 255f);
    public Color mInitRedColor = new Color(200f / 255f, 15f / 255f, 0f / 255f, 65f / 255f);
    private List<GhostUnit> mGhostList = new List<GhostUnit>();
    public float mChangeScale = 1.2f;
    /// <summary>
    /// Alpha on a 0–255 scale; Update divides by 255 to get the shader's 0–1 value.
    /// </summary>
    public float mInitA = 65f;
    public float mInitScale = 1f;

    void Start()
    {
        
    }

    /// <summary>
    /// Must be called, or the field set in the inspector, before CreateGhost; CreateNewGhostUnit
    /// returns null without it.
    /// </summary>
    public void SetGhostMat(Material mat)
    {
        mGhostMat = mat;
    }

    /// <summary>
    /// Destroys every ghost object and empties the pool, so the next ghost is cloned from the
    /// character again and recombined.
    /// </summary>
    public void ClearGhost()
    {
        for(int i=0;i< mGhostList.Count;i++)
        {
            GhostUnit unit = mGhostList[i];
            if(unit.oneGhost!= null)
            {
                Destroy(unit.oneGhost);
            }
        }
        mGhostList.Clear();
        mLastGhost = null;
    }

    void OnEnable()
    {
        
    }

    /// <summary>
    /// Waits until the Animator is initialized before playing the state at the given normalized
    /// time on layer 0.
    /// </summary>
    IEnumerator DelaySetTrigger(Animator inAnimator, int actionHash, float normalizedTime)
    {
        yield return new WaitUntil(() => inAnimator.isInitialized);
        inAnimator.Play(actionHash, 0, normalizedTime);
    }

    /// <summary>
    /// Runs every frame over all pooled units, including inactive ones, whose leftTime is already
    /// non-positive and so only keeps them hidden.
    /// </summary>
    void Update()
    {
        timeCount += Time.deltaTime;
        for(int i=0;i< mGhostList.Count;i++)
        {
            GhostUnit unit = mGhostList[i];
            // Decrements only while positive, so leftTime stops at its first non-positive value,
            // at most one frame's delta below zero.
            if(unit.leftTime>0f)
            {
                unit.leftTime -= Time.deltaTime;
            }
            // Units whose object was destroyed elsewhere are skipped here; GetGhostUnit clears the
            // pool when it meets one.
            if(unit.oneGhost == null) { continue; }

            float scale = (unit.leftTime / unit.stayTime);
            if(unit.IsStatic)
            {
                // Fade starts once elapsed time exceeds mStartFade. Example: stayTime 2, leftTime
                // 1.5 gives alpha 0.75 × 65 / 255 ≈ 0.19.
                if((unit.stayTime-unit.leftTime )>mStartFade)
                {
                    var curColor = unit.TintColor;
                    curColor.a = (unit.leftTime / unit.stayTime)*mInitA/ 255f;
                    unit.TintColor = curColor;
                }
                if (unit.IsBigger)
                {                    
                    // Grows linearly from mInitScale to mInitScale + 0.5; with stayTime 2 and
                    // leftTime 1.5 the scale is (0.5 / 2) × 0.5 + 1 = 1.125.
                    unit.oneGhost.transform.localScale = (((unit.stayTime - unit.leftTime) / unit.stayTime) * 0.5f+mInitScale) * Vector3.one;
                }
            }
            else
            {
                float subTime = (unit.stayTime - unit.leftTime);
                // During the first 0.3 s the ghost shrinks by 4 units per second from 1.5 ×
                // mChangeScale; at 0.1 s with mChangeScale 1.2 the scale is (1.5 − 0.4) × 1.2 =
                // 1.32.
                if (subTime < 0.3)
                {
                    unit.oneGhost.transform.localScale = ((1.5f - subTime * 4)) * Vector3.one*mChangeScale;
                }
                else
                {
                    unit.oneGhost.transform.localScale = Vector3.one*mChangeScale;
                }
                // In the last second the animation freezes and alpha falls linearly; leftTime 0.5
                // gives 0.5 × 65 / 255 ≈ 0.13.
                if (unit.leftTime < 1)
                {
                    unit.mAnimator.speed = 0;
                    var curColor = unit.TintColor;
                    curColor.a = (unit.leftTime / 1f)*mInitA / 255f;
                    unit.TintColor = curColor;
                }
            }

            // Deactivating marks the unit free; GetGhostUnit hands out the first inactive unit it
            // finds.
            if (unit.leftTime <= 0 && unit.oneGhost.activeSelf)
            {
                unit.oneGhost.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Merges every active SkinnedMeshRenderer under the ghost into one skinned mesh on a new
    /// CombineMesh child that uses the unit's edgeTrans material. The source renderers are
    /// deactivated and those without EquipInfo are destroyed.
    /// </summary>
    public void Combine( GhostUnit ghostUnit )
    {
        GameObject go = ghostUnit.oneGhost;
        SkinnedMeshRenderer[] smrList = go.GetComponentsInChildren<SkinnedMeshRenderer>();
        renderData = new RenderData();
        renderData.smRenderers = smrList;

        renderData.bones = new List<Transform>();
        renderData.bindposes = new List<Matrix4x4>();

        renderData.combineInstances = new List<CombineInstance>();

        // With no active renderers nothing is merged and no CombineMesh child is created.
        int len = renderData.smRenderers.Length;
        if (len == 0)
        {
            return;
        }

        // The static cache is shared by every Ghost instance and emptied here, so it only holds
        // this combine's renderers, keyed by name.
        objectList.Clear();
        int countWeight = 0;
        for (int j = 0; j < len; j++)
        {
            // Renderers sharing a name reuse the first one's copied weights; both the count here
            // and the copy loop below use that cached array.
            if (!objectList.ContainsKey(renderData.smRenderers[j].name))
            {
                Mesh msh = renderData.smRenderers[j].sharedMesh;
                // An empty or absent mesh logs, passes the message to PelnoLor.UGUtil.CallMethod
                // and stops before any renderer is deactivated or combined.
                if (msh == null || msh.vertexCount == 0)
                {
                    Debug.LogError("Missing Mesh the equip name is " + renderData.smRenderers[j].name);
                    PelnoLor.UGUtil.CallMethod("UIPnlDialog", "ShowCombineMeshError", new object[] { "Missing Mesh the equip name is " + renderData.smRenderers[j].name });
                    return;
                }
                BoneWeight[] _weights = renderData.smRenderers[j].sharedMesh.boneWeights;
                BoneWeight[] _newWeight = new BoneWeight[_weights.Length];
                for (int k = 0; k < _weights.Length; k++)
                {
                    _newWeight[k] = _weights[k];
                }
                objectList.Add(renderData.smRenderers[j].name, _newWeight);
                countWeight += _weights.Length;
            }
            else
            {
                countWeight += objectList[renderData.smRenderers[j].name].Length;
            }
        }

        renderData.boneWeights = new BoneWeight[countWeight];

        // offset is the number of bones taken from earlier renderers; countbindposes is the write
        // position in the merged boneWeights array.
        int offset = 0;
        int countbone = 1;
        int countSharedMesh = 1;
        int countbindposes = 0;

        for (int i = 0; i < len; i++)
        {
            SkinnedMeshRenderer smr = renderData.smRenderers[i];

            // Each renderer's bone indices are shifted past the bones of earlier renderers.
            // Example: if the first renderer has 20 bones, a second renderer's boneIndex0 of 3
            // becomes 23.
            foreach (BoneWeight change in objectList[smr.name])
            {
                BoneWeight _weight = change;
                _weight.boneIndex0 += offset;
                _weight.boneIndex1 += offset;
                _weight.boneIndex2 += offset;
                _weight.boneIndex3 += offset;
                renderData.boneWeights[countbindposes] = _weight;
                countbindposes++;
            }
            offset += smr.bones.Length;
            Transform[] smrBones = smr.bones;
            for (int b = 0; b < smrBones.Length; b++)
            {
                renderData.bones.Add(smrBones[b]);
                // The combined vertices are baked into world space by the CombineInstance matrix
                // below, so each bindpose is multiplied by the renderer's worldToLocalMatrix to
                // stay consistent with them.
                renderData.bindposes.Add(smr.sharedMesh.bindposes[b] * smr.worldToLocalMatrix);
                countbone++;
            }

            CombineInstance combiner = new CombineInstance();
            combiner.mesh = smr.sharedMesh;
            combiner.transform = smr.transform.localToWorldMatrix;
            renderData.combineInstances.Add(combiner);
            countSharedMesh++;
            
            // Hidden so the source renderer no longer draws; the inactive-inclusive search below
            // still finds it.
            smr.gameObject.SetActive(false);
        }

        // Passing true also returns the renderers just deactivated; those without EquipInfo are
        // destroyed unless their name contains mount, wing or blade.
        var eSkin = go.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        if (eSkin.Length > 0)
        {
            for (int  i= 0; i < eSkin.Length; i++)
            {
                if (eSkin[i].gameObject.GetComponent<EquipInfo>() == null )
                {
                    if (eSkin[i].gameObject.name.IndexOf("mount") != -1 || eSkin[i].gameObject.name.IndexOf("wing") != -1 || eSkin[i].gameObject.name.IndexOf("blade") != -1)
                    {
                        continue;
                    }
                    var t = eSkin[i].gameObject;
                    GameObject.Destroy(t);
                }
            }
        }

        GameObject childCombineMesh = new GameObject();
        childCombineMesh.transform.SetParent(go.transform);
        childCombineMesh.name = "CombineMesh";
        SymeVo.Global.SetLayer(childCombineMesh, gameObject.layer);

        SkinnedMeshRenderer skinnedMesh = childCombineMesh.AddComponent<SkinnedMeshRenderer>();

        skinnedMesh.sharedMesh = new Mesh();
        skinnedMesh.sharedMesh.name = "GhostCombineMesh";
        // mergeSubMeshes true yields a single submesh for the one ghost material; useMatrices true
        // applies each localToWorldMatrix.
        skinnedMesh.sharedMesh.CombineMeshes(renderData.combineInstances.ToArray(), true, true);
        skinnedMesh.receiveShadows = false;
        skinnedMesh.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        var smr2 = transform.GetComponentInChildren<SkinnedMeshRenderer>();
        // The texture comes from the first SkinnedMeshRenderer under the character this component
        // is on, not from the ghost.
        ghostUnit.edgeTrans.SetTexture("_MainTex", smr2.material.GetTexture("_MainTex"));

        skinnedMesh.material = ghostUnit.edgeTrans;

        skinnedMesh.updateWhenOffscreen = false;

        // Assigned after CombineMeshes so the weights and bindposes line up with the merged
        // vertices in renderer order.
        skinnedMesh.bones = renderData.bones.ToArray();
        skinnedMesh.sharedMesh.boneWeights = renderData.boneWeights;
        skinnedMesh.sharedMesh.bindposes = renderData.bindposes.ToArray();
        skinnedMesh.sharedMesh.RecalculateBounds();

        // 关闭自身collider
        var collider = go.GetComponent<Collider>();
        if (collider)
        {
            collider.enabled = false;
        }

        PerfTuner.OptimizeTransformHierarchy(go);
    }

    public Material mGhostMat;

    private GhostUnit mLastGhost;
    private float mStartFade;

    /// <summary>
    /// Configures a ghost for time seconds at the character's current position; isBig only matters
    /// when isStatic is true, and animation only when it is false.
    /// </summary>
    public void CreateGhost( float time, bool isStatic,bool isBig, string animation, bool createNew )
    {
        GhostUnit unit = null;
        if (createNew && mLastGhost != null)
        {
            unit = mLastGhost;
        }
        else
        {
            unit = GetGhostUnit();
        }
        if(unit == null)
        {
            Debugger.Log("CreateGhost is null");
            return;
        }
        if(unit.oneGhost== null)
        {
            Debugger.Log("CreateGhost oneGhost is null");
            return;
        }
        // leftTime and stayTime start equal, so Update's progress ratio begins at 1.
        unit.leftTime = time;
        unit.stayTime = time;
        unit.IsStatic = isStatic;
        unit.IsBigger = isBig;
        if (isStatic)
        {
            unit.oneGhost.transform.localScale = Vector3.one;
            unit.TintColor = mInitBlueColor;

            GameObject ghostObj = unit.oneGhost;

            if (ghostObj == null) { return; }

            
            Animator characterAnimator = GetComponent<Animator>();
            Animator ghostAnimator = ghostObj.GetComponent<Animator>();
            if (ghostAnimator == null || characterAnimator == null)
            {
                Debugger.LogError("CreateGhost animator or targetAnimator is null");
                return;
            }
            var stateInfo = characterAnimator.GetCurrentAnimatorStateInfo(0);
            int actionHash = stateInfo.fullPathHash;
            // Keeps only the fraction of a looping state; normalizedTime 2.35 becomes 0.35.
            float normalizedTime = stateInfo.normalizedTime % 1f;

            if (ghostAnimator.isInitialized)
            {
                ghostAnimator.Play(actionHash, 0, normalizedTime);
            }
            
            // Speed 0 freezes the ghost on the copied frame, so a static ghost holds a pose.
            ghostAnimator.speed = 0;

            unit.mAnimator = ghostAnimator;
        }
        else
        {
            unit.TintColor = mInitRedColor;
            // Update overwrites this scale on the next frame with the mChangeScale curve.
            unit.oneGhost.transform.localScale = Vector3.one*mMaxScale;

            GameObject ghostObj = unit.oneGhost;

            if (ghostObj == null) { return; }
            Animator ghostAnimator = ghostObj.GetComponent<Animator>();
            if (ghostAnimator == null)
            {
                Debugger.LogError("CreateGhost animator is null");
                return;
            }

            if (ghostAnimator.isInitialized)
            {
                ghostAnimator.Play(animation, 0, 0f);
            }
            
            // Unlike the static branch, the animation keeps running until Update stops it in the
            // last second.
            ghostAnimator.speed = 1;

            unit.mAnimator = ghostAnimator;
        }
    }

    /// <summary>
    /// Returns the first inactive pooled unit, reactivated, or a new unit, moved onto the
    /// character's position and rotation with scale 1.
    /// </summary>
    private GhostUnit GetGhostUnit()
    {        
        GhostUnit unit = null;
        for(int i=0;i< mGhostList.Count;i++)
        {
            GhostUnit go = mGhostList[i];
            if (go.oneGhost == null)
            {
                // A destroyed ghost empties the whole pool, so CreateNewGhostUnit then clones and
                // combines from the character again.
                ClearGhost();
                break ;
            }
            if(!go.oneGhost.activeSelf)
            {
                go.oneGhost.SetActive(true);
                unit = go;
                break;
            }
        }
        if(unit== null)
        {
            unit = CreateNewGhostUnit();
        }
        if(unit!= null)
        {
            // A null unit here means CreateNewGhostUnit failed because mGhostMat was unset.
            unit.oneGhost.transform.rotation = transform.rotation;
            unit.oneGhost.transform.position = transform.position;
            unit.oneGhost.transform.localScale = Vector3.one;
        }
        return unit;
    }

    /// <summary>
    /// 静态对象字典
    /// </summary>
    public static Dictionary<string, BoneWeight[]> objectList = new Dictionary<string, BoneWeight[]>();
    /// <summary>
    /// Builds one pooled unit; only an empty pool triggers the expensive strip-and-combine path.
    /// </summary>
    private GhostUnit CreateNewGhostUnit()
    {
        if(mGhostMat==null)
        {
            Debugger.LogError("mGhostMat can not find");
            return null;
        }
        
        bool combine = false;
        GameObject ghostObj = null;        
        // The first ghost clones the character itself; later ones clone that first ghost, which
        // already has its CombineMesh.
        if(mGhostList.Count==0)
        {
            ghostObj = Instantiate(this.gameObject) as GameObject;
            combine = true;
        }
        else
        {
            ghostObj = Instantiate(mGhostList[0].oneGhost) as GameObject;
        }
        ghostObj.name = "Ghost";
        ghostObj.transform.position = transform.position;
        if (combine)
        {
            // DestroyImmediate removes components at once, so Combine, called later in this same
            // call, no longer sees them; Destroy would only remove them at the end of the frame.
            Component[] comps = ghostObj.GetComponents<Component>();
            for (int i = 0; i < comps.Length; i++)
            {
                var type = comps[i].GetType();
                if (type != typeof(SkinnedMeshRenderer)
                    && type != typeof(Animator)
                    && type != typeof(Transform))
                {
                    DestroyImmediate(comps[i]);
                }
            }
            for (int i = 0; i < ignorNode.Length; i++)
            {
                var t = ghostObj.transform.FindChild(ignorNode[i]);
                if (t)
                {
                    DestroyImmediate(t.gameObject);
                }
            }
        }

        GhostUnit one = new GhostUnit();
        one.oneGhost = ghostObj;
        // Each unit copies mGhostMat so its _TintColor and _MainTex can be set without affecting
        // other units.
        one.edgeTrans = new Material(mGhostMat);
        mGhostList.Add(one);
        // The pool entry is added before combining, so a failed combine still leaves the unit in
        // mGhostList.
        if (combine)
        {
            PerfTuner.DeoptimizeTransformHierarchy(ghostObj);
            this.Combine(one);
        }
        else
        {
            // Cloned ghosts keep the copied CombineMesh but still point at the first ghost's
            // material, so the new material is applied here.
            GameObject combineMesh = ghostObj.transform.Find("CombineMesh").gameObject;
            if ( combineMesh!= null)
            {
                var skinnedMesh = combineMesh.GetComponent<SkinnedMeshRenderer>();
                var smr2 = transform.GetComponentInChildren<SkinnedMeshRenderer>();
                one.edgeTrans.SetTexture("_MainTex", smr2.material.GetTexture("_MainTex"));
                skinnedMesh.material = one.edgeTrans;
            }
        }
        
        return one;
    }
}

/*
 * Reacts to string-encoded events on a character: sounds, random triggers, effects, a weapon
 * after-image, camera shake, ghost trails, motion blur, a weapon trail and sinking after death.
 * Each public handler takes a single string and peels comma-separated fields from it, either with
 * CutString one field at a time or with CutStringEffect, which caches whole splits in cutRe. Asset
 * loads go through PreLoadManager, with the original string passed as the callback parameter; the
 * callback parses that string again. The ghost and trail coroutines poll Animator layer 0 and stop
 * when the state they track ends. Dead sets isDead, which makes Update lower the object each
 * frame, and most handlers clear it again.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
namespace SymeVo
{
        public class ActionListener : MonoBehaviour
        {
                /// <summary>
                /// While true, Update lowers the object. Dead sets it; OnEnable, Sound, WalkSound,
                /// Effect and Shake clear it.
                /// </summary>
                public bool isDead = false;
                /// <summary>
                /// Compared with GlobalLua.Instance.LocalPlayerGuid to tell the local player apart;
                /// WalkSound treats 0 as unknown and skips that test.
                /// </summary>
                public double Guid = 0;
                public bool NoShake = false;
                /// <summary>
                /// While ShowMotionBlur is running, further BlurMotion calls add their time to
                /// blurTime instead of starting a second coroutine.
                /// </summary>
                private bool bStartBlur = false;
                public int mTypeID = 0; //0：npc 1:玩家 3：怪物
                private float blurTime = 0;
                Animator mAnimator = null;
                char[] di = new char[] { ',' };
                /// <summary>
                /// Cache of CutStringEffect results keyed by the full source string. Entries are
                /// only ever added, and a string without a comma is cached as null.
                /// </summary>
                public Dictionary<string, string[]> cutRe = new Dictionary<string, string[]>(10);
                /// <summary>
                /// These hold the fields of the most recently parsed effect string; both Effect and
                /// CreateEffectCallBack overwrite them.
                /// </summary>
                string effectName = null;
                string effectattach = null;
                string effectTime = null;
                /// <summary>
                /// Attach-point cache filled by GetAttachPoint. A name with no matching child is
                /// stored as null, so later lookups return null without searching again.
                /// </summary>
                public Dictionary<string, Transform> attachPoint = new Dictionary<string, Transform>();
                bool inWorld = false;
                Vector3 v3f = Vector3.zero;
                string[] effectRe = null;
                AudioSource mAudioSource = null;

                /// <summary>
                /// Start turns this on. WalkSound turns it off for good once the object proves not
                /// to be the local player.
                /// </summary>
                private bool isLocalPlayerLayer = false;
                private int localPlayerLayer = 0;
                void Start()
                {
                        mAudioSource = gameObject.GetComponent<AudioSource>();
                        isLocalPlayerLayer = true;
                        localPlayerLayer = LayerMask.NameToLayer("LocalPlayer");
                }
                /// <summary>
                /// Sound is skipped when there is no AudioSource, when the saved SOUND_OPEN value
                /// is 0, or when ShowEffect is off. The string is both the resource name and the
                /// callback parameter, and SoundCallBack plays the loaded clip.
                /// </summary>
                public void Sound(string soundStr)
                {
                        if (mAudioSource == null)
                        {
                                return;
                        }
                        if (LocalSave.GetInt("SOUND_OPEN") == 0)
                        {
                                return;
                        }
                        isDead = false;
                        if (!PelnoLor.UGUtil.ShowEffect)
                                return;

                        Singleton<PreLoadManager>.Instance.CreateResTemplate(soundStr, new PreLoadManager.CreateResTemplatetCallBack(SoundCallBack), soundStr);
                }

                public void WalkSound(string soundStr)
                {
                        if (mAudioSource == null)
                        {
                                return;
                        }
                        if (LocalSave.GetInt("SOUND_OPEN") == 0)
                        {
                                return;
                        }
                        // Once the object has been ruled out, every later walk sound returns here
                        // without repeating the checks.
                        if (isLocalPlayerLayer == false)
                        {
                                return;
                        }

                        // A nonzero Guid belonging to someone else marks this object as not the
                        // local player.
                        if (Guid != 0 && Guid != GlobalLua.Instance.LocalPlayerGuid)
                        {
                                isLocalPlayerLayer = false;
                                return;
                        }
                        // The object is ruled out only when it has a parent and neither it nor
                        // that parent is on the LocalPlayer layer. A root object is not rejected
                        // by this test.
                        if (gameObject.layer != localPlayerLayer && gameObject.transform.parent && gameObject.transform.parent.gameObject.layer != localPlayerLayer)
                        {
                                isLocalPlayerLayer = false;
                                return;
                        }

                        isDead = false;
                        if (!PelnoLor.UGUtil.ShowEffect)
                                return;

                        Singleton<PreLoadManager>.Instance.CreateResTemplate(soundStr, new PreLoadManager.CreateResTemplatetCallBack(SoundCallBack), soundStr);
                }
                /// <summary>
                /// The loaded asset is cast to AudioClip and played once on this object's
                /// AudioSource.
                /// </summary>
                void SoundCallBack(UnityEngine.Object obj, object effectStr)
                {
                        AudioClip clip = obj as AudioClip;
                        if (null != mAudioSource)
                        {
                                mAudioSource.clip = clip;
                                float volume = LocalSaveRuntime.GetGlobalVoiceVolume();
                                // Example: a saved voice volume of 0.5 and a GlobalVolume of 0.8
                                // play at 0.4. A voice volume of 0 or less uses GlobalVolume alone
                                // if GlobalLua.Instance exists, and 0.6 otherwise.
                                if (volume > 0f)
                                {
                                        mAudioSource.PlayOneShot(clip, GlobalLua.Instance.GlobalVolume * volume);
                                }
                                else if (GlobalLua.Instance)
                                {
                                        mAudioSource.PlayOneShot(clip, GlobalLua.Instance.GlobalVolume);
                                }
                                else
                                {
                                        mAudioSource.PlayOneShot(clip, 0.6f);
                                }
                        }
                }
                void OnDestroy()
                {
                        mAudioSource = null;
                }

                /// <summary>
                /// Format is "Trigger,percent". Example: "Hit,30" fires the Hit trigger when
                /// Random.value is below 0.3, so on about 30% of calls. A string without a comma
                /// does nothing. The Animator is fetched lazily from this object only, not from its
                /// children.
                /// </summary>
                public void RandAnimation(string randAnimStr)
                {
                        Debugger.Log("RandAnimation" + randAnimStr);
                        string name = null;
                        string random = null;

                        if (randAnimStr.IndexOf(",") > -1)
                        {
                                // Only the first comma splits, so in "Hit,30,x" the chance field
                                // is "30,x" and Convert.ToSingle throws.
                                CutString(randAnimStr, ",", out name, out random);
                        }
                        else
                        {
                                return;
                        }

                        float r = Convert.ToSingle(random);
                        if (mAnimator == null)
                        {
                                mAnimator = gameObject.GetComponent<Animator>();
                        }
                        if (UnityEngine.Random.value < r / 100D)
                        {
                                mAnimator.SetTrigger(name);
                        }
                }
                /// <summary>
                /// Gated by LOD before anything is parsed. Type 3 needs LOD parameter 1 above 1.
                /// Type 1 needs parameter 2 above 0 for other players and above 1 for the local
                /// player. Other types skip the LOD test.
                /// </summary>
                public void Effect(string effectStr)
                {
                        int lodvalue = -1;
                        if (mTypeID == 3)
                        {
                                lodvalue = UGAME.LODManager.GetInstance().GetLodParam(1);
                                if (lodvalue <= 1)
                                {
                                        return;
                                }
                        }
                        if (mTypeID == 1)
                        {
                                lodvalue = UGAME.LODManager.GetInstance().GetLodParam(2);
                                if (Guid != GlobalLua.Instance.LocalPlayerGuid)
                                {
                                        if (lodvalue <= 0)
                                        {
                                                return;
                                        }
                                }
                                else
                                {
                                        if (lodvalue <= 1)
                                        {
                                                return;
                                        }
                                }
                        }
                        if (!PelnoLor.UGUtil.ShowEffect)
                                return;
                        isDead = false;
                        // Expected format is "name,attach,time,inWorld". A string without a comma
                        // returns null and is logged.
                        effectRe = CutStringEffect(effectStr, di);
                        if (effectRe == null)
                        {
                                Debugger.Log("ActionListener Effect CutStringEffect is null");
                                return;
                        }
                        effectName = effectRe[0];
                        effectattach = effectRe[1];
                        effectTime = effectRe[2];

                        // Convert.ToSingle throws if the third field is not a number.
                        float time = Convert.ToSingle(effectTime);
                        // 判断是否要只显示一个特效
                        if (time == 0)
                        {
                                GameObject go = Global.Control(effectName, gameObject);
                                if (go != null && go.activeSelf)
                                {
                                        return;
                                }
                        }
                        // The whole string is handed to the callback, which parses it again
                        // instead of reading effectName, because later Effect calls overwrite
                        // those fields.
                        Singleton<PreLoadManager>.Instance.CreateResInstance(effectName, new PreLoadManager.CreateResInstCallBack(CreateEffectCallBack), effectStr);

                }
                /// <summary>
                /// Positions and times a loaded effect instance. If this listener has been
                /// destroyed, the instance goes straight back through its DestroyCallBack.
                /// Otherwise it is LOD-checked or activated, parsed, attached and its
                /// DestroyCallBack timer is started.
                /// </summary>
                private void CreateEffectCallBack(GameObject go, object param1)
                {
                        if (!this)
                        {
                                DestroyCallBack dcb = go.GetComponent<DestroyCallBack>();
                                dcb.DestroyBack();
                                return;
                        }

                        string param = (string)param1;
                        GameObject destroyObj = go;
                        EffectLod effectlod = destroyObj.GetComponent<EffectLod>();
                        if (effectlod != null)
                        {
                                if (UGAME.LODManager.GetInstance())
                                {
                                        // The LOD level minus one is passed to
                                        // PerfTuner.CheckEffectLod.
                                        PerfTuner.CheckEffectLod(destroyObj, (int)UGAME.LODManager.GetInstance().level - 1);
                                }
                        }
                        else
                        {
                                if (!destroyObj.activeSelf)
                                {
                                        destroyObj.SetActive(true);
                                }
                        }
                        effectRe = CutStringEffect(param, di);
                        if (effectRe == null)
                        {
                                Debugger.Log("ActionListener Effect CutStringEffect is null");
                                return;
                        }
                        effectName = effectRe[0];
                        effectattach = effectRe[1];
                        effectTime = effectRe[2];

                        // The fourth field must parse with Convert.ToBoolean ("true" or "false",
                        // any case). A three-field string passes Effect but throws an index error
                        // here.
                        inWorld = Convert.ToBoolean(effectRe[3]);

                        // An unknown attach name falls back to this object's root transform.
                        Transform tmpattachPoint = GetAttachPoint(effectattach);
                        if (tmpattachPoint == null)
                        {
                                tmpattachPoint = gameObject.transform;
                                if (!attachPoint.ContainsKey(effectattach))
                                {
                                        attachPoint.Add(effectattach, tmpattachPoint);
                                }
                        }
                        float time = Convert.ToSingle(effectTime);

                        // The instance must carry a DestroyCallBack. Its TimeOut is set from the
                        // third field before BeginNow.
                        DestroyCallBack dcb0 = destroyObj.GetComponent<DestroyCallBack>();
                        dcb0.TimeOut = time;
                        dcb0.BeginNow();

                        //当在世界状态播放的时候特效不跟随任着父对象动
                        if (!inWorld)
                        {
                                // With worldPositionStays false, the effect keeps its prefab local
                                // pose relative to the attach point.
                                destroyObj.transform.SetParent(tmpattachPoint, false);
                        }
                        else
                        {
                                // World-mode effects copy the attach point's pose once; the scale
                                // comes from the attach point's localScale, not its world scale.
                                destroyObj.transform.rotation = tmpattachPoint.rotation;
                                Vector3 tmpVector3 = tmpattachPoint.position;
                                destroyObj.transform.position = tmpVector3;
                                destroyObj.transform.localScale = tmpattachPoint.localScale;
                        }
                }

                /// <summary>
                /// Finds the child named "RWeaponPoint", clones the first MeshRenderer under it and
                /// leaves the clone on this object as a fading after-image for 1 s. If the point or
                /// a renderer is missing, nothing happens.
                /// </summary>
                public void BakeWeapon(string BakeStr)
                {
                        Transform BakeTrans = null, Tran = null;

                        Tran = gameObject.transform;

                        BakeTrans = UnityEngineExtends.GetChildByName(Tran, "RWeaponPoint");

                        if (BakeTrans == null)
                        {
                                return;
                        }

                        MeshRenderer BakerMesh = BakeTrans.GetComponentInChildren<MeshRenderer>();
                        if (BakerMesh == null)
                        {
                                return;
                        }

                        GameObject go = GameObject.Instantiate(BakerMesh.gameObject) as GameObject;

                        go.SetActive(true);
                        // The clone is parented first and then given the weapon's world position
                        // and rotation, so it sits exactly over the weapon.
                        go.transform.SetParent(gameObject.transform, false);
                        go.transform.position = BakerMesh.transform.position;
                        go.transform.rotation = BakerMesh.transform.rotation;
                        MeshRenderer goMesh = go.GetComponent<MeshRenderer>();

                        // Reading .material gives the clone its own material instance, so the fade
                        // does not touch the weapon's material.
                        StartCoroutine(fadeOutMeshRender(goMesh.material));

                        GameObject.Destroy(go, 1f);
                }


                /// <summary>
                /// Switches the material to an alpha shader, then lowers the alpha of _Color by 0.1
                /// every 0.1 s.
                /// </summary>
                public IEnumerator fadeOutMeshRender(Material mat)
                {
                        mat.shader = ShaderManager.Find("Mobile/BRDFLit_Alpha");

                        Color temp = mat.color;
                        // From an opaque colour, this takes about ten to eleven steps, roughly the
                        // 1-second lifetime set in BakeWeapon.
                        while (temp.a >= 0f)
                        {
                                temp.a -= 0.1f;

                                mat.SetColor("_Color", temp);

                                yield return new WaitForSeconds(0.1f);
                        }
                }

                public void Shake(string shakeStr)
                {

                        isDead = false;
                        // Only the local player without NoShake set shakes the main camera. shakeStr
                        // must be an integer.
                        if (GlobalLua.Instance.LocalPlayerGuid == Guid && !NoShake)
                        {
                                if (Camera.main && Camera.main.gameObject)
                                        CameraShakeUtil.Instance.DoShake(Camera.main.gameObject, int.Parse(shakeStr), null);
                        }

                }

                /// <summary>
                /// Expected format is seven fields:
                /// "count,interval,fadeIn,keep,fadeOut,prop,material", with the times in
                /// milliseconds. Each CutString peels one field from the front, and a missing comma
                /// returns. The material field takes everything after the sixth comma.
                /// </summary>
                public void GhostShadow(string ghostStr)
                {
                        string speed, interval, fadeinTime, keepTime, fadeOutTime, prop, ghostmat;

                        if (ghostStr.IndexOf(",") > -1)
                        {
                                CutString(ghostStr, ",", out speed, out interval);
                        }
                        else
                        {
                                return;
                        }

                        if (interval.IndexOf(",") > -1)
                        {
                                CutString(interval, ",", out interval, out fadeinTime);
                        }
                        else
                        {
                                return;
                        }

                        if (fadeinTime.IndexOf(",") > -1)
                        {
                                CutString(fadeinTime, ",", out fadeinTime, out keepTime);
                        }
                        else
                        {
                                return;
                        }

                        if (keepTime.IndexOf(",") > -1)
                        {
                                CutString(keepTime, ",", out keepTime, out fadeOutTime);
                        }
                        else
                        {
                                return;
                        }

                        if (fadeOutTime.IndexOf(",") > -1)
                        {
                                CutString(fadeOutTime, ",", out fadeOutTime, out prop);
                        }
                        else
                        {
                                return;
                        }

                        if (prop.IndexOf(",") > -1)
                        {
                                CutString(prop, ",", out prop, out ghostmat);
                        }
                        else
                        {
                                return;
                        }
                        // An empty material name stops here, so nothing is spawned.
                        // ShowGhostShadow's null-material branch is reached only when the loaded
                        // asset is not a Material.
                        if (!string.IsNullOrEmpty(ghostmat))
                        {
                                Singleton<PreLoadManager>.Instance.CreateResTemplate(ghostmat, new PreLoadManager.CreateResTemplatetCallBack(CreateMatCallBack), ghostStr);
                        }

                }
                /// <summary>
                /// Parses the same seven fields again from the string passed through the loader,
                /// then starts the ghost coroutine with the loaded material.
                /// </summary>
                private void CreateMatCallBack(UnityEngine.Object mat, object param)
                {
                        string ghostStr = (string)param;
                        string speed, interval, fadeinTime, keepTime, fadeOutTime, prop, ghostmat;

                        if (ghostStr.IndexOf(",") > -1)
                        {
                                CutString(ghostStr, ",", out speed, out interval);
                        }
                        else
                        {
                                return;
                        }

                        if (interval.IndexOf(",") > -1)
                        {
                                CutString(interval, ",", out interval, out fadeinTime);
                        }
                        else
                        {
                                return;
                        }

                        if (fadeinTime.IndexOf(",") > -1)
                        {
                                CutString(fadeinTime, ",", out fadeinTime, out keepTime);
                        }
                        else
                        {
                                return;
                        }

                        if (keepTime.IndexOf(",") > -1)
                        {
                                CutString(keepTime, ",", out keepTime, out fadeOutTime);
                        }
                        else
                        {
                                return;
                        }

                        if (fadeOutTime.IndexOf(",") > -1)
                        {
                                CutString(fadeOutTime, ",", out fadeOutTime, out prop);
                        }
                        else
                        {
                                return;
                        }

                        if (prop.IndexOf(",") > -1)
                        {
                                CutString(prop, ",", out prop, out ghostmat);
                        }
                        else
                        {
                                return;
                        }

                        Material mate = mat as Material;

                        // The first field is the number of ghosts. Convert.ToInt32 throws on any
                        // non-integer numeric field.
                        StartCoroutine(
                                ShowGhostShadow(
                                        Convert.ToInt32(speed),
                                        Convert.ToInt32(interval),
                                        mate,
                                        Convert.ToInt32(fadeinTime),
                                        Convert.ToInt32(keepTime),
                                        Convert.ToInt32(fadeOutTime),
                                        prop
                                )
                        );
                }

                /// <summary>
                /// Spawns up to count ghosts, one every interval ms. Each ghost bakes the
                /// direct-child SkinnedMeshRenderers into still meshes that fade through FadeInOut
                /// and are destroyed after fadeIn + keep + fadeOut ms. It stops early when the
                /// tracked layer-0 state finishes or changes.
                /// </summary>
                private IEnumerator ShowGhostShadow(int count, int interval, Material material, int fadeInTime, int keeptime, int fadeOutTime, string propName)
                {
                        var animator = gameObject.GetComponent<Animator>();

                        AnimatorStateInfo oldstate = animator.GetCurrentAnimatorStateInfo(0);
                        AnimatorStateInfo nextstate = animator.GetNextAnimatorStateInfo(0);

                        // With no transition pending (next hash 0) or the next state equal to the
                        // current one, the current state is tracked. Otherwise tracking waits
                        // until the transition target becomes current.
                        bool bSameState = ((nextstate.fullPathHash != 0) && (nextstate.fullPathHash != oldstate.fullPathHash)) ? false : true;
                        bool bInit = false;

                        for (int cnt = 0; cnt < count; ++cnt)
                        {
                                AnimatorStateInfo newstate = animator.GetCurrentAnimatorStateInfo(0);

                                // The check runs before a ghost is spawned, so the iteration that
                                // sees the end spawns nothing. Example: an attack first seen at
                                // normalizedTime 0.4 sets bInit, and ghosts stop once it reaches
                                // 1.0 or another state takes over.
                                if (bSameState)
                                {
                                        if (bInit)
                                        {
                                                if (newstate.normalizedTime >= 1f || newstate.fullPathHash != oldstate.fullPathHash)
                                                        yield break;
                                        }
                                        else if (newstate.normalizedTime < 1f)
                                        {
                                                bInit = true;
                                        }
                                }
                                else if (newstate.fullPathHash == nextstate.fullPathHash)
                                {
                                        oldstate = nextstate;
                                        bSameState = true;
                                }

                                GameObject ghost = new GameObject("GhostShadow_" + gameObject.name);
                                ghost.transform.position = transform.position;

                                var skinels = GetComponentsInChildren<SkinnedMeshRenderer>();
                                foreach (SkinnedMeshRenderer item in skinels)
                                {
                                        // Only renderers whose parent is this transform are baked;
                                        // deeper ones are skipped.
                                        if (item.gameObject.transform.parent != transform)
                                                continue;

                                        Mesh mesh = new Mesh();
                                        mesh.name = "GhostShadow_" + item.gameObject.name;
                                        item.BakeMesh(mesh);
                                        // Example: fadeIn 100, keep 200 and fadeOut 300 destroy
                                        // the mesh and the ghost after 0.6 s.
                                        Destroy(mesh, (fadeOutTime + keeptime + fadeInTime) / 1000f);
                                        GameObject shadow = new GameObject(mesh.name);
                                        shadow.name = mesh.name;
                                        shadow.transform.parent = ghost.transform;
                                        shadow.transform.position = item.transform.position;
                                        shadow.transform.rotation = item.transform.rotation;
                                        // BakeMesh has already captured the current pose, so the
                                        // ghost renders a frozen copy of the character with its
                                        // original materials or the loaded one.
                                        SkinnedMeshRenderer smr = shadow.AddComponent<SkinnedMeshRenderer>();
                                        if (material == null)
                                        {
                                                smr.sharedMaterials = item.sharedMaterials;
                                                smr.sharedMesh = mesh;
                                        }
                                        else
                                        {
                                                smr.sharedMaterial = material;
                                                smr.sharedMesh = mesh;
                                        }
                                        var fade = shadow.AddComponent<FadeInOut>();
                                        // An empty property field falls back to "_TintColor".
                                        fade.ProName = propName == String.Empty ? "_TintColor" : propName;
                                        fade.FadeInTime = fadeInTime / 1000f;
                                        fade.FadeOutTime = fadeOutTime / 1000f;
                                        fade.KeepTime = keeptime / 1000f;
                                        // Alphas are given on a 0–255 scale: fade in from 0 to
                                        // 255, then out from 255 to 0.
                                        fade.InFromAlpha = 0;
                                        fade.InToAlpha = 255;
                                        fade.OutFromAlpha = 255;
                                        fade.OutToAlpha = 0;
                                }
                                // The wait between ghosts is interval ms. Example: 5 ghosts at 50
                                // ms span about 0.2 s of spawning.
                                Destroy(ghost, (fadeOutTime + keeptime + fadeInTime) / 1000f);
                                yield return new WaitForSeconds(interval / 1000f);
                        }
                }

                /// <summary>
                /// Expected format is "amount,seconds,extraBlur". Example: "0.6,0.5,true" sets the
                /// blur amount to 0.6, sets extraBlur on and keeps the blur for 0.5 s. A MotionBlur
                /// is added to the main camera if it has none.
                /// </summary>
                public void BlurMotion(string blurStr)
                {
                        string blendAmount, extraBlur, blut;

                        if (blurStr.IndexOf(",") > -1)
                        {
                                // The first split leaves "seconds,extraBlur" in extraBlur.
                                CutString(blurStr, ",", out blendAmount, out extraBlur);
                        }
                        else
                        {
                                return;
                        }

                        if (extraBlur.IndexOf(",") > -1)
                        {
                                // The second split moves the seconds into blut and leaves only the
                                // flag in extraBlur.
                                CutString(extraBlur, ",", out blut, out extraBlur);
                        }
                        else
                        {
                                return;
                        }

                        Camera cam = Camera.main;
                        MotionBlur motionBlur = cam.gameObject.GetComponent<MotionBlur>();
                        if (motionBlur == null)
                        {
                                motionBlur = cam.gameObject.AddComponent<MotionBlur>();
                        }
                        motionBlur.shader = ShaderManager.Find("Hidden/MotionBlur");
                        motionBlur.blurAmount = Convert.ToSingle(blendAmount);
                        motionBlur.extraBlur = Convert.ToBoolean(extraBlur);
                        motionBlur.enabled = true;
                        // Amount and flag are applied at once. If a blur is already running, only
                        // its time is extended; otherwise the timer coroutine starts through
                        // CoroutineManager rather than this component.
                        if (bStartBlur)
                        {
                                blurTime += Convert.ToSingle(blut);
                        }
                        else
                        {
                                CoroutineManager.StartCoroutine(ShowMotionBlur(motionBlur, Convert.ToSingle(blut)));
                        }
                }
                /// <summary>
                /// Waits keepTime, then keeps waiting for whatever time other calls added
                /// meanwhile, and disables the blur once nothing more was added. Example: 0.5 s
                /// plus one 0.3 s call during the first wait keeps it on for about 0.8 s.
                /// </summary>
                IEnumerator ShowMotionBlur(MotionBlur motionBlur, float keepTime)
                {
                        bStartBlur = true;
                        yield return new WaitForSeconds(keepTime);
                        while (blurTime != 0)
                        {
                                float time = blurTime;
                                blurTime = 0;
                                yield return new WaitForSeconds(time);
                        }
                        motionBlur.enabled = false;
                        bStartBlur = false;
                }
                /// <summary>
                /// A trail that is already emitting is left alone, so overlapping calls do not
                /// stack coroutines.
                /// </summary>
                public void Trail()
                {
                        MeleeWeaponTrail trail = GetComponentInChildren<MeleeWeaponTrail>();
                        if (trail != null && !trail.Emit)
                        {
                                StartCoroutine(ShowTrail(trail));
                        }

                }

                /// <summary>
                /// Turns emission on and polls layer 0 every 0.1 s with the same state tracking as
                /// ShowGhostShadow, but without a count limit. Emission turns off when the tracked
                /// state finishes or changes.
                /// </summary>
                private IEnumerator ShowTrail(MeleeWeaponTrail trail)
                {
                        trail.Emit = true;
                        var animator = gameObject.GetComponent<Animator>();

                        AnimatorStateInfo oldstate = animator.GetCurrentAnimatorStateInfo(0);
                        AnimatorStateInfo nextstate = animator.GetNextAnimatorStateInfo(0);

                        // As in ShowGhostShadow, a next-state hash of 0 counts as the same state
                        // here.
                        bool bSameState = ((nextstate.fullPathHash != 0) && (nextstate.fullPathHash != oldstate.fullPathHash)) ? false : true;
                        bool bInit = false;

                        // Unlike the ghost loop, this one ends only on the state check.
                        while (true)
                        {
                                AnimatorStateInfo newstate = animator.GetCurrentAnimatorStateInfo(0);

                                if (bSameState)
                                {
                                        if (bInit)
                                        {
                                                if (newstate.normalizedTime >= 1f || newstate.fullPathHash != oldstate.fullPathHash)
                                                        break;
                                        }
                                        else if (newstate.normalizedTime < 1f)
                                        {
                                                bInit = true;
                                        }
                                }
                                else if (newstate.fullPathHash == nextstate.fullPathHash)
                                {
                                        oldstate = nextstate;
                                        bSameState = true;
                                }

                                yield return new WaitForSeconds(0.1f);
                        }

                        trail.Emit = false;
                }
                /// <summary>
                /// Splits at the first occurrence of divide: "a,b,c" gives "a" and "b,c". Callers
                /// check that the separator is present, since an index of -1 makes Substring throw.
                /// </summary>
                void CutString(string srouceStr, string divide, out string parameter_1, out string parameter_2)
                {

                        int indexEffect = srouceStr.IndexOf(divide);
                        parameter_1 = srouceStr.Substring(0, indexEffect);
                        parameter_2 = srouceStr.Substring(indexEffect + divide.Length, srouceStr.Length - (indexEffect + divide.Length));
                }
                /// <summary>
                /// Returns the cached split for a repeated string. Callers get the same array each
                /// time, so it must not be modified.
                /// </summary>
                public string[] CutStringEffect(string srouceStr, char[] divide)
                {
                        string[] Re;
                        if (cutRe.TryGetValue(srouceStr, out Re))
                        {

                        }
                        else
                        {
                                // Only the first separator character is checked. Example:
                                // "Fx_Hit,Bip01,2,false" splits into four fields.
                                int indexEffect = srouceStr.IndexOf(divide[0]);
                                if (indexEffect != -1)
                                {
                                        Re = srouceStr.Split(divide);
                                }
                                cutRe.Add(srouceStr, Re);
                        }
                        return Re;
                }
                /// <summary>
                /// Looks up a child by name once per name and caches the result.
                /// </summary>
                public Transform GetAttachPoint(string tmpattachPoint)
                {
                        Transform Re;
                        if (attachPoint.TryGetValue(tmpattachPoint, out Re))
                        {
                        }
                        else
                        {
                                Re = UnityEngineExtends.GetChildByName(gameObject.transform, tmpattachPoint);
                                // A null result is cached as well, so a missing child is never
                                // searched for again.
                                attachPoint.Add(tmpattachPoint, Re);
                        }
                        return Re;
                }
                /// <summary>
                /// Starts the sinking in Update; any handler that clears isDead, or a re-enable,
                /// stops it.
                /// </summary>
                public void Dead()
                {
                        isDead = true;
                }
                /// <summary>
                /// The drop is 0.03 units per frame regardless of frame time: about 1.8 units per
                /// second at 60 fps.
                /// </summary>
                public void Update()
                {
                        if (isDead)
                        {
                                v3f = gameObject.transform.position;
                                v3f.y -= 0.03f;
                                gameObject.transform.position = v3f;
                        }
                }
                /// <summary>
                /// Clearing isDead here means a disabled and re-enabled object no longer sinks.
                /// </summary>
                void OnEnable()
                {

                        isDead = false;
                }
                void OnDisable()
                {
                }

        }

}

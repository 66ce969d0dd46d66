/*
 * Keeps snow falling around the local player by spreading four particle emitters over a 3×3 grid
 * of cells centred on basePosition. Create makes a single SNOW_FALL object, and Awake sets it as
 * the instance and sizes the arrays. Start loads the "SnowFall" asset, instantiates the four
 * emitters and lays them out around the player's display GameObject, which it gets from Lua. Once
 * inited, Update tracks that GameObject. When the player leaves the centre cell, the base moves
 * one cell and every emitter is re-slotted; otherwise, emitters in cells the player is moving away
 * from are moved into empty cells ahead. Each moved emitter runs at playback speed 1000 for 0.05 s
 * so its new cell fills with snow before it returns to normal speed.
 */
using UnityEngine;
using System.Collections;
using SymeVo;
using System;
using System.Collections.Generic;
using Object = System.Object;
using LuaInterface;

public class SnowFall : MonoBehaviour {
    private static SnowFall instance;

    public ParticleSystem[] effArray;         // 组成一个单位Snow的多个粒子系统
    public ParticleSystem[][] effGrid;        // 单位Snow的网格化记录

    public GameObject followGo;               // 发径中心物体
    public float y = 7f;                      // 高度
    public Vector3 basePosition;              // 发射中心位置,(basePosition.x , basePosition.y = 0.0f, basePosition.z)
    public int count;
    /// <summary>
    /// Set at the end of the load callback. Until then, Update only looks for the player and leaves
    /// the emitters alone.
    /// </summary>
    public bool inited;
    /// <summary>
    /// The grid's cell size, read from the emitter shape's box. All four emitters come from the
    /// same asset, so the value from the last one is used for all.
    /// </summary>
    public Vector3 emitterSize;
    public bool enableEmission = true;        // 是否允许发射新粒子
    private LuaTable diaplayObject;
    private LuaFunction getGOFun;
    private RefSet m_refSet = new RefSet();   // 资源记录

    public static void Create()
    {
        // instance is set in Awake, which AddComponent runs straight away, so a second Create call
        // finds it and does nothing.
        if (!instance)
        {
            GameObject go = new GameObject("SNOW_FALL");
            go.transform.position = new Vector3(0, 0, 0);
            go.transform.rotation = Quaternion.Euler(0, 0, 0);
            go.AddComponent<SnowFall>();
        }
    }

    public static SnowFall Instance { get { return instance; } }

    public bool EnableEmission
    {
        get { return enableEmission; }
        set { enableEmission = value; }
    }

    private void Awake()
    {
        // The height is reset here, overriding any value set in the Inspector.
        y = 7;
        // 初始化
        instance = this;
        transform.position = new Vector3(0, 0, 0);
        transform.eulerAngles = new Vector3(0, 0, 0);
        effArray = new ParticleSystem[4];
        // effGrid[x + 1][z + 1] holds the emitter covering the cell at offset (x, z) from
        // basePosition, with x and z running from -1 to 1. Cells with no emitter stay null.
        effGrid = new[]{
            new ParticleSystem[3],
            new ParticleSystem[3],
            new ParticleSystem[3],
        };
    }

    private void OnDestroy()
    {
        m_refSet.ReleaseRef();
        LuaRefUpdater.OnObjDestroy(this);
    }


    // 自己在Editor里画出自己
    void OnDrawGizmos()
    {
        // 画组成某个Snow的所有粒子的区域(中心区域)
        Gizmos.color = Color.green;
        var pos = basePosition;
        // The centre gizmo is drawn at height 1, not at the emitters' height y.
        pos.y = 1;

        // 中心区域
        Gizmos.DrawWireCube(pos, new Vector3(3, 3, 3));

        // 周围区域
        foreach (var _eff in effArray)
        {
            if (_eff)
            {
                var position = _eff.transform.position;
                Vector3 centerPos = new Vector3(position.x, 1f, _eff.transform.position.z);
                Gizmos.DrawWireCube(centerPos, new Vector3(_eff.shape.box.x, 2f, _eff.shape.box.z));
            }
        }
    }


    private void Start()
    {
        // If the local player is not there yet when the asset arrives, nothing is instantiated and
        // loading starts again once the local player exists.
        ResourcesManager.Instance.StartLoadResource("SnowFall", m_refSet, (a, b) =>
        {
            if (GlobalLua.Instance.LocalPlayerLua == null)
            {
                StartCoroutine(_RestartWhenPlayerReady());
                return;
            }
            diaplayObject = GlobalLua.Instance.LocalPlayerLua["DisplayObject"] as LuaTable;
            getGOFun = diaplayObject.GetLuaFunction("GetGameObject");
            // GetGameObject is called with DisplayObject as its first argument and 1 as its
            // second, and the first return value is taken as the object to follow.
            followGo = getGOFun.Call(diaplayObject, 1)[0] as GameObject;
            // Both Lua references are registered with LuaRefUpdater against this component, and
            // OnDestroy reports the destruction to LuaRefUpdater.
            LuaRefUpdater.AddToObj(diaplayObject, this);
            LuaRefUpdater.AddToObj(getGOFun, this);
            for (int i = 0; i < effArray.Length; i++)
            {
                GameObject obj = Instantiate(a.Asset) as GameObject;
                obj.transform.position = new Vector3(0, 0, 0);
                obj.transform.rotation = Quaternion.Euler(0, 0, 0);
                obj.name = "SNOWFALL";

                effArray[i] = obj.GetComponent<ParticleSystem>();
                emitterSize = effArray[i].shape.box;
                var collision = effArray[i].collision;
                // Collision plane 0 is this object's transform, which Awake placed at the origin
                // with no rotation.
                collision.SetPlane(0, transform);
            }

            // 根据替身角色的位置，生成基础网格位置
            if (followGo)
            {
                basePosition = followGo.transform.position;
                // The four emitters fill a 2×2 block: the centre and the cells at +x, +z and +x+z.
                // The other five cells stay null until Update fills cells as the player moves.
                effGrid[1][1] = effArray[0];           // [0,0]
                effGrid[2][2] = effArray[1];           // [1,1]
                effGrid[1][2] = effArray[2];           // [0,1]
                effGrid[2][1] = effArray[3];           // [1,0]

                for (int i = -1; i <= 1; i++)
                {
                    for (int j = -1; j <= 1; j++)
                    {
                        var eff = effGrid[i + 1][j + 1];
                        if (!eff) continue;

                        // 坐标矩阵
                        if (i == 0 && j == 0)
                        {
                            var emission = eff.emission;
                            emission.rate = 25f;            // 粒子发射数量
                        }
                        else
                        {
                            var emission = eff.emission;
                            emission.rate = 25f;            // 粒子发射数量
                        }
                        eff.playbackSpeed = 1000;
                        // Each emitter is centred on its cell. For example, with a box x of 20 and
                        // basePosition.x of 5, the cell at i = 1 is placed at x = 25.
                        eff.transform.position = new Vector3(basePosition.x + i * eff.shape.box.x, y, basePosition.z + j * eff.shape.box.z);
                    }
                }
            }

            // The coroutine puts every emitter back to playback speed 1 after 0.05 s.
            StartCoroutine(_DelayRecoverPlaySpeedAll());

            // inited is set even when followGo was not found. In that case the grid stays empty
            // until Update finds the player.
            inited = true;
        }, null, AsyncAssetType.Others);
    }

    private IEnumerator _RestartWhenPlayerReady()
    {
        while (GlobalLua.Instance.LocalPlayerLua == null)
            yield return null;
        // Calling Start again begins a fresh asset load now that the player exists.
        Start();
    }

    IEnumerator _DelayRecoverPlaySpeedAll()
    {
        yield return new WaitForSeconds(0.05f);
        for (int i = 0; i < effArray.Length; i++)
        {
            if (effArray[i])
            {
                effArray[i].playbackSpeed = 1f;
            }
        }
    }

    void Update()
    {
        // A destroyed GameObject also compares equal to null here, so the player object is looked
        // up again each frame until one is found.
        if (followGo == null)
        {
            if (GlobalLua.Instance.LocalPlayerLua == null)
            {
                return;
            }
            diaplayObject = GlobalLua.Instance.LocalPlayerLua["DisplayObject"] as LuaTable;
            getGOFun = diaplayObject.GetLuaFunction("GetGameObject");
            followGo = getGOFun.Call(diaplayObject, 1)[0] as GameObject;
            LuaRefUpdater.AddToObj(diaplayObject, this);
            LuaRefUpdater.AddToObj(getGOFun, this);
            if (followGo == null)
                return;
        }

        if (followGo && inited)
        {
            //通过emission的enabled来刷新所有的粒子的数量
            for (int i = 0; i < effArray.Length; ++i)
            {
                var eff = effArray[i];
                if (eff)
                {
                    var emission = eff.emission;
                    emission.enabled = enableEmission;
                }
            }

            var delta = followGo.transform.position - basePosition;
            // The player has left the centre cell once it is more than half a cell from
            // basePosition on x or z. For example, with a size of 20, a base x of 0 and a player x
            // of 11, the base moves to x 20. The base's y is always set to 0.
            bool xOverFlag = Mathf.Abs(delta.x) > (emitterSize.x * 0.5f);
            bool zOverFlag = Mathf.Abs(delta.z) > (emitterSize.z * 0.5f);

            var dx = delta.x > 0 ? 1 : -1;
            // A delta of exactly 0 counts as the negative direction.
            var dz = delta.z > 0 ? 1 : -1;

            // 超过"某个范围"需要构建新的网格
            if (xOverFlag || zOverFlag)
            {
                // 重设基础位置
                basePosition = new Vector3(basePosition.x + (xOverFlag ? dx : 0) * emitterSize.x, 0.0f, basePosition.z + (zOverFlag ? dz : 0) * emitterSize.z);

                // 空置网格位置
                for (int i = -1; i <= 1; ++i)
                {
                    for (int j = -1; j <= 1; ++j)
                    {
                        effGrid[i + 1][j + 1] = null;
                    }
                }

                // 重设网格中粒子的位置信息
                for (int iEff = 0; iEff < effArray.Length; ++iEff)
                {
                    var eff = effArray[iEff];
                    // Rebuilds the grid from where each emitter actually is, in whole cells. An
                    // emitter two cells away wraps to the far side and is moved there.
                    var delta2 = eff.transform.position - basePosition;
                    // Worked example of the wrap: an emitter that sat at -1 before the base moved
                    // +1 is now at -2, and (-2 + 4) % 3 - 1 = 1, so it moves to +1. An offset of
                    // +2 becomes (6 % 3) - 1 = -1. Offsets of -1, 0 and 1 come out unchanged, so
                    // only the out-of-range axis moves.
                    var deltax = Mathf.RoundToInt(delta2.x / emitterSize.x);
                    var deltaz = Mathf.RoundToInt(delta2.z / emitterSize.z);
                    if (Mathf.Abs(deltax) > 1 || Mathf.Abs(deltaz) > 1)
                    {
                        deltax = (deltax + 4) % 3 - 1;
                        deltaz = (deltaz + 4) % 3 - 1;
                        eff.transform.position = new Vector3(basePosition.x + deltax * emitterSize.x, y,
                            basePosition.z + deltaz * emitterSize.z);
                        eff.playbackSpeed = 1000;
                        StartCoroutine(_DelayRecoverPlaySpeed(eff));
                    }
                    effGrid[deltax + 1][deltaz + 1] = eff;
                    if (deltax == 0 && deltaz == 0)
                    {
                        var emission = eff.emission;
                        emission.rate = 25f;            // 粒子发射数量
                    }
                    else
                    {
                        var emission = eff.emission;
                        emission.rate = 25f;    // 粒子发射数量
                    }
                }
            }
            else
            {
                // 索的快点
                var x1 = dx;
                var z1 = 0;
                var x2 = 0;
                var z2 = dz;
                var x3 = dx;
                var z3 = dz;

                // Each flag is true when its cell has no emitter. The flags are updated as cells
                // are filled, so each empty cell receives at most one emitter.
                bool flag0 = !effGrid[1][1];
                bool flag1 = !effGrid[x1 + 1][z1 + 1];
                bool flag2 = !effGrid[x2 + 1][z2 + 1];
                bool flag3 = !effGrid[x3 + 1][z3 + 1];

                // 有需要填补的块
                if (flag0 || flag1 || flag2 || flag3)
                {
                    for (int i = -1; i <= 1; ++i)
                    {
                        for (int j = -1; j <= 1; ++j)
                        {
                            if (i == 0 && j == 0) continue;

                            ParticleSystem eff = effGrid[i + 1][j + 1];
                            if (eff)
                            {
                                // 看看可能放在哪个"栏"里
                                if (!(i == x1 && j == z1))
                                {
                                    if (!(i == x2 && j == z2))
                                    {
                                        // Any filled cell that is neither the center nor a target
                                        // gives its emitter to the center if empty, else to the
                                        // first empty target.
                                        if (!(i == x3 && j == z3)) // 直角点
                                        {
                                            effGrid[i + 1][j + 1] = null;

                                            // -2 marks that no empty cell was left. The emitter
                                            // has then already been taken out of the grid at its
                                            // old cell but stays where it is, and the full rebuild
                                            // after the next cell crossing places it again from
                                            // its position.
                                            int gx = -2, gz = -2;
                                            if (flag0)
                                            {
                                                effGrid[1][1] = eff;
                                                flag0 = false;
                                                gx = 0;
                                                gz = 0;
                                            }
                                            else if (flag1)
                                            {
                                                effGrid[x1 + 1][z1 + 1] = eff;
                                                flag1 = false;
                                                gx = x1;
                                                gz = z1;

                                            }
                                            else if (flag2)
                                            {
                                                effGrid[x2 + 1][z2 + 1] = eff;
                                                flag2 = false;
                                                gx = x2;
                                                gz = z2;
                                            }
                                            else if (flag3)
                                            {
                                                effGrid[x3 + 1][z3 + 1] = eff;
                                                flag3 = false;
                                                gx = x3;
                                                gz = z3;
                                            }

                                            if (gx >= -1 && gz >= -1)
                                            {
                                                eff.transform.position = new Vector3(basePosition.x + gx * emitterSize.x, y,
                                                    basePosition.z + gz * emitterSize.z);
                                                eff.playbackSpeed = 1000;
                                                // The coroutine puts only this emitter back to speed
                                                // 1 after 0.05 s.
                                                StartCoroutine(_DelayRecoverPlaySpeed(eff));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    IEnumerator _DelayRecoverPlaySpeed(ParticleSystem inEff)
    {
        yield return new WaitForSeconds(0.05f);
        // Runs 0.05 s after the emitter was moved and sped up, and puts it back to normal speed.
        inEff.playbackSpeed = 1f;
    }
}

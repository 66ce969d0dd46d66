using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Feeds the local player's recent positions into the grass shader, so that grass materials can
/// react to where the player has walked.
/// </summary>
public class GrassCollisition : MonoBehaviour {
    private float rockTime = 3f; // 摇晃时长

    public List<Material> grassMaterials = new List<Material>(); // 草材质

    /// <summary>
    /// Up to eight points are tracked, each bound to its own shader vector from _RolePos0 to
    /// _RolePos7.
    /// </summary>
    private const int maxCollisitionPoint = 8;
    string[] paramNames = new string[maxCollisitionPoint];
    int[] propertyID = new int[maxCollisitionPoint];

    List<Vector4> collisitionPoints = new List<Vector4>();
    private GameObject LocalPlayerGO;

    void Start() {
        GetMaterialFromChild();
        for (int i = 0; i < maxCollisitionPoint; ++i) {
            paramNames[i] = string.Format("_RolePos{0}", i);
            // The property IDs are cached here so that Update can set vectors by int ID instead of
            // by string every frame.
            propertyID[i] = Shader.PropertyToID(paramNames[i]);
        }
    }

    public void GetMaterialFromChild() {
        var renders = transform.GetComponentsInChildren<MeshRenderer>();
        for (int i = 0, c = renders.Length; i < c; ++i) {
            Material mtrl = renders[i].sharedMaterial;
            // Only shared materials whose shader is "Custom/Grass01" are kept, each once, so a
            // vector set on one reaches every renderer sharing it.
            if (mtrl != null && mtrl.shader.name == "Custom/Grass01" && !grassMaterials.Contains(mtrl)) {
                grassMaterials.Add(mtrl);
            }
        }
    }
    // =================== 合图获取材质

    public void GetMaterialFromMergeScene() {
        grassMaterials.Clear();
    }

    // 记录碰撞的最后时间
    float timeToLastCollisition = 0f;

    Vector3 lastRolePos; // 上一次的位置

    void Update() {
        if (GlobalLua.Instance) {
            // The player object is fetched through Lua once and cached; if any step yields
            // nothing, the method returns and tries again next frame.
            if (LocalPlayerGO == null) {
                if (GlobalLua.Instance.LocalPlayerLua == null) {
                    return;
                }
                LuaInterface.LuaTable _displayObjLuaTable = (LuaInterface.LuaTable)GlobalLua.Instance.LocalPlayerLua["DisplayObject"];
                LuaInterface.LuaFunction get_gameobject_func = _displayObjLuaTable.GetLuaFunction("GetGameObject");
                if (get_gameobject_func == null) {
                    return;
                }
                object _return = get_gameobject_func.Call(_displayObjLuaTable, 1)[0];
                if (_return == null) {
                    return;
                }
                LocalPlayerGO = (GameObject)_return;
                if (LocalPlayerGO == null) {
                    return;
                }
            }
            Vector3 pos = LocalPlayerGO.transform.position;
            timeToLastCollisition += Time.deltaTime; 

            // The point sits one unit above the player, and w holds its age in seconds, starting
            // at zero.
            Vector4 collisitionPoint = new Vector4(pos.x, pos.y + 1f, pos.z, 0f);

            var dis = (pos - lastRolePos).sqrMagnitude;
            // A point is recorded only after more than 0.15 s and a move of over one unit; moving
            // 0.8 gives 0.64, so nothing is added.
            if (timeToLastCollisition > 0.15f && dis > 1) {
                // When eight points are held, the oldest is dropped, so each later point shifts
                // down one shader slot.
                if (collisitionPoints.Count >= maxCollisitionPoint) {
                    collisitionPoints.RemoveAt(0);
                }
                collisitionPoints.Add(collisitionPoint);
                timeToLastCollisition = 0f;
                lastRolePos = pos;
            }

            if (collisitionPoints.Count == 0) {
                return;
            }

            rockTime = 3;
            
            for (int i = 0; i < collisitionPoints.Count; ++i) {
                collisitionPoint = collisitionPoints[i];
                collisitionPoint.w = collisitionPoint.w + Time.deltaTime;
                // The age stops at rockTime; for example, 2.99 plus 0.02 becomes 3.
                if (collisitionPoint.w >= rockTime) {
                    collisitionPoint.w = rockTime;
                }
                for (int j = 0; j < grassMaterials.Count; ++j) {
                    if (grassMaterials[j]) {
                        grassMaterials[j].SetVector(propertyID[i], collisitionPoint);
                    }
                }
                // Vector4 is a struct, so the aged copy must be written back to the list.
                collisitionPoints[i] = collisitionPoint;
            }
        }
    }
}

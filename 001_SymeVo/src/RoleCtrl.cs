/*
 * Binds a previewed character to a Lua object and exposes its Animator parameter names and the
 * skill list the Lua side declares. Awake collects the names of every parameter on the first
 * Animator found in the children. Initialize must run after it: it takes a PreviewRuntime, reduces
 * the prefab path to a bare name, creates the Lua object for that name, copies its Skills table
 * and looks up its PlaySkill function. PlayPanimation fires an Animator trigger, PlaySkill calls
 * into Lua with the object as the first argument, and OnDestroy disposes both Lua references.
 */
using LuaInterface;
using System.Linq;
using UnityEngine;

public class RoleCtrl : MonoBehaviour {

    private PreviewRuntime m_previewRuntime;
    private Animator m_animator;

    private string[] m_animationNames;
    private string[] m_skills;

    private LuaTable m_luaObj;

    private LuaFunction m_playSkillFunc;

    private void Awake() {
        m_animator = GetComponentInChildren<Animator>();
        // Without an Animator, m_animationNames stays null and AnimationNames returns null.
        if (!m_animator) {
            Debug.LogWarning("没有找到Animator");
            return;
        }

        m_animationNames =
            m_animator.parameters
            .Select(p => p.name)
            .ToArray();
    }

    internal void Initialize(PreviewRuntime previewRuntime, string prefabName) {
        m_previewRuntime = previewRuntime;

        var name = prefabName;

        // Example: "Assets/Roles/Hero.prefab" gives "Hero". A path with no slash, no ".prefab"
        // after the last slash, or nothing between the two is used whole.
        var index0 = prefabName.LastIndexOf("/");
        var index1 = prefabName.LastIndexOf(".prefab");

        if (index0 > -1 && index1 > index0 + 1) {
            name = prefabName.Substring(index0 + 1, index1 - (index0 + 1));
        }

        m_luaObj = m_previewRuntime.CreateLuaObj(gameObject, name);

        // If Skills is absent or not a table, m_skills stays null; the table wrapper is disposed
        // once its entries are copied as strings.
        using (var arrTable = m_luaObj["Skills"] as LuaTable) {
            if (arrTable != null) {
                m_skills = arrTable
                    .ToArray().Select(s => s.ToString())
                    .ToArray();
            }
        }

        // If indexing does not yield a LuaFunction, GetLuaFunction is tried; if both give null,
        // PlaySkill returns without doing anything.
        m_playSkillFunc = m_luaObj["PlaySkill"] as LuaFunction;
        if (m_playSkillFunc == null) {
            m_playSkillFunc = m_luaObj.GetLuaFunction("PlaySkill");
        }

    }

    internal void PlayPanimation(string ani) {
        m_animator.SetTrigger(ani);
    }

    internal void PlaySkill(string skill) {
        if (m_playSkillFunc == null) { return; }
        // Only the text before the first colon reaches Lua: "Attack01:2" sends "Attack01", and a
        // string with no colon is sent whole.
        var arr = skill.Split(':');

        m_playSkillFunc.Call(m_luaObj, arr[0]);
    }

    private void OnDestroy() {

        if (m_luaObj != null) {
            m_luaObj.Dispose();
            m_luaObj = null;
        }

        if (m_playSkillFunc != null) {
            m_playSkillFunc.Dispose();
            m_playSkillFunc = null;
        }
    }

    public string[] AnimationNames {
        get {
            return m_animationNames;
        }
    }

    public string[] Skills {
        get {
            return m_skills;
        }
    }


}

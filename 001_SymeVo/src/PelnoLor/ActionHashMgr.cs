using UnityEngine;
using LuaInterface;

namespace PelnoLor
{
    /// <summary>
    /// The Animator hashes of the actions by id. The names come from the Lua array ActionNames (id 1 is its
    /// first entry) and are hashed once.
    /// </summary>
    public static class ActionHashMgr
    {
        static int[] s_hashes;

        /// <summary>
        /// 0 (no trigger) for an id without a name; while ActionNames is missing every id gives 0 and the
        /// table is looked for again on the next call.
        /// </summary>
        public static int GetActionHash(int id)
        {
            if (s_hashes == null && LuaScriptMgr.Instance != null)
            {
                LuaTable names = LuaScriptMgr.Instance.GetTable("ActionNames");
                if (names != null)
                {
                    object[] array = names.ToArray();
                    s_hashes = new int[array.Length];
                    for (int i = 0; i < array.Length; i++)
                    {
                        string name = array[i] as string;
                        s_hashes[i] = name != null ? Animator.StringToHash(name) : 0;
                    }
                    names.Dispose();
                }
            }
            if (s_hashes == null || id < 1 || id > s_hashes.Length)
            {
                return 0;
            }
            return s_hashes[id - 1];
        }
    }
}

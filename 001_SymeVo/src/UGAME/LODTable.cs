using UnityEngine;

namespace UGAME
{
    /// <summary>
    /// The parameters of the levels of detail, one list a level: low[i], middle[i] and high[i] are parameter i.
    /// </summary>
    public class LODTable : ScriptableObject
    {
        public int[] low = new int[0];
        public int[] middle = new int[0];
        public int[] high = new int[0];

        /// <summary>
        /// 0 for a parameter that the level's list doesn't hold.
        /// </summary>
        public int GetParam(LODManager.LODLevel level, int index)
        {
            int[] values = level == LODManager.LODLevel.Low ? low : (level == LODManager.LODLevel.Middle ? middle : high);
            return index >= 0 && index < values.Length ? values[index] : 0;
        }
    }
}

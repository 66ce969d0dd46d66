using System.Collections.Generic;
using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// The flash of a hit character: its materials' edge light takes EffectColor, with EdgeThickness1/Power1 for
    /// the first half of EffectTime seconds and EdgeThickness2/Power2 for the second, then goes back to
    /// mInitEdgeThickness/mInitPower and the colour it had. mTime counts the seconds since the hit.
    /// </summary>
    public class OnHitEffect : MonoBehaviour
    {
        public Color EffectColor = new Color(1f, 0.2f, 0.2f, 1f);
        public float EffectTime = 0.2f;
        public float mInitEdgeThickness;
        public float mInitPower;
        public float EdgeThickness1 = 1.5f;
        public float Power1 = 1f;
        public float EdgeThickness2 = 0.8f;
        public float Power2 = 2f;
        public float mTime;

        static readonly int s_ColorID = Shader.PropertyToID("_EdgeColor");
        static readonly int s_ThicknessID = Shader.PropertyToID("_EdgeThickness");
        static readonly int s_PowerID = Shader.PropertyToID("_Power");

        readonly List<Material> m_Materials = new List<Material>();
        readonly List<Color> m_InitColors = new List<Color>();

        /// <summary>
        /// Flashes go, with the OnHitEffect it has (one with the defaults is added when it has none).
        /// </summary>
        public static void Attach(GameObject go)
        {
            OnHitEffect effect = go.GetComponent<OnHitEffect>();
            if (effect == null)
            {
                effect = go.AddComponent<OnHitEffect>();
            }
            effect.Reset();
        }

        /// <summary>
        /// Starts the flash again from the beginning.
        /// </summary>
        public void Reset()
        {
            if (m_Materials.Count == 0)
            {
                foreach (Renderer r in GetComponentsInChildren<Renderer>())
                {
                    foreach (Material m in r.materials)
                    {
                        if (m != null)
                        {
                            m_Materials.Add(m);
                            m_InitColors.Add(m.GetColor(s_ColorID));
                        }
                    }
                }
            }
            mTime = 0f;
            enabled = true;
            Set(EffectColor, EdgeThickness1, Power1);
        }

        void Set(Color color, float thickness, float power)
        {
            foreach (Material m in m_Materials)
            {
                m.SetColor(s_ColorID, color);
                m.SetFloat(s_ThicknessID, thickness);
                m.SetFloat(s_PowerID, power);
            }
        }

        void Update()
        {
            mTime += Time.deltaTime;
            if (mTime < EffectTime * 0.5f)
            {
                return;
            }
            if (mTime < EffectTime)
            {
                Set(EffectColor, EdgeThickness2, Power2);
                return;
            }
            for (int i = 0; i < m_Materials.Count; i++)
            {
                m_Materials[i].SetColor(s_ColorID, m_InitColors[i]);
                m_Materials[i].SetFloat(s_ThicknessID, mInitEdgeThickness);
                m_Materials[i].SetFloat(s_PowerID, mInitPower);
            }
            enabled = false;
        }
    }
}

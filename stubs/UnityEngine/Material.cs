// Stand-in for Unity's UnityEngine.Material and MaterialPropertyBlock (the engine is not on this machine): the
// property values the code sets and reads, keyed by Shader.PropertyToID; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MaterialPropertyBlock
    {
        internal Dictionary<int, object> m_Values = new Dictionary<int, object>();

        public void SetFloat(string name, float value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int nameID, float value) { m_Values[nameID] = value; }
        public void SetVector(string name, Vector4 value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetVector(int nameID, Vector4 value) { m_Values[nameID] = value; }
        public void SetColor(string name, Color value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetColor(int nameID, Color value) { m_Values[nameID] = value; }
        public void SetTexture(string name, Texture value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetMatrix(int nameID, Matrix4x4 value) { m_Values[nameID] = value; }
        public void SetMatrixArray(int nameID, Matrix4x4[] values) { m_Values[nameID] = values.Clone(); }
        public void SetVectorArray(int nameID, Vector4[] values) { m_Values[nameID] = values.Clone(); }

        public float GetFloat(int nameID) { return Get<float>(nameID); }
        public Vector4 GetVector(int nameID) { return Get<Vector4>(nameID); }
        public Color GetColor(int nameID) { return Get<Color>(nameID); }
        public Color GetColor(string name) { return Get<Color>(Shader.PropertyToID(name)); }

        /// <summary>
        /// An id that was never set reads as default(T) here (0, a zero vector, a clear colour or
        /// null). A Unity Material instead returns the default its shader declares, and logs an
        /// error when the shader has no such property.
        /// </summary>
        internal T Get<T>(int id)
        {
            object v;
            if (!m_Values.TryGetValue(id, out v))
                return default(T);
            if (v is Color && typeof(T) == typeof(Vector4))
            {
                Color c = (Color)v;
                return (T)(object)new Vector4(c.r, c.g, c.b, c.a);
            }
            if (v is Vector4 && typeof(T) == typeof(Color))
            {
                Vector4 w = (Vector4)v;
                return (T)(object)new Color(w.x, w.y, w.z, w.w);
            }
            return v is T ? (T)v : default(T);
        }
    }

    public class Material : Object
    {
        internal MaterialPropertyBlock m_Props = new MaterialPropertyBlock();
        internal List<string> m_Keywords = new List<string>();

        public Shader shader;
        public int renderQueue = -1;

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : "";
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            renderQueue = source.renderQueue;
            m_Props.m_Values = new Dictionary<int, object>(source.m_Props.m_Values);
            m_Keywords = new List<string>(source.m_Keywords);
        }

        protected Material()
        {
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureOffset
        {
            get
            {
                Vector4 st = ST("_MainTex");
                return new Vector2(st.z, st.w);
            }
        }

        public Vector2 mainTextureScale
        {
            get
            {
                Vector4 st = ST("_MainTex");
                return new Vector2(st.x, st.y);
            }
        }

        /// <summary>
        /// True here only once a value has been set for the name; Unity answers from the shader's
        /// declared properties, whether or not a value was ever set.
        /// </summary>
        public bool HasProperty(string name)
        {
            return m_Props.m_Values.ContainsKey(Shader.PropertyToID(name));
        }

        public bool HasProperty(int nameID)
        {
            return m_Props.m_Values.ContainsKey(nameID);
        }

        public void EnableKeyword(string keyword)
        {
            if (!m_Keywords.Contains(keyword))
                m_Keywords.Add(keyword);
        }

        public void SetFloat(string name, float value) { m_Props.SetFloat(name, value); }
        public void SetFloat(int nameID, float value) { m_Props.SetFloat(nameID, value); }
        public void SetVector(string name, Vector4 value) { m_Props.SetVector(name, value); }
        public void SetVector(int nameID, Vector4 value) { m_Props.SetVector(nameID, value); }
        public void SetColor(string name, Color value) { m_Props.SetColor(name, value); }
        public void SetColor(int nameID, Color value) { m_Props.SetColor(nameID, value); }
        public void SetTexture(string name, Texture value) { m_Props.SetTexture(name, value); }
        public void SetMatrix(string name, Matrix4x4 value) { m_Props.SetMatrix(Shader.PropertyToID(name), value); }

        public void SetMatrixArray(int nameID, Matrix4x4[] values) { m_Props.SetMatrixArray(nameID, values); }
        public void SetVectorArray(int nameID, Vector4[] values) { m_Props.SetVectorArray(nameID, values); }
        public float GetFloat(int nameID) { return m_Props.GetFloat(nameID); }
        public Vector4 GetVector(int nameID) { return m_Props.GetVector(nameID); }
        public Color GetColor(string name) { return m_Props.GetColor(name); }
        public Color GetColor(int nameID) { return m_Props.GetColor(nameID); }
        public Texture GetTexture(string name) { return m_Props.Get<Texture>(Shader.PropertyToID(name)); }

        Vector4 ST(string name)
        {
            int id = Shader.PropertyToID(name + "_ST");
            return m_Props.m_Values.ContainsKey(id) ? m_Props.GetVector(id) : new Vector4(1f, 1f, 0f, 0f);
        }
    }
}

// Stand-in for the project's LitJson_2.JsonData (LitJson under another namespace; its source is not in this
// repository): a view of a LitJson 0.19.0 JsonData, which holds the value. A member of an object or array is
// handed out as a new view of the same value; as an IDictionary it is the LitJson object's dictionary.
using System.Collections;

namespace LitJson_2
{
    public class JsonData : IDictionary
    {
        readonly LitJson.JsonData m_Data;

        public JsonData() : this(new LitJson.JsonData())
        {
        }

        JsonData(LitJson.JsonData data)
        {
            m_Data = data;
        }

        internal LitJson.JsonData Inner
        {
            get { return m_Data; }
        }

        internal static JsonData Wrap(LitJson.JsonData data)
        {
            return data == null ? null : new JsonData(data);
        }

        public int Count
        {
            get { return m_Data.Count; }
        }

        public bool IsArray
        {
            get { return m_Data.IsArray; }
        }

        /// <summary>
        /// Get-only here, while LitJson's string and int indexers can also set a member.
        /// </summary>
        public JsonData this[string prop_name]
        {
            get { return Wrap(m_Data[prop_name]); }
        }

        public JsonData this[int index]
        {
            get { return Wrap(m_Data[index]); }
        }

        public bool ContainsKey(string key)
        {
            return m_Data.ContainsKey(key);
        }

        public override string ToString()
        {
            return m_Data.ToString();
        }

        IDictionary Dictionary
        {
            get { return m_Data; }
        }

        object IDictionary.this[object key]
        {
            get { return Wrap((LitJson.JsonData)Dictionary[key]); }
            set { Dictionary[key] = value; }
        }

        bool IDictionary.IsFixedSize
        {
            get { return Dictionary.IsFixedSize; }
        }

        bool IDictionary.IsReadOnly
        {
            get { return Dictionary.IsReadOnly; }
        }

        ICollection IDictionary.Keys
        {
            get { return Dictionary.Keys; }
        }

        ICollection IDictionary.Values
        {
            get { return Dictionary.Values; }
        }

        bool ICollection.IsSynchronized
        {
            get { return Dictionary.IsSynchronized; }
        }

        object ICollection.SyncRoot
        {
            get { return Dictionary.SyncRoot; }
        }

        void IDictionary.Add(object key, object value)
        {
            Dictionary.Add(key, value);
        }

        void IDictionary.Clear()
        {
            Dictionary.Clear();
        }

        bool IDictionary.Contains(object key)
        {
            return Dictionary.Contains(key);
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            // Entries and Values yield LitJson.JsonData items as they are, not this wrapper,
            // unlike the object indexer above, which wraps each one.
            return Dictionary.GetEnumerator();
        }

        void IDictionary.Remove(object key)
        {
            Dictionary.Remove(key);
        }

        void ICollection.CopyTo(System.Array array, int index)
        {
            Dictionary.CopyTo(array, index);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)m_Data).GetEnumerator();
        }
    }
}

// Stand-in for JSONObject (the Unity JSON helper by Defective Studios; its source is not in this repository): an
// object built field by field (AddField) and written as JSON text by ToString, fields in the order added.
using System.Collections.Generic;
using System.Text;

public class JSONObject
{
    readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

    public void AddField(string name, bool val)
    {
        m_Fields.Add(new KeyValuePair<string, string>(name, val ? "true" : "false"));
    }

    public void AddField(string name, string val)
    {
        m_Fields.Add(new KeyValuePair<string, string>(name, val == null ? "null" : Quote(val)));
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("{");
        for (int i = 0; i < m_Fields.Count; i++)
        {
            if (i > 0)
                sb.Append(',');
            sb.Append(Quote(m_Fields[i].Key)).Append(':').Append(m_Fields[i].Value);
        }
        return sb.Append('}').ToString();
    }

    static string Quote(string s)
    {
        StringBuilder sb = new StringBuilder("\"");
        foreach (char c in s)
        {
            switch (c)
            {
                case '"': sb.Append("\\\""); break;
                case '\\': sb.Append("\\\\"); break;
                case '\n': sb.Append("\\n"); break;
                case '\r': sb.Append("\\r"); break;
                case '\t': sb.Append("\\t"); break;
                default:
                    if (c < ' ')
                        sb.Append("\\u").Append(((int)c).ToString("x4"));
                    else
                        sb.Append(c);
                    break;
            }
        }
        return sb.Append('"').ToString();
    }
}

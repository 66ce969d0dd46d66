// Stand-in for the project's LitJson_2.JsonMapper (LitJson under another namespace; its source is not in this
// repository): hands on to the LitJson 0.19.0 package, whose JsonMapper does the reading and writing.
namespace LitJson_2
{
    public static class JsonMapper
    {
        public static JsonData ToObject(string json)
        {
            return JsonData.Wrap(LitJson.JsonMapper.ToObject(json));
        }

        // A JsonData is written as the JSON it holds; any other object as LitJson writes it.
        public static string ToJson(object obj)
        {
            JsonData data = obj as JsonData;
            if (data != null)
                return data.Inner.ToJson();
            return LitJson.JsonMapper.ToJson(obj);
        }
    }
}

using Newtonsoft.Json;

namespace Client.Comm
{
    /// <summary>
    /// JSON 序列化
    /// </summary>
    public static class JsonHelper
    {
        public static string ObjectToJson(object obj)
        {
            return ObjectToJson(obj, false);
        }

        /// <summary>
        /// isIndented：是否缩进
        /// </summary>
        public static string ObjectToJson(object obj, bool isIndented)
        {
            return JsonConvert.SerializeObject(obj, isIndented ? Formatting.Indented : Formatting.None);
        }

        /// <summary>
        /// 反序列化，无法解析时返回默认值
        /// </summary>
        public static T JsonToObject<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return default(T);
            }
        }
    }
}

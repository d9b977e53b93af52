// 替代品（stub）：厂商的 Inbar.Core 库不可获得。这里只有代码调用到的两个成员，
// 用 DataContractJsonSerializer 做真实的序列化与反序列化。
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Inbar.Core.Json
{
    public static class JsonSerializer
    {
        public static string DataContractJsonSerialize<T>(this T obj)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        public static T DataContractJsonDeserialize<T>(this string json)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)serializer.ReadObject(ms);
            }
        }
    }
}

/*
 * Converts objects to and from byte arrays with BinaryFormatter for the settings and preset files.
 * Every object in the graph must be marked serializable.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace AppHelper
{
    /// <summary>
    /// 对象序列化
    /// </summary>
    public static class ObjHelper
    {
        /// <summary>
        /// 对象序列化为字节数组
        /// </summary>
        public static byte[] SerializeObject(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 字节数组反序列化为对象
        /// </summary>
        public static object DeserializeObject(byte[] bts)
        {
            using (MemoryStream ms = new MemoryStream(bts))
            {
                // The result has whatever type the bytes hold, so callers must cast it, and
                // malformed bytes throw.
                return new BinaryFormatter().Deserialize(ms);
            }
        }
    }
}

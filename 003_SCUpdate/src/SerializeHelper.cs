/*
 * Turns objects into BinaryFormatter bytes and back, and moves those bytes to and from files.
 * Saving goes SerializeObject then WriteFile, and loading goes ReadFile then DeserializeObject. On
 * loading, a nested binder refuses any type outside a fixed list by throwing
 * SerializationException. A null object, null bytes or an empty path return null or do nothing
 * rather than throw.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace SCUpdate
{
    public class SerializeHelper
    {
        /// <summary>
        /// 只允许反序列化本程序保存的数据类型
        /// </summary>
        private class AllowedTypesBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The type is found from the assembly and type names written in the stream, and
                // only the listed types are returned to the formatter.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == typeof(CurrentUser) || type == typeof(UploadSettings) || type == typeof(Hashtable)
                    || type == typeof(string) || type == typeof(int) || type == typeof(object[]))
                    return type;

                throw new SerializationException("不允许的数据类型: " + typeName);
            }
        }

        public static byte[] SerializeObject(object pObj)
        {
            if (pObj == null)
                return null;

            byte[] data = null;
            using (MemoryStream _memoryStream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(_memoryStream, pObj);
                // Serialize leaves the position at the end, where Read would copy nothing, so the
                // stream is rewound first.
                _memoryStream.Position = 0;

                data = new Byte[_memoryStream.Length];
                _memoryStream.Read(data, 0, data.Length);
            }

            return data;
        }

        /// <summary>
        /// 读取指定文件的数据
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static byte[] ReadFile(string filePath)
        {
            // Only the empty string is screened here; a missing file makes the FileStream
            // constructor throw to the caller.
            if (filePath == "")
                return null;

            byte[] data;
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
            }
            return data;
        }

        /// <summary>
        /// 将二进制数据写入指定文件
        /// </summary>
        /// <param name="data"></param>
        /// <param name="strFilePath"></param>
        public static void WriteFile(byte[] data, string strFilePath)
        {
            // Null or empty data is skipped rather than written, so an existing file keeps its old
            // contents; otherwise FileMode.Create replaces the file whole.
            if (strFilePath == null || strFilePath == "" || data == null || data.Length == 0)
                return;

            using (FileStream fs = new FileStream(strFilePath, FileMode.Create))
            {
                fs.Write(data, 0, data.Length);
            }
        }

        public static object DeserializeObject(byte[] pBytes)
        {
            object newOjb = null;

            if (pBytes == null)
                return newOjb;

            using (MemoryStream memStream = new MemoryStream(pBytes))
            {
                memStream.Position = 0;
                BinaryFormatter formatter = new BinaryFormatter();
                // With the binder set before Deserialize, every type named in the stream must pass
                // AllowedTypesBinder first.
                formatter.Binder = new AllowedTypesBinder();
                newOjb = formatter.Deserialize(memStream);
            }

            return newOjb;
        }
    }
}

/*
 * Converts objects to and from byte arrays with BinaryFormatter and moves bytes or text between
 * memory and files. SerializeObject pairs with DeserializeObject, and WriteFile with ReadFile, so
 * an object can be saved by serializing then writing and restored by reading then deserializing.
 * Each method opens and closes its own stream.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;


namespace RSS.Model
{
    /// <summary>
    /// 序列化和反序列化帮助类
    /// </summary>
    public class SerializeHelper
    {
        /// <summary>
        /// 将object转换为byte[]
        /// </summary>
        /// <param name="pObj">需要转换的object</param>
        /// <returns>二进制数组</returns>
        public static byte[] SerializeObject(object pObj)
        {
            // A null object gives null rather than an empty array, and WriteFile skips null, so
            // nothing is written for it.
            if (pObj == null)
            {
                return null;
            }
            byte[] bytes;
            using (MemoryStream _memory = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(_memory, pObj);
                // Serialize leaves the position at the end of the stream, so it is reset to 0
                // before the bytes are copied out.
                _memory.Position = 0;
                bytes = new byte[_memory.Length];
                _memory.Read(bytes, 0, bytes.Length);
            }
            return bytes;
        }

        /// <summary>
        /// 从文件中读取数据
        /// </summary>
        public static byte[] ReadFile(String filePath)
        {
            // Only the empty string is caught here; a missing file makes FileMode.Open throw.
            if (filePath == "")
                return null;

            byte[] bytes;
            using (FileStream stream = new FileStream(filePath, FileMode.Open,FileAccess.Read ))
            {
                bytes = new byte[stream.Length];
                stream.Read(bytes, 0, (int)stream.Length);
            }
            return bytes;
        }

        /// <summary>
        /// 写数据到指定文件中
        /// </summary>
        public static void WriteFile(byte[] data,string strFilePath)
        {
            // Empty data is skipped so an existing file is not truncated to nothing; otherwise
            // FileMode.Create overwrites it.
            if (strFilePath == null || strFilePath == "" || data == null ||  data.Length == 0)
                return ;
            using (FileStream stream = new FileStream(strFilePath, FileMode.Create))
            {
                stream.Write(data, 0, data.Length);
            }
        }

        
        /// <summary>
        /// 从byte[]中反序列化对象
        /// </summary>
        /// <param name="pBytes">二进制数组</param>
        public static object DeserializeObject(Byte[] pBytes)
        {
            object _newOjb = null;
            // Null input gives null, matching what SerializeObject returns for a null object.
            if (pBytes == null)
            {
                return _newOjb;
            }

            using (MemoryStream _memory = new MemoryStream(pBytes))
            {
                _memory.Position = 0;
                BinaryFormatter formatter = new BinaryFormatter();
                _newOjb = formatter.Deserialize(_memory);
            }
            return _newOjb;
        }


        /// <summary>
        /// 从文件中读取字符串
        /// </summary>
        public static string ReadStringFromFile(String filePath)
        {
            // An empty path gives null, while a null path or a path to a missing file gives an
            // empty string.
            if (filePath == "")
                return null;
            if (!File.Exists(filePath))
                return "";

            string strContent = "";
            using (StreamReader reader = new StreamReader(filePath))
            {
                strContent = reader.ReadToEnd();
            }
            return strContent;
        }

        /// <summary>
        /// 写数据到指定文件中
        /// </summary>
        public static void WriteStringToFile(string strContent, string strFileName)
        {
            // Whitespace-only content is skipped; otherwise the file is overwritten, and WriteLine
            // adds a trailing line break that ReadStringFromFile then returns with the text.
            if (strFileName == null || strFileName == "" || strContent == null || strContent.Trim() == "")
                return ;
            using (StreamWriter writer = new StreamWriter(strFileName))
            {
                writer.WriteLine(strContent);
            }
        }
    }
}

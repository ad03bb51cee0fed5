/*
 * Keeps a static set of addresses already uploaded or downloaded, keyed by trimmed lower-case
 * text, and persists it as a serialized Hashtable in upload.dat. The static constructor loads it
 * once. Add throws on a key already present, so callers check IsExist first, and nothing reaches
 * disk until Save.
 */
using System;
using System.Collections;
using System.IO;

namespace SCUpdate
{
    /// <summary>
    /// 已经上传过的url地址
    /// </summary>
    public class UploadUrl
    {
        private static string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "upload.dat");
        private static Hashtable m_htUploadUrl = new Hashtable();

        static UploadUrl()
        {
            if (!File.Exists(strFile))
                return;

            try
            {
                byte[] data = SerializeHelper.ReadFile(strFile);
                m_htUploadUrl = (Hashtable)SerializeHelper.DeserializeObject(data);
            }
            catch (Exception)
            {
                // A file that cannot be read leaves the record empty, as on first use.
            }
        }

        public static bool IsExist(string strUrl)
        {
            return m_htUploadUrl.ContainsKey(strUrl.ToLower().Trim());
        }

        public static void Add(string strUrl)
        {
            m_htUploadUrl.Add(strUrl.Trim().ToLower(),1);
        }

        public static void Save()
        {
            byte[] data = SerializeHelper.SerializeObject(m_htUploadUrl);
            SerializeHelper.WriteFile(data, strFile);
        }
    }
}

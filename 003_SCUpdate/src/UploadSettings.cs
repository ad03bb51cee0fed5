/*
 * Holds four user options, all true by default, and keeps them in scsettings.dat beside the
 * executable in SerializeHelper's binary format. CreateInstance returns defaults when the file is
 * missing or cannot be read, deserialized or cast, so a damaged file is treated as absent. Save
 * overwrites the file.
 */
using System;
using System.IO;

namespace SCUpdate
{
    /// <summary>
    /// Serializable is needed because BinaryFormatter writes the private fields, and
    /// SerializeHelper's binder lists this type.
    /// </summary>
    [Serializable()]
    public class UploadSettings
    {
        private bool m_bIsPublic = true;
        private bool m_AutoUpload = true;
        private bool m_AutoRun = true;
        private bool m_autoDownLoad = true;

        private static string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scsettings.dat");
        
        public bool IsPublic
        {
            get { return m_bIsPublic; }
            set { m_bIsPublic = value; }
        }

        /// <summary>
        /// 是否自动上传本地收藏夹
        /// </summary>
        public bool AutoUpload
        {
            get { return m_AutoUpload; }
            set { m_AutoUpload = value; }
        }
        /// <summary>
        /// 是否重新打开软件后,自动备份收藏夹
        /// </summary>
        public bool AutoRun
        {
            get { return m_AutoRun; }
            set { m_AutoRun = value; }
        }
        /// <summary>
        /// 是否自动下载新收藏的网址
        /// </summary>
        public bool AutoDownload
        {
            get { return m_autoDownLoad; }
            set { m_autoDownLoad = value; }
        }
                
        public static UploadSettings CreateInstance()
        {
            if (!File.Exists(strPath))
                return new UploadSettings();

            try
            {
                byte[] data = SerializeHelper.ReadFile(strPath);
                object obj = SerializeHelper.DeserializeObject(data);
                return (UploadSettings)obj;
            }
            catch (Exception)
            {
                return new UploadSettings();
            }
        }

        /// <summary>
        /// Unlike the login file, these settings are written without ProtectedData, as plain
        /// serialized bytes.
        /// </summary>
        public void Save()
        {
            byte[] data = SerializeHelper.SerializeObject(this);
            SerializeHelper.WriteFile(data, strPath);
        }
    }
}

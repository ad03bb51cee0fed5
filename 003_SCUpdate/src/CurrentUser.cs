using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Security.Cryptography;

using Log = RSS.Model.Common;

namespace SCUpdate
{
    /// <summary>
    /// 保存在本地的上次登录的用户信息
    /// </summary>
    [Serializable()]
    public class CurrentUser
    {
        private string m_strUserName = "";
        private string m_strPsw;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get { return m_strPsw; }
            set { m_strPsw = value; }
        }
        public void Save()
        {
            byte[] data = SerializeHelper.SerializeObject(this);
            // Protected for the user who saves it, so the password is not written in plain text.
            SerializeHelper.WriteFile(ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser), strPath);
        }

        public void Clear()
        {
            try
            {
                if (File.Exists(strPath))
                    File.Delete(strPath);
            }
            catch (Exception ex)
            {
                // A failed delete is only logged, so the file may remain.
                Log.AddLog("清除自动登录时出错" + Environment.NewLine + ex);
            }
        }

        /// <summary>
        /// Kept beside the executable, so everyone running this copy shares the file; only the
        /// user who saved it can read the login in it.
        /// </summary>
        private static string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "currentUser.dat");
        /// <summary>
        /// Read errors, and a file holding a type outside the binder's list, are not caught here
        /// and reach the caller. A missing file, or one this user did not save (another user's,
        /// or a plain-text one from before), gives an empty user.
        /// </summary>
        public static CurrentUser CreateInstance()
        {
            if (File.Exists(strPath))
            {
                byte[] data = SerializeHelper.ReadFile(strPath);
                try
                {
                    data = ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser);
                }
                catch (CryptographicException)
                {
                    return new CurrentUser();
                }
                return (CurrentUser)SerializeHelper.DeserializeObject(data);
            }
            else
            {
                return new CurrentUser();
            }
        }
    }
}

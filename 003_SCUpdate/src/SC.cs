using System;
using SCUpdate.com._renvolio.www;

namespace SCUpdate
{
    public class SC
    {
        #region 网路功能部份

        public static bool IsNetWorkOK
        {
            get
            {
                // Each read calls Ping.PingH again and nothing is cached, so a caller that checks
                // twice runs it twice. The host pinged is the one the service calls go to.
                bool bTestServer1 = false;
                Ping.PingH(new Uri(Properties.Settings.Default.SCUpdate_com_renvolio_www_Upload).Host, out bTestServer1);
                return bTestServer1;
            }
        }

        /// <summary>
        /// 获取指定用户的分类列表
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static SCTypeDown[] GetScType(CurrentUser user)
        {
            Upload up = new Upload();
            string strMsg = "";
            SCTypeDown[] arr = up.GetScType(user.UserName, user.Password, out strMsg);

            // Any non-blank message from the service becomes an exception, even when an array came
            // back.
            if (strMsg != null && strMsg.Trim() != "")
                throw new Exception(strMsg);

            return arr;
        }

        /// <summary>
        /// 获取指定分类的收藏列表
        /// </summary>
        /// <param name="user"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static SCDown[] GetSc(CurrentUser user, long typeId)
        {
            Upload up = new Upload();
            string strMsg="";
            SCDown[] arr = up.GetSc(user.UserName, user.Password, typeId, out strMsg);

            // Same rule as GetScType: a non-blank message throws.
            if (strMsg != null && strMsg.Trim() != "")
                throw new Exception(strMsg);

            return arr;
        }

        /// <summary>
        /// 上传网址
        /// </summary>
        /// <param name="user"></param>
        /// <param name="strTitle"></param>
        /// <param name="strUrl"></param>
        /// <param name="strTypeName"></param>
        /// <param name="bPublic"></param>
        /// <returns></returns>
        public static bool UploadSc(CurrentUser user, string strTitle, string strUrl, string strTypeName, bool bPublic)
        {
            // Trailing CR and LF characters are trimmed in any order, so "\r\n" and "\n\r" both go.
            strUrl = strUrl.TrimEnd('\r', '\n');
            Upload up = new Upload();
            string strMsg = "";
            bool bFlag = up.UploadUrl(user.UserName, user.Password, strTypeName, strTitle, strUrl, bPublic, out strMsg);
            
            return bFlag;
        }
        #endregion
    }
}

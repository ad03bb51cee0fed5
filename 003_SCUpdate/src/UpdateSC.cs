/*
 * Syncs the user's favourites with a remote service and shows them in a Windows Forms tree and
 * grid. All state is static and shared: the saved login, the upload settings, the fetched
 * categories and favourites, and the two controls, which callers assign through TreeSCType and
 * dgrView before anything is drawn. LoadSc fetches categories and favourites, fills the tree and
 * grid and records every fetched address in UploadUrl. DownLoadSc then writes missing addresses as
 * .url shortcut files, and UploadLocalUrl sends local favourites not yet recorded. Each network
 * entry point first checks SC.IsNetWorkOK and returns quietly when it is false.
 */
using System;
using System.Collections.Generic;
using SCUpdate.com._renvolio.www;
using System.IO;
using System.Windows.Forms;
using System.Collections;

using Log = RSS.Model.Common;

namespace SCUpdate
{
    public class UpdateSC
    {
        private static string m_strKeyWord = "";//本地收藏夹搜索关键字
        /// <summary>
        /// Read when the class is first used, so a read or type-check error thrown by
        /// CreateInstance surfaces as a TypeInitializationException on that first use.
        /// </summary>
        private static CurrentUser m_user = CurrentUser.CreateInstance();
        private static DataGridView m_view;
        private static UploadSettings m_Settings = UploadSettings.CreateInstance();
        private static TreeView m_treeView1;

        #region 属性
        public static DataGridView dgrView
        {
            get { return m_view; }
            set { m_view = value; }
        }

        public static TreeView TreeSCType
        {
            get{return m_treeView1;}
            set{m_treeView1 = value;}
        }

        /// <summary>
        /// 本地收藏夹搜索关键字
        /// </summary>
        public static string KeyWord
        {
            get { return m_strKeyWord; }
            set { m_strKeyWord = value; }
        }

        public static CurrentUser User
        {
            get { return m_user; }
            set { m_user = value; }
        }

        public static UploadSettings Setting
        {
            get { return m_Settings; }
        }

        #endregion

        #region 下载收藏夹
        public static void DownLoadSc(long typeId)
        {
            if (!SC.IsNetWorkOK)
                return;

            // LoadSc runs first, so the tree, grid and upload record reflect the server before any
            // shortcut is written.
            LoadSc();

            // Errors from GetSc are not caught here and reach the caller, unlike those inside
            // LoadSc.
            SCDown[] arr = SC.GetSc(User, typeId);
            if (arr != null && arr.Length > 0)
            {
                // The local list is read once before the loop, so an address repeated in arr is
                // not seen as present on its second pass.
                IList<FavoriteInfo> arrLocal = LocalFavorites.GetFavorite();

                string strDir;
                foreach (SCDown info in arr)
                {
                    //防止界面假死
                    System.Windows.Forms.Application.DoEvents();

                    if (!IsLocalExist(arrLocal, info.Url))
                    {
                        strDir = GetUrlDirectory(info);
                        CreateFavorite(info, strDir);
                    }
                }
            }
        }
        #endregion

        #region 本地收藏夹条件过滤
        /// <summary>
        /// 本地显示收藏过滤数据
        /// </summary>
        public static void Display()
        {
            if (dgrView != null && !dgrView.IsDisposed)
            {
                // The selected node's Tag is -1 for All, 0 for the default category, or a category
                // ID set by DisplayType.
                if (TreeSCType.SelectedNode == null)
                    return;
                TreeNode node = TreeSCType.SelectedNode;
                long typeId = Convert.ToInt64(node.Tag);
                DisplaySC(typeId, KeyWord);
            }
        }
        #endregion

        #region 加载收藏夹
        /// <summary>
        /// 加载收藏夹
        /// </summary>
        public static void LoadSc()
        {
            try
            {
                if (!SC.IsNetWorkOK)
                    return;

                // The categories must be stored before DisplayType. DisplayType selects the root
                // node, so the Display that follows shows every favourite, filtered only by
                // KeyWord.
                m_arrType = SC.GetScType(User);
                DisplayType();

                m_arrSc = SC.GetSc(User, -1);
                Display();

                //记录已经获取过的网址,作为本地上传的依据
                foreach (SCDown info in m_arrSc)
                {
                    // Each fetched address is recorded so UploadLocalUrl will not send it back;
                    // IsExist guards Add, which throws on a key already present.
                    if (!UploadUrl.IsExist(info.Url))
                        UploadUrl.Add(info.Url);
                }

                //保存本地已经处理过(上传/下载)过的网址
                UploadUrl.Save();
            }
            catch (Exception ex)
            {
                // Any failure, including one from the service, is shown in a message box with the
                // full exception text rather than rethrown.
                MessageBox.Show("加载网址时出错:" + Environment.NewLine + ex);
            }
        }

        private static SCTypeDown[] m_arrType;
        /// <summary>
        /// 在tree中显示分类数据
        /// </summary>
        public static void DisplayType()
        {
            if (TreeSCType == null || TreeSCType.IsDisposed)
                return;

            // The tree is rebuilt from scratch on each load: a root All (Tag -1) holding the
            // default category (Tag 0) and one child per server category.
            TreeSCType.Nodes.Clear();
            TreeSCType.SuspendLayout();

            //所有
            TreeNode nodeAll = new TreeNode();
            nodeAll.Text = "所有";
            nodeAll.Tag = -1;
            //默认
            TreeNode nodeDefaultType = new TreeNode();
            nodeDefaultType.Text = "默认分类";
            nodeDefaultType.ImageIndex = 0;
            nodeDefaultType.Tag = 0;
            nodeAll.Nodes.Add(nodeDefaultType);

            TreeNode node;
            // m_arrType is iterated without a null check, so DisplayType needs LoadSc to have
            // stored the categories first.
            foreach (SCTypeDown info in m_arrType)
            {
                node = new TreeNode();
                node.Text = info.Title;
                node.Tag = info.ID;
                node.ImageIndex = 0;

                nodeAll.Nodes.Add(node);
            }
            TreeSCType.Nodes.Add(nodeAll);
            nodeAll.Expand();
            TreeSCType.SelectedNode = TreeSCType.Nodes[0];

            TreeSCType.ResumeLayout(false);
        }

        private static SCDown[] m_arrSc;
        /// <summary>
        /// 显示收藏夹数据
        /// </summary>
        /// <param name="typeId">已指定的分类id</param>
        /// <param name="strTitle"></param>
        public static void DisplaySC(long typeId, string strTitle)
        {
            // The grid is cleared first, so an empty list leaves it empty. For example, typeId 5
            // with strTitle "news" keeps only category-5 entries whose title contains "news" in
            // any case.
            dgrView.Rows.Clear();
            if (m_arrSc == null || m_arrSc.Length == 0)
                return;

            foreach (SCDown info in m_arrSc)
            {
                if (typeId != -1)
                {
                    if (info.TypeId != typeId)
                        continue;
                }

                if (strTitle != null && strTitle.Trim() != "")
                {
                    if (info.Title.IndexOf(strTitle.Trim(), 0, StringComparison.OrdinalIgnoreCase) == -1)
                        continue;
                }

                int index = dgrView.Rows.Add();
                // The grid must have columns named title and url; indexing a missing name throws.
                dgrView.Rows[index].Cells["title"].Value = info.Title;
                dgrView.Rows[index].Cells["url"].Value = info.Url;                
            }
        }
        #endregion

        #region 创建本地网址

        private static bool IsLocalExist(IList<FavoriteInfo> arr, string strUrl)
        {
            if (arr == null || arr.Count == 0)
                return false;

            strUrl = strUrl.Trim().ToLower();
            foreach (FavoriteInfo sc in arr)
            {
                if (sc.Url.ToLower().Trim() == strUrl)
                    return true;
            }
            return false;
        }

        private static string GetUrlDirectory(SCDown info)
        {
            string strFavoritePath = LocalFavorites.GetFavoriteFolder();
            DirectoryInfo fav = new DirectoryInfo(strFavoritePath);

            //获取以前已经存在的目录
            try
            {
                if (info.TypeName != null && info.TypeName.Trim() != "")
                {
                    // The whole Favorites tree is searched for a folder with the category's name,
                    // and the first match is reused; search errors are swallowed and fall through
                    // to a new path.
                    DirectoryInfo[] arr = fav.GetDirectories(info.TypeName, SearchOption.AllDirectories);
                    if (arr != null && arr.Length > 0)
                        return arr[0].FullName;
                }
            }
            catch
            {                
            }

            // A favourite with no category name (the default category) goes in Favorites itself.
            string strDir = Path.Combine(strFavoritePath, info.TypeName == null ? "" : info.TypeName);

            //分类目录必须位于收藏夹目录之内
            string strBase = Path.GetFullPath(strFavoritePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string strFull = Path.GetFullPath(strDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Both paths are made absolute and end in one separator. So a category name such as
            // "..\x" that climbs out of Favorites fails the prefix test and the shortcut goes in
            // Favorites itself. The trailing separator also stops a sibling like "Favorites2"
            // passing as inside "Favorites".
            if (!strFull.StartsWith(strBase, StringComparison.OrdinalIgnoreCase))
                return strFavoritePath;

            return strDir;
        }

        private static void CreateFavorite(SCDown info, string strDir)
        {
            // The folder is created outside the try, so a failure here reaches DownLoadSc's
            // caller, while write errors below are only logged.
            if (!Directory.Exists(strDir))
                Directory.CreateDirectory(strDir);
            
            //创建url文件
            StreamWriter sw = null;
            try
            {
                //取得文件名
                string strFileName = GetFileName(info.Title);
                // Writes the two-line InternetShortcut format; an existing file of the same name
                // is overwritten.
                sw = new StreamWriter(Path.Combine(strDir, strFileName + ".url"));
                sw.WriteLine("[InternetShortcut]");
                sw.WriteLine("URL=" + info.Url);
                sw.Close();
                sw.Dispose();
            }
            catch (Exception ex)
            {
                Log.AddLog("创建快捷方式时出错", ex);
                if (sw != null)
                    sw.Dispose();
            }
        }

        /// <summary>
        /// 去除特殊字符,取得有效文件名
        /// 不可以含有 \ / : * ? " < > | 字符
        /// </summary>
        private static string GetFileName(string strTitle)
        {
            // The nine characters listed above are removed, so "a:b?c" becomes "abc".
            if (strTitle != null && strTitle.Trim() != "")
            {
                strTitle = strTitle.Replace("?", "")
                .Replace("\\", "")
                .Replace("*", "")
                .Replace("\"","")
                .Replace("<", "");
                strTitle = strTitle.Replace(">", "")                
                .Replace(":","")
                .Replace("/","")
                .Replace("|","");
            }

            //过长截断
            if (strTitle.Length > 30)
            {
                // For example, a 40-character title keeps its first 30 characters plus "...",
                // giving 33.
                strTitle = strTitle.Substring(0, 30) + "...";
            }
            return strTitle;
        }
        #endregion

        #region 上传本地收藏夹

        public static void UploadLocalUrl()
        {
            try
            {
                if (!SC.IsNetWorkOK)
                    return;

                IList<FavoriteInfo> arrLocal = LocalFavorites.GetFavorite();
                if (arrLocal != null && arrLocal.Count > 0)
                {
                    foreach (FavoriteInfo info in arrLocal)
                    {
                        //防止界面假死
                        System.Windows.Forms.Application.DoEvents();

                        // Only addresses not yet recorded are sent, and the record holds both
                        // uploaded and downloaded addresses. One the service refuses is not
                        // recorded, so it is sent again next time.
                        if (!UploadUrl.IsExist(info.Url))
                        {
                            if (SC.UploadSc(User, info.Title, info.Url, info.TypeName, m_Settings.IsPublic) && !UploadUrl.IsExist(info.Url))
                                UploadUrl.Add(info.Url);
                        }
                    }
                }

                //保存本地已经处理过(上传/下载)过的网址
                UploadUrl.Save();
            }
            catch(Exception ex)
            {
                // An error stops the loop before Save, so addresses added in this run stay only in
                // memory and are not written to upload.dat.
                MessageBox.Show("网址上传时出错" + Environment.NewLine + ex);
            }
        }
        #endregion

        #region 验证网站用户名和密码

        /// <summary>
        /// 验证当前用户
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPsw"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public static long CheckUser(string strUserName, string strPsw,out string strMsg)
        {
            // When the network check fails it returns 0 without contacting the service, with
            // strMsg empty; otherwise the service's value and message pass straight through.
            strMsg = "";
            if (!SC.IsNetWorkOK)
                return 0;

            Upload up = new Upload();
            return up.CheckUser(strUserName, strPsw,out strMsg);
        }
        #endregion
    }
}

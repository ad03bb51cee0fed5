/*
 * Example host form that hands its tree and grid to the static UpdateSC. On first show it checks
 * the command-line credentials and saves them as the current user. It then optionally uploads
 * local favourites, loads stored ones into the tree and grid, and optionally downloads them. Tree
 * selection and keyword edits both call UpdateSC.Display.
 */
using System;
using System.Windows.Forms;
using SCUpdate;

namespace SCUpdateExample
{
    /// <summary>
    /// 宿主程序的部分: 把分类树、网址列表和关键字交给 UpdateSC, 启动时备份和下载收藏夹
    /// </summary>
    public partial class FormExample : Form
    {
        private string m_strUserName;
        private string m_strPassword;

        public FormExample(string strUserName, string strPassword)
        {
            InitializeComponent();
            m_strUserName = strUserName;
            m_strPassword = strPassword;
            // These are static members of UpdateSC, so one set of controls is shared by the whole
            // process.
            UpdateSC.TreeSCType = treeSCType;
            UpdateSC.dgrView = dgrView;
        }

        private void FormExample_Shown(object sender, EventArgs e)
        {
            string strMsg;
            long userId = UpdateSC.CheckUser(m_strUserName, m_strPassword, out strMsg);
            Console.WriteLine("CheckUser: " + userId + " " + strMsg);
            // A non-positive id means the check failed; nothing is saved or loaded and the form
            // stays empty.
            if (userId <= 0)
            {
                return;
            }
            CurrentUser user = new CurrentUser();
            user.UserName = m_strUserName;
            user.Password = m_strPassword;
            user.Save();
            UpdateSC.User = user;
            Console.WriteLine("CurrentUser saved: " + user.UserName);

            if (UpdateSC.Setting.AutoUpload)
            {
                UpdateSC.UploadLocalUrl();
                Console.WriteLine("UploadLocalUrl: " + LocalFavorites.GetFavorite().Count + " local favourites in " + LocalFavorites.GetFavoriteFolder());
            }
            UpdateSC.LoadSc();
            // Counts the children of the first root node as categories, printing 0 when the tree
            // is empty.
            Console.WriteLine("LoadSc: " + (treeSCType.Nodes.Count > 0 ? treeSCType.Nodes[0].Nodes.Count : 0) + " categories, " + dgrView.Rows.Count + " favourites");
            if (UpdateSC.Setting.AutoDownload)
            {
                UpdateSC.DownLoadSc(-1);
                Console.WriteLine("DownLoadSc: " + LocalFavorites.GetFavorite().Count + " local favourites");
            }
        }

        private void treeSCType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateSC.Display();
        }

        private void txtKeyWord_TextChanged(object sender, EventArgs e)
        {
            UpdateSC.KeyWord = txtKeyWord.Text;
            UpdateSC.Display();
        }
    }
}

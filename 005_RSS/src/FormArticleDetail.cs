/*
 * Shows one article's page in an embedded browser window titled with the article title. When the
 * window closes, it raises OnCloseWindow with the article id stored at construction.
 */
using System;
using System.Windows.Forms;

namespace RSS
{
    /// <summary>
    /// 在内部浏览器中显示文章
    /// </summary>
    public partial class FormArticleDetail : FormSkin
    {
        private long m_Id;

        public delegate void CloseWindow(long id);
        /// <summary>
        /// 窗口关闭时触发
        /// </summary>
        public event CloseWindow OnCloseWindow;

        public FormArticleDetail(long id, string strTitle, string strUrl)
        {
            InitializeComponent();
            m_Id = id;
            this.Text = strTitle;
            webBrowser1.Navigate(strUrl);
        }

        private void FormArticleDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            // With no subscriber the event is null, and invoking it would throw.
            if (OnCloseWindow != null)
            {
                OnCloseWindow(m_Id);
            }
        }
    }
}

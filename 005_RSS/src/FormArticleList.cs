/*
 * Shows one feed's articles in a paged grid, with an HTML preview of the selected one below it,
 * and raises events so the host can update unread counts. A search reads the tag combo and the
 * attention checkbox each time it runs, but the title filter only when Search is clicked. It asks
 * the data layer for both a count and one page, then fills the grid row by row. Selecting a row
 * drives the rest: it fills the preview, caches the id, title and URL for the open links, marks
 * the article read and updates the navigation links. Detail windows are kept in a table keyed by
 * article id so each article is opened only once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using RSS.Model;
using RSS.DAL;
using System.Diagnostics;
using System.IO;
using System.Drawing;

namespace RSS
{
    public partial class FormArticleList : FormSkin
    {
        /// <summary>
        /// Node set by the host for the feed being shown; Search returns with no query while it is
        /// null.
        /// </summary>
        TreeNodeTag m_NodeTag;
        /// <summary>
        /// Setting the node only refreshes the header label; the grid is reloaded when Display or
        /// DisplayRss is called.
        /// </summary>
        public TreeNodeTag RssTag
        {
            set
            {
                m_NodeTag = value;
                DisplayTitle();
            }
        }

        private Article m_Article = new Article();
        private string m_strTitle = "";
        /// <summary>
        /// Used per row in ShowArticle to look up each article's tag name for the tag column.
        /// </summary>
        private RSS.DAL.Tag m_Tag = new RSS.DAL.Tag();
        //未读和已读标题的字体,每次重绘行时共用
        private Font m_BoldFont;
        /// <summary>
        /// Both fonts are built once from the grid font in the constructor and disposed in Dispose,
        /// so repainting rows never allocates a font.
        /// </summary>
        private Font m_RegularFont;

        /// <summary>
        /// count is the number of articles in feed rssId that have just stopped being unread: 1
        /// when a row is previewed, or the per-feed total from a delete.
        /// </summary>
        public delegate void SetReaded(long rssId, long count);
        public event SetReaded OnSetReaded;
        //打开子窗口
        public delegate void OpenUrl();
        public event OpenUrl OnOpen;

        /// <summary>
        /// LoadTag runs here so the tag combo already has its default entry selected when the first
        /// search reads it. Turning off AutoGenerateColumns keeps the grid to the columns defined
        /// in the designer.
        /// </summary>
        public FormArticleList()
        {
            InitializeComponent();
            m_BoldFont = new Font(dgrView.Font, FontStyle.Bold);
            m_RegularFont = new Font(dgrView.Font, FontStyle.Regular);
            LoadTag();
            dgrView.AutoGenerateColumns = false;
        }
       
        /// <summary>
        /// 显示标签的文章
        /// </summary>
        public void Display()
        {
            // Keeps the current page index and title filter, so paging calls this to load another
            // page of the same query.
            Search();
        }

        /// <summary>
        /// Maps article id to its open FormArticleDetail; CloseArticle removes entries when a
        /// window closes.
        /// </summary>
        private Hashtable m_htOpenedWindow = new Hashtable();

        /// <summary>
        /// 文章显示类型
        /// </summary>
        long m_TagId;
        private ViewType m_Viewtype;
        enum ViewType
        {
            Search,//RSS,标题搜索
            Attention,//关注
            Tag//标签
        }

        /// <summary>
        /// Nothing is selected yet at load, so all four preview links start disabled.
        /// </summary>
        private void FormArticleList_Load(object sender, EventArgs e)
        {
            ShowPreviewNav();
        }

        //关注事件
        private void dgrView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative index means a header cell was clicked, and there is no article row to
            // toggle.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Comparing cell objects picks out clicks on the attention image column, whatever
            // position that column has.
            if (dgrView.Rows[e.RowIndex].Cells[e.ColumnIndex]
                ==dgrView.Rows[e.RowIndex].Cells["AttentionImg"])
            {
                bool IsAttention = Convert.ToBoolean(
                    dgrView.Rows[e.RowIndex].Cells["IsAttention"].Value);
                long Id = Convert.ToInt64(dgrView.Rows[e.RowIndex].Cells["id"].Value);
                if (IsAttention)
                {
                    // The data call comes before the cell updates, so if it throws, the icon and
                    // the hidden flag keep their old values and still agree with each other.
                    try
                    {
                        m_Article.UnAttention(Id);
                        dgrView.Rows[e.RowIndex].Cells["AttentionImg"].Value
                            = Properties.Resources.normal;
                        dgrView.Rows[e.RowIndex].Cells["IsAttention"].Value
                            = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("取消关注时出错："
                            + System.Environment.NewLine + ex);
                    }
                }
                else
                {
                    try
                    {
                        m_Article.Attention(Id);
                        dgrView.Rows[e.RowIndex].Cells["AttentionImg"].Value
                            = Properties.Resources.attention;
                        dgrView.Rows[e.RowIndex].Cells["IsAttention"].Value
                            = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("关注新闻时出错："
                            + System.Environment.NewLine + ex);
                    }
                }
            }
        }
        /// <summary>
        /// For example, a title of "News" with 3 unread gives "News  3条未读". The count is left off
        /// when it is zero or less.
        /// </summary>
        public void DisplayTitle()
        {
            if (m_NodeTag != null)
            {
                lblMsg.Text = m_NodeTag.Title;
                if (m_NodeTag.UnReadCount > 0)
                {
                    lblMsg.Text += "  " + m_NodeTag.UnReadCount + "条未读";
                }
            }
            else
            {
                lblMsg.Text = "";
            }
        }
        /// <summary>
        /// 在右面显示所有新闻
        /// </summary>
        public void DisplayRss()
        {
            // Resets to the first page and clears the title filter, but keeps the tag and
            // attention controls as they are, because Search reads those directly.
            pager1.CurrentPageIndex = 1;
            m_strTitle = "";
            Search();
        }

        /// <summary>
        /// 查询指定rss的新闻列表
        /// </summary>
        private void Search()
        {
            m_Viewtype = ViewType.Search;
            ShowPreviewNav();
            // The page size comes from the settings on every search, so a changed setting takes
            // effect on the next load.
            pager1.PageSize = FormMain.m_Settings.PageSize;

            dgrView.DataSource = null;
            if (m_NodeTag == null)
            {
                return;
            }
            //标签
            ListItem li = (ListItem)cmbTag.SelectedItem;
            // 0 is the value of the "所有" entry that LoadTag puts first and selects by default.
            long tagId=0;
            if (li != null)
            {
                tagId = Convert.ToInt64(li.Value);
            }

            
            // The count uses the same filters as the page query, so the pager's page total matches
            // the rows it can page through.
            pager1.RecordCount = m_Article.SearchCount(m_NodeTag.RssId,chkAttention.Checked,
                tagId, m_strTitle);
            ArticleInfo[] arr = m_Article.Search(pager1.CurrentPageIndex, pager1.PageSize, m_NodeTag.RssId,
                chkAttention.Checked, tagId, m_strTitle);
            ShowArticle(arr);
        }

        /// <summary>
        /// 显示新闻列表
        /// </summary>
        /// <param name="arr"></param>
        private void ShowArticle(ArticleInfo[] arr)
        {
            //取消SelectionChanged事件，在loaddata完成后再打开
            dgrView.SelectionChanged -= new EventHandler(dgrView_SelectionChanged);
            // The handler is detached first because adding rows and clearing the selection raise
            // SelectionChanged, which would preview the article and mark it read.
            dgrView.Rows.Clear();
            dgrView.SuspendLayout();
            // If arr is null, the foreach throws inside this try and the message is shown. The
            // handler is still reattached below because those lines are outside the try.
            try
            {
                int index;
                DataGridViewRow row;
                foreach (ArticleInfo info in arr)
                {
                    index = dgrView.Rows.Add();
                    row = dgrView.Rows[index];
                    row.Cells["id"].Value = info.ID;
                    row.Cells["IsAttention"].Value = info.IsAttention;
                    if (info.IsAttention)
                    {
                        row.Cells["AttentionImg"].Value = Properties.Resources.attention;
                    }
                    else
                    {
                        row.Cells["AttentionImg"].Value = Properties.Resources.normal;
                    }
                    row.Cells["RssId"].Value = info.RssID;
                    row.Cells["title"].Value = info.Title;
                    // This is one tag lookup per row, so a page of 20 rows makes 20 calls.
                    row.Cells["tag"].Value = m_Tag.GetArticleTag(info.ID);
                    row.Cells["Url"].Value = info.Url;
                    row.Cells["pubDate"].Value = info.PubDate;
                    row.Cells["Author"].Value = info.Author;
                    row.Cells["IsRead"].Value = info.IsRead;
                }
                // Leaves no row selected, so nothing is previewed or marked read until the user
                // picks a row.
                dgrView.ClearSelection();
                arr = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示RSS时出错" + System.Environment.NewLine + ex);
            }
            dgrView.SelectionChanged += new EventHandler(dgrView_SelectionChanged);
            dgrView.ResumeLayout();
        }
        /// <summary>
        /// 查找所有关注的新闻
        /// </summary>
        private void Attention()
        {
            ShowPreviewNav();
            pager1.PageSize = FormMain.m_Settings.PageSize;

            dgrView.DataSource = null;
            if (m_NodeTag == null)
            {
                return;
            }
            pager1.RecordCount = m_Article.AttentionCount();
            ArticleInfo[] arr = m_Article.Attention(pager1.CurrentPageIndex, pager1.PageSize);
            ShowArticle(arr);
        }

        private void dgrView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // A row index of -1 is not a data row, and it has no IsRead cell to read.
            if (e.RowIndex > -1)
            {
                OnPrePaintRow(e.RowIndex);
            }
        }
        //对RSS标题加粗
        private void OnPrePaintRow(int index)
        {
            // Unread rows get the bold font and read rows the regular one. Because this runs on
            // each repaint, a row turns regular as soon as its IsRead cell is set.
            DataGridViewRow row = dgrView.Rows[index];
            bool IsRead = Convert.ToBoolean(row.Cells["IsRead"].Value);
            if (!IsRead)
            {
                row.DefaultCellStyle.Font
                    = m_BoldFont;
            }
            else
            {
                row.DefaultCellStyle.Font
                    = m_RegularFont;
            }
        }

        /// <summary>
        /// Cached from the last selected row for the open link and the context menu. An m_Id of 0
        /// means no row has been selected yet, and the open link does nothing.
        /// </summary>
        private long m_Id = 0;
        private string m_strArticleTitle = "";
        private string m_strUrl = "";
        private void dgrView_SelectionChanged(object sender, EventArgs e)
        {
            // Also fires when the selection is cleared; there is nothing to preview then.
            if (dgrView.SelectedRows.Count == 0)
            {
                return;
            }
            ShowPreviewNav();
            m_Id = Convert.ToInt64(dgrView.SelectedRows[0].Cells["id"].Value);
            m_strArticleTitle = Convert.ToString(
                dgrView.SelectedRows[0].Cells["title"].Value);
            m_strUrl = Convert.ToString(dgrView.SelectedRows[0].Cells["Url"].Value);

            // Title and author are HTML-encoded; the date string is inserted as it is, and the
            // description is inserted as raw HTML.
            string strAuthor = Convert.ToString
                (dgrView.SelectedRows[0].Cells["Author"].Value);
            string strPubDate = Convert.ToString(dgrView.SelectedRows[0].Cells["pubDate"].Value);
            //显示文章
            string strDescription = m_Article.GetDescription(m_Id);
            //标题和作者是纯文本,转义后放入页面;正文本身是 HTML
            string strHtml = "<div style=\"text-align:center;\"><h1>" + System.Net.WebUtility.HtmlEncode(m_strArticleTitle)
                + "</h1></div><div style=\"text-align:center;\"><span>作者："
                + System.Net.WebUtility.HtmlEncode(strAuthor) + "</span><span style=\"margin-left:10px;\">日期："
                + strPubDate + "</span></div><div style=\"padding-left:10px;\">"
                + strDescription + "</div>";
            webPriview.DocumentText = strHtml;
            // The cell is set to true before SetRead, so selecting the same row again does not
            // mark it read or raise the event a second time.
            bool IsRead = Convert.ToBoolean(
                dgrView.SelectedRows[0].Cells["IsRead"].Value);
            //阅读新闻
            if (!IsRead)
            {
                dgrView.SelectedRows[0].Cells["IsRead"].Value = true;
                long rssId = Convert.ToInt64(dgrView.SelectedRows[0].Cells["RssId"].Value);
                SetRead(m_Id, rssId);
            
            }
        }

        //显示前进和后退导航按钮
        private void ShowPreviewNav()
        {
            // With no selection, all four links are off. Otherwise: with 20 rows and row 0
            // selected, previous is off and next is on; with row 19 selected, next is off because
            // 19+1 is not less than 20.
            if (dgrView.Rows.Count == 0 || dgrView.SelectedRows.Count == 0)
            {
                lblPrev.Enabled = false;
                lblPrev.Cursor = Cursors.Default;
                lblNext.Enabled = false;
                lblNext.Cursor = Cursors.Default;
                lblOpen.Enabled = false;
                lblOpen.Cursor = Cursors.Default;
                lblOpeninDefaultBrowser.Enabled = false;
                lblOpeninDefaultBrowser.Cursor = Cursors.Default;
                return;
            }
            int index = dgrView.SelectedRows[0].Index;
            //上一条
            if (index == 0)
            {
                lblPrev.Enabled = false;
                lblPrev.Cursor = Cursors.Default;
            }
            else
            {
                lblPrev.Enabled = true;
                lblPrev.Cursor = Cursors.Hand;
            }
            //下一条
            if (dgrView.Rows.Count > 0 && (index + 1) < dgrView.Rows.Count)
            {
                lblNext.Enabled = true;
                lblNext.Cursor = Cursors.Hand;
            }
            else
            {
                lblNext.Enabled = false;
                lblNext.Cursor = Cursors.Default;
            }

            lblOpen.Enabled = true;
            lblOpen.Cursor = Cursors.Hand;
            lblOpeninDefaultBrowser.Enabled = true;
            lblOpeninDefaultBrowser.Cursor = Cursors.Hand;
        }
        /// <summary>
        /// 设置已读
        /// </summary>
        /// <param name="articleId">文章ID</param>
        /// <param name="rssId">Rss Id</param>
        private void SetRead(long articleId, long rssId)
        {
            // Writes the read state, tells the host that feed rssId has one fewer unread article,
            // then redraws the header.
            m_Article.SetReaded(articleId);
            //fireEvent
            if (OnSetReaded != null)
            {
                OnSetReaded(rssId, 1);
            }
            if (m_NodeTag != null)
            {
                DisplayTitle();
            }
        }
        /// <summary>
        /// 打开子窗口
        /// </summary>
        public void Open(long id, string strTitle, string strUrl)
        {
            // An OpenType of 0 opens a docked detail window; any other value sends the URL to the
            // system browser.
            if (FormMain.m_Settings.OpenType == 0)
            {

                FormArticleDetail ad = null;
                // An article that is already open is reused and brought to the front instead of
                // being opened again.
                if (m_htOpenedWindow.ContainsKey(id))
                {
                    ad = (FormArticleDetail)m_htOpenedWindow[id];
                }
                else
                {
                    ad = new FormArticleDetail(id, strTitle, strUrl);
                    ad.Show(this.DockPanel);
                    // The close callback removes the table entry, so opening the article again
                    // after closing it builds a new window.
                    ad.OnCloseWindow += new FormArticleDetail.CloseWindow(CloseArticle);
                    m_htOpenedWindow[id] = ad;
                }
                ad.Activate();
                if (OnOpen != null)
                {
                    OnOpen();
                }
            }
            else
            {
                OpenInDefaultBrowser(strUrl);
            }
        }
        private void lblOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (m_Id == 0)
            {
                return;
            }
            Open(m_Id, m_strArticleTitle, m_strUrl);
        }
        /// <summary>
        /// Only URLs that IsBrowsable accepts are passed to Process.Start; anything else is dropped
        /// with no message.
        /// </summary>
        public static void OpenInDefaultBrowser(string strUrl)
        {
            if (!IsBrowsable(strUrl))
            {
                return;
            }
            Process.Start(strUrl);
        }
        //只打开网页地址或本地保存的文章
        private static bool IsBrowsable(string strUrl)
        {
            // An absolute non-file URI passes only if it is http or https. File URIs and plain
            // paths pass only if they resolve to a place inside the RSS storage folder, or inside
            // the current folder when no storage path is set.
            if (string.IsNullOrEmpty(strUrl))
            {
                return false;
            }
            Uri uri;
            if (Uri.TryCreate(strUrl, UriKind.Absolute, out uri) && !uri.IsFile)
            {
                return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
            }
            try
            {
                // A separator is appended to the base so that a base of C:\rss does not match
                // C:\rss2\a.mht. It matches C:\rss\a.mht.
                string strBase = Path.GetFullPath(string.IsNullOrEmpty(RssUpdate.m_strRssPath)
                    ? "." : RssUpdate.m_strRssPath).TrimEnd(Path.DirectorySeparatorChar)
                    + Path.DirectorySeparatorChar;
                // uri is null when TryCreate failed, so the raw string is resolved as a path. For
                // a file URI, its LocalPath is used instead.
                string strPath = Path.GetFullPath(uri != null ? uri.LocalPath : strUrl);
                return strPath.StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // GetFullPath throws on malformed paths; such input is rejected rather than
                // opened.
                return false;
            }
        }
        private void lblOpeninDefaultBrowser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (dgrView.Rows.Count == 0 || dgrView.SelectedRows.Count == 0)
            {
                return;
            }
            // Looking up a cell by column name ignores case, so "url" finds the Url column.
            string strUrl = Convert.ToString(dgrView.SelectedRows[0].Cells["url"].Value);
            long id = Convert.ToInt64(dgrView.SelectedRows[0].Cells["id"].Value);
            // A saved copy named after the article id in the storage folder is preferred over the
            // web URL when it exists.
            string strMhtFile = Path.Combine(RssUpdate.m_strRssPath, id + ".mht");
            if (File.Exists(strMhtFile))
            {
                strUrl = strMhtFile;
            }
            OpenInDefaultBrowser(strUrl);
        }


        private void lblPrev_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (dgrView.Rows.Count == 0 || dgrView.SelectedRows.Count == 0)
            {
                return;
            }
            // The current row is deselected first so that only one row stays selected after the
            // move. The handler is off during the deselect and back on before the new row is
            // selected, so the preview and read-marking run just once, for the new row.
            int index = dgrView.SelectedRows[0].Index;
            if (index > 0)
            {
                dgrView.SelectionChanged -= new EventHandler(dgrView_SelectionChanged);
                dgrView.SelectedRows[0].Selected = false;
                dgrView.SelectionChanged += new EventHandler(dgrView_SelectionChanged);
                index--;
                dgrView.Rows[index].Selected = true;
            }
        }

        private void lblNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (dgrView.Rows.Count == 0 || dgrView.SelectedRows.Count == 0)
            {
                return;
            }
            // Same steps as lblPrev_LinkClicked, moving one row down. The move stops at the last
            // row.
            int index = dgrView.SelectedRows[0].Index;
            //下一条
            if ((index + 1) < dgrView.Rows.Count)
            {
                dgrView.SelectionChanged -= new EventHandler(dgrView_SelectionChanged);
                dgrView.SelectedRows[0].Selected = false;
                dgrView.SelectionChanged += new EventHandler(dgrView_SelectionChanged);
                index++;
                dgrView.Rows[index].Selected = true;
            }
        }
        //关闭文章子窗口
        private void CloseArticle(long id)
        {
            if (m_htOpenedWindow.ContainsKey(id))
            {
                m_htOpenedWindow.Remove(id);
            }
        }

        private void dgrView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 1-based row number in the row header, right-aligned with 4 pixels of
            // padding; row index 0 shows "1".
            DataGridView grid = (DataGridView)sender;
            Rectangle rect = new System.Drawing.Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y, grid.RowHeadersWidth-4, e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                grid.RowHeadersDefaultCellStyle.Font, rect, dgrView.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }


        /// <summary>
        /// The designer enables this timer with a 500 ms interval. The first tick switches it off,
        /// so the initial list loads once, shortly after the form appears.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            DisplayRss();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // The flag is set before Application.Exit is called.
            FormMain.IsClose = true;
            Application.Exit();
        }
        /// <summary>
        /// 查询标签
        /// </summary>
        public void LoadTag()
        {
            cmbTag.Items.Clear();
            RSS.DAL.Tag Tag = new RSS.DAL.Tag();
            TagInfo[] arrTag = Tag.GetAll();
            if (arrTag != null && arrTag.Length > 0)
            {
                ListItem li;
                foreach (TagInfo info in arrTag)
                {
                    li = new ListItem(info.TagName, info.ID);
                    cmbTag.Items.Add(li);
                }
            }
            // Inserted after the real tags so that it always sits at index 0 with value 0 and is
            // the default selection. If there are no tags, it is the only entry.
            cmbTag.Items.Insert(0, new ListItem("所有",0));
            cmbTag.SelectedIndex = 0;
            
        }

        private void menuOpen_Click(object sender, EventArgs e)
        {
            // The link handler ignores its arguments, so passing null is fine.
            lblOpen_LinkClicked(null, null);
        }

        private void menuOpenInDefault_Click(object sender, EventArgs e)
        {
            lblOpeninDefaultBrowser_LinkClicked(null, null);
        }

        private void menuTag1_Click(object sender, EventArgs e)
        {
            Tag.FormSetTag fst = new RSS.Tag.FormSetTag();
            if (fst.ShowDialog() == DialogResult.OK)
            {
                long id;
                ArticleTag at;
                // Applies the chosen tag to every selected row. The tag column shows the new name
                // only for rows whose add call returned true.
                foreach (DataGridViewRow dr in dgrView.SelectedRows)
                {
                    id = Convert.ToInt64(dr.Cells["id"].Value);
                    at = new ArticleTag();
                    if (at.Add(id, fst.TagID))
                    {
                        dr.Cells["tag"].Value = fst.TagName;
                    }
                }
            }
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            if (dgrView.SelectedRows.Count > 0)
            {
                // Holds unread-delete counts per feed. For example, deleting three unread rows,
                // two from feed 7 and one from feed 9, gives {7:2, 9:1}, which leads to
                // OnSetReaded(7,2) and OnSetReaded(9,1).
                Hashtable ht = new Hashtable();
                if(MessageBox.Show("是否要删除所选新闻?","删除",
                    MessageBoxButtons.YesNo)!=DialogResult.Yes){
                    return;            
                }
                long id;
                bool IsRead;
                long rssId;
                int count;
                foreach (DataGridViewRow dr in dgrView.SelectedRows)
                {
                    id = Convert.ToInt64(dr.Cells["id"].Value);
                   IsRead= Convert.ToBoolean(dr.Cells["IsRead"].Value);
                   // Read rows are deleted too, but they are not counted, because they do not
                   // change any feed's unread total.
                   if (!IsRead)
                   {
                       rssId = Convert.ToInt64(dr.Cells["RssId"].Value);
                       count = 0;
                       if (ht.ContainsKey(rssId))
                       {
                           count = Convert.ToInt32(ht[rssId]);
                       }
                       count++;
                      ht[rssId] = count;
                   }
                   m_Article.Delete(id);
                   dgrView.Rows.Remove(dr);
                }
                foreach (DictionaryEntry de in ht)
                {
                     rssId = Convert.ToInt64(de.Key);
                     count = Convert.ToInt32(de.Value);
                     OnSetReaded(rssId, count);
                }
            }
        }

        //控制右键菜单是否可用
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every item needs a selected row, so all four are turned off when none is selected.
            if (dgrView.SelectedRows.Count == 0)
            {
                menuOpen.Enabled = false;
                menuOpenInDefault.Enabled = false;
                menuTag1.Enabled = false;
                menuDelete.Enabled = false;
                return;
            }
            menuOpen.Enabled = true;
            menuOpenInDefault.Enabled = true;
            menuTag1.Enabled = true;
            menuDelete.Enabled = true;
        }

        private void pager1_EventPaging(EventPagingArg e)
        {
            // Display reuses the stored title filter, so text typed into the title box without
            // clicking Search does not change which pages are loaded.
            Display();
        }
        //双击事件
        private void dgrView_DoubleClick(object sender, EventArgs e)
        {
            if (dgrView.SelectedRows.Count > 0)
            {
                // The row under the pointer is already selected by the click, so the cached id and
                // URL refer to it.
                lblOpen_LinkClicked(sender, null);
            }
        }
        //搜索标题
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always starts on page 1 and stores the trimmed title text, which later
            // paging keeps reusing.
            pager1.CurrentPageIndex = 1;
            m_Viewtype = ViewType.Search;
            m_strTitle = txtTitle.Text.Trim();
            Display();
        }
      
    }
}

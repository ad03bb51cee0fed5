/*
 * Main window. It builds a tree with an "All" root and one child per subscription, where each
 * node's Tag holds a TreeNodeTag with its unread count, and docks the article list beside it.
 * Selecting a node passes its tag to the list. The list reports read or deleted articles back
 * through OnSetReaded, and SetReaded lowers the counts.
 */
using System;
using System.Windows.Forms;
using RSS.DAL;
using RSS.Model;

namespace RSS
{
    /// <summary>
    /// 主窗口: 左边是订阅树,右边停靠新闻列表
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// 配置
        /// </summary>
        public static Settings m_Settings = Settings.CreateInstanse();
        /// <summary>
        /// 是否退出程序
        /// </summary>
        public static bool IsClose = false;

        private FormArticleList m_FormArticleList = new FormArticleList();
        private Article m_Article = new Article();
        private TreeNode m_NodeAll;

        public FormMain()
        {
            InitializeComponent();
            // LoadRss runs here so m_NodeAll exists when FormMain_Load selects it; that selection
            // raises AfterSelect, which fills the list.
            LoadRss();
            m_FormArticleList.OnSetReaded += new FormArticleList.SetReaded(SetReaded);
            m_FormArticleList.Show(dockPanel1);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            treeView1.SelectedNode = m_NodeAll;
        }

        /// <summary>
        /// 在树中显示所有订阅
        /// </summary>
        private void LoadRss()
        {
            treeView1.Nodes.Clear();
            TreeNodeTag tagAll = new TreeNodeTag();
            tagAll.Title = "所有";
            // RssId 0 stands for the All node, and the same 0 is passed to GetUnRead for its
            // total.
            tagAll.RssId = 0;
            tagAll.UnReadCount = m_Article.GetUnRead(0);
            m_NodeAll = AddNode(treeView1.Nodes, tagAll);

            TreeNodeTag tag;
            // Every entry, directory or not, is added flat under All; ParentDir is stored in the
            // tag but not used for nesting.
            foreach (RssInfo info in new Rss().Get(2))
            {
                tag = new TreeNodeTag();
                tag.Title = info.Title;
                tag.Url = info.Url;
                tag.IsDir = info.IsDir;
                tag.RssId = info.Id;
                tag.ParentDir = info.DirId;
                tag.UnReadCount = m_Article.GetUnRead(info.Id);
                AddNode(m_NodeAll.Nodes, tag);
            }
            m_NodeAll.Expand();
        }

        private TreeNode AddNode(TreeNodeCollection nodes, TreeNodeTag tag)
        {
            // Text starts empty and is always produced by ShowNodeText from the tag, so the title
            // and count format lives in one place.
            TreeNode node = nodes.Add("");
            node.Tag = tag;
            ShowNodeText(node);
            return node;
        }

        /// <summary>
        /// 节点显示标题和未读数
        /// </summary>
        private void ShowNodeText(TreeNode node)
        {
            TreeNodeTag tag = (TreeNodeTag)node.Tag;
            node.Text = tag.Title;
            // A zero count shows just the title; 5 unread gives "Title(5)".
            if (tag.UnReadCount > 0)
            {
                node.Text += "(" + tag.UnReadCount + ")";
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_FormArticleList.RssTag = (TreeNodeTag)e.Node.Tag;
            m_FormArticleList.DisplayRss();
        }

        /// <summary>
        /// 文章已读或删除后减少订阅和"所有"的未读数
        /// </summary>
        private void SetReaded(long rssId, long count)
        {
            // Only direct children of All are searched, matching the flat tree; the All total
            // drops by count even when no child matches.
            foreach (TreeNode node in m_NodeAll.Nodes)
            {
                if (((TreeNodeTag)node.Tag).RssId == rssId)
                {
                    ((TreeNodeTag)node.Tag).UnReadCount -= count;
                    ShowNodeText(node);
                }
            }
            ((TreeNodeTag)m_NodeAll.Tag).UnReadCount -= count;
            ShowNodeText(m_NodeAll);
            m_FormArticleList.DisplayTitle();
        }
    }
}

/*
 * Paging control that shows the page and record count and raises EventPaging with the new page
 * when a link is clicked. The host sets PageSize and CurrentPageIndex, then RecordCount. Only the
 * RecordCount setter redraws; the other two setters alone leave the label and links stale.
 */
using System;
using System.Windows.Forms;

namespace RSS
{
    /// <summary>
    /// 翻页事件
    /// </summary>
    public delegate void EventPagingHandler(EventPagingArg e);

    /// <summary>
    /// 分页控件
    /// </summary>
    public partial class Pager : UserControl
    {
        public event EventPagingHandler EventPaging;

        private int m_CurrentPageIndex = 1;
        private int m_PageSize = 20;
        private int m_RecordCount = 0;

        public Pager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前页,从1开始
        /// </summary>
        public int CurrentPageIndex
        {
            get { return m_CurrentPageIndex; }
            set { m_CurrentPageIndex = value; }
        }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public int PageSize
        {
            get { return m_PageSize; }
            set { m_PageSize = value; }
        }

        /// <summary>
        /// 总记录数,设置后重画
        /// </summary>
        public int RecordCount
        {
            get { return m_RecordCount; }
            set
            {
                m_RecordCount = value;
                Draw();
            }
        }

        /// <summary>
        /// 总页数,至少1页
        /// </summary>
        private int PageCount
        {
            // Ceiling division with a floor of one. For 45 records at 20 per page, (45+19)/20 = 3;
            // for 0 records the 0 becomes 1. PageSize must be positive, since it is the divisor.
            get { return Math.Max(1, (m_RecordCount + m_PageSize - 1) / m_PageSize); }
        }

        /// <summary>
        /// 显示页码,禁用无处可去的链接
        /// </summary>
        private void Draw()
        {
            lblInfo.Text = "第 " + m_CurrentPageIndex + "/" + PageCount + " 页 共 " + m_RecordCount + " 条";
            // On page 1 of 3, First and Prev are off while Next and Last are on; with a single
            // page all four are off.
            lnkFirst.Enabled = lnkPrev.Enabled = m_CurrentPageIndex > 1;
            lnkNext.Enabled = lnkLast.Enabled = m_CurrentPageIndex < PageCount;
        }

        /// <summary>
        /// 转到指定页
        /// </summary>
        private void GoPage(int page)
        {
            // The index is updated and drawn before the event fires, so a handler reading
            // CurrentPageIndex already sees the new page.
            m_CurrentPageIndex = page;
            Draw();
            if (EventPaging != null)
            {
                EventPaging(new EventPagingArg(page));
            }
        }

        private void lnkFirst_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GoPage(1);
        }

        private void lnkPrev_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GoPage(m_CurrentPageIndex - 1);
        }

        private void lnkNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GoPage(m_CurrentPageIndex + 1);
        }

        private void lnkLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GoPage(PageCount);
        }
    }
}

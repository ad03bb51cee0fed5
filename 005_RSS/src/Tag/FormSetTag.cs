/*
 * Dialog for picking an existing tag by name or typing a new one. The constructor loads all tags
 * into the combo box. OK matches the typed name against those tags and adds a new tag through the
 * data layer when none matches. It then exposes the chosen ID and name and closes with OK.
 */
using System;
using System.Windows.Forms;
using RSS.Model;

namespace RSS.Tag
{
    /// <summary>
    /// 选择或新建文章的标签
    /// </summary>
    public partial class FormSetTag : Form
    {
        private RSS.DAL.Tag m_Tag = new RSS.DAL.Tag();
        private TagInfo[] m_arrTag;

        private long m_TagID;
        /// <summary>
        /// 选中的标签ID
        /// </summary>
        public long TagID
        {
            get { return m_TagID; }
        }

        private string m_strTagName = "";
        /// <summary>
        /// 选中的标签名称
        /// </summary>
        public string TagName
        {
            get { return m_strTagName; }
        }

        public FormSetTag()
        {
            InitializeComponent();
            m_arrTag = m_Tag.GetAll();
            foreach (TagInfo info in m_arrTag)
            {
                cmbTag.Items.Add(info.TagName);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Matching is exact after trimming, so a name that differs only in letter case is
            // treated as new.
            string strName = cmbTag.Text.Trim();
            if (strName == "")
            {
                MessageBox.Show("请输入标签名称");
                return;
            }
            TagInfo selected = null;
            foreach (TagInfo info in m_arrTag)
            {
                // There is no break, so if names repeat, the last match wins.
                if (info.TagName == strName)
                {
                    selected = info;
                }
            }
            //新标签
            if (selected == null)
            {
                selected = new TagInfo();
                selected.TagName = strName;
                m_Tag.Add(selected);
            }
            m_TagID = selected.ID;
            m_strTagName = selected.TagName;
            // Setting DialogResult closes the modal dialog; an empty name returns earlier and
            // keeps it open.
            this.DialogResult = DialogResult.OK;
        }
    }
}

namespace RSS
{
    partial class FormArticleList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                m_BoldFont.Dispose();
                m_RegularFont.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormArticleList));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgrView = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsAttention = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AttentionImg = new System.Windows.Forms.DataGridViewImageColumn();
            this.RssId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pubDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Author = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsRead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenInDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuTag1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pager1 = new Pager();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbTag = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.chkAttention = new System.Windows.Forms.CheckBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.webPriview = new System.Windows.Forms.WebBrowser();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblNext = new System.Windows.Forms.LinkLabel();
            this.lblPrev = new System.Windows.Forms.LinkLabel();
            this.lblOpeninDefaultBrowser = new System.Windows.Forms.LinkLabel();
            this.lblOpen = new System.Windows.Forms.LinkLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(126, 43);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(35, 12);
            label1.TabIndex = 5;
            label1.Text = "标题:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(427, 42);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(35, 12);
            label2.TabIndex = 5;
            label2.Text = "标签:";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.dgrView);
            this.splitContainer1.Panel1.Controls.Add(this.pager1);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.webPriview);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(780, 564);
            this.splitContainer1.SplitterDistance = 352;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgrView
            // 
            this.dgrView.AllowUserToAddRows = false;
            this.dgrView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgrView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.IsAttention,
            this.AttentionImg,
            this.RssId,
            this.title,
            this.tag,
            this.Url,
            this.pubDate,
            this.Author,
            this.IsRead});
            this.dgrView.ContextMenuStrip = this.contextMenuStrip1;
            this.dgrView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgrView.Location = new System.Drawing.Point(0, 66);
            this.dgrView.Name = "dgrView";
            this.dgrView.RowTemplate.Height = 23;
            this.dgrView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgrView.Size = new System.Drawing.Size(778, 257);
            this.dgrView.TabIndex = 3;
            this.dgrView.DoubleClick += new System.EventHandler(this.dgrView_DoubleClick);
            this.dgrView.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgrView_RowPrePaint);
            this.dgrView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgrView_RowPostPaint);
            this.dgrView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrView_CellClick);
            this.dgrView.SelectionChanged += new System.EventHandler(this.dgrView_SelectionChanged);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // IsAttention
            // 
            this.IsAttention.DataPropertyName = "IsAttention";
            this.IsAttention.HeaderText = "IsAttention";
            this.IsAttention.Name = "IsAttention";
            this.IsAttention.ReadOnly = true;
            this.IsAttention.Visible = false;
            // 
            // AttentionImg
            // 
            this.AttentionImg.DataPropertyName = "AttentionImg";
            this.AttentionImg.HeaderText = " ";
            this.AttentionImg.Name = "AttentionImg";
            this.AttentionImg.ReadOnly = true;
            this.AttentionImg.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AttentionImg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.AttentionImg.Width = 20;
            // 
            // RssId
            // 
            this.RssId.DataPropertyName = "RssId";
            this.RssId.HeaderText = "RssId";
            this.RssId.Name = "RssId";
            this.RssId.ReadOnly = true;
            this.RssId.Visible = false;
            // 
            // title
            // 
            this.title.DataPropertyName = "title";
            this.title.HeaderText = "标题";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            this.title.Width = 300;
            // 
            // tag
            // 
            this.tag.DataPropertyName = "tagName";
            this.tag.HeaderText = "标签";
            this.tag.Name = "tag";
            this.tag.ReadOnly = true;
            // 
            // Url
            // 
            this.Url.DataPropertyName = "url";
            this.Url.HeaderText = "Url";
            this.Url.Name = "Url";
            this.Url.ReadOnly = true;
            this.Url.Visible = false;
            // 
            // pubDate
            // 
            this.pubDate.DataPropertyName = "pubDate";
            this.pubDate.HeaderText = "日期";
            this.pubDate.Name = "pubDate";
            this.pubDate.ReadOnly = true;
            this.pubDate.Width = 126;
            // 
            // Author
            // 
            this.Author.DataPropertyName = "Author";
            this.Author.HeaderText = "作者";
            this.Author.Name = "Author";
            this.Author.ReadOnly = true;
            // 
            // IsRead
            // 
            this.IsRead.DataPropertyName = "IsRead";
            this.IsRead.HeaderText = "IsRead";
            this.IsRead.Name = "IsRead";
            this.IsRead.ReadOnly = true;
            this.IsRead.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.menuOpenInDefault,
            this.toolStripSeparator1,
            this.menuTag1,
            this.toolStripSeparator2,
            this.menuDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(155, 104);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // menuOpen
            // 
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Size = new System.Drawing.Size(154, 22);
            this.menuOpen.Text = "打开";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuOpenInDefault
            // 
            this.menuOpenInDefault.Name = "menuOpenInDefault";
            this.menuOpenInDefault.Size = new System.Drawing.Size(154, 22);
            this.menuOpenInDefault.Text = "默认浏器中打开";
            this.menuOpenInDefault.Click += new System.EventHandler(this.menuOpenInDefault_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(151, 6);
            // 
            // menuTag1
            // 
            this.menuTag1.Name = "menuTag1";
            this.menuTag1.Size = new System.Drawing.Size(154, 22);
            this.menuTag1.Text = "标签";
            this.menuTag1.Click += new System.EventHandler(this.menuTag1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(151, 6);
            // 
            // menuDelete
            // 
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Size = new System.Drawing.Size(154, 22);
            this.menuDelete.Text = "删除";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // pager1
            // 
            this.pager1.AutoSize = true;
            this.pager1.BackColor = System.Drawing.SystemColors.Control;
            this.pager1.CurrentPageIndex = 1;
            this.pager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pager1.Location = new System.Drawing.Point(0, 323);
            this.pager1.Name = "pager1";
            this.pager1.PageSize = 20;
            this.pager1.RecordCount = 0;
            this.pager1.Size = new System.Drawing.Size(778, 27);
            this.pager1.TabIndex = 2;
            this.pager1.EventPaging += new EventPagingHandler(this.pager1_EventPaging);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(label2);
            this.panel1.Controls.Add(label1);
            this.panel1.Controls.Add(this.cmbTag);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.chkAttention);
            this.panel1.Controls.Add(this.txtTitle);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(778, 66);
            this.panel1.TabIndex = 0;
            // 
            // cmbTag
            // 
            this.cmbTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTag.FormattingEnabled = true;
            this.cmbTag.Location = new System.Drawing.Point(465, 38);
            this.cmbTag.Name = "cmbTag";
            this.cmbTag.Size = new System.Drawing.Size(121, 20);
            this.cmbTag.TabIndex = 4;
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::RSS.Properties.Resources.search_lg;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(589, 30);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(57, 31);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "搜 ";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // chkAttention
            // 
            this.chkAttention.AutoSize = true;
            this.chkAttention.Location = new System.Drawing.Point(353, 40);
            this.chkAttention.Name = "chkAttention";
            this.chkAttention.Size = new System.Drawing.Size(72, 16);
            this.chkAttention.TabIndex = 1;
            this.chkAttention.Text = "我关注的";
            this.chkAttention.UseVisualStyleBackColor = true;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(161, 38);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(189, 21);
            this.txtTitle.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(714, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(55, 23);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "退出";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("SimSun", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.Black;
            this.lblMsg.Location = new System.Drawing.Point(11, 7);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(82, 22);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "      ";
            // 
            // webPriview
            // 
            this.webPriview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webPriview.Location = new System.Drawing.Point(0, 26);
            this.webPriview.MinimumSize = new System.Drawing.Size(20, 20);
            this.webPriview.Name = "webPriview";
            this.webPriview.Size = new System.Drawing.Size(778, 180);
            this.webPriview.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.lblNext);
            this.panel2.Controls.Add(this.lblPrev);
            this.panel2.Controls.Add(this.lblOpeninDefaultBrowser);
            this.panel2.Controls.Add(this.lblOpen);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(778, 26);
            this.panel2.TabIndex = 3;
            // 
            // lblNext
            // 
            this.lblNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNext.AutoSize = true;
            this.lblNext.Location = new System.Drawing.Point(596, 7);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(41, 12);
            this.lblNext.TabIndex = 8;
            this.lblNext.TabStop = true;
            this.lblNext.Text = "下一条";
            this.lblNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNext_LinkClicked);
            // 
            // lblPrev
            // 
            this.lblPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrev.AutoSize = true;
            this.lblPrev.Location = new System.Drawing.Point(549, 7);
            this.lblPrev.Name = "lblPrev";
            this.lblPrev.Size = new System.Drawing.Size(41, 12);
            this.lblPrev.TabIndex = 7;
            this.lblPrev.TabStop = true;
            this.lblPrev.Text = "上一条";
            this.lblPrev.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPrev_LinkClicked);
            // 
            // lblOpeninDefaultBrowser
            // 
            this.lblOpeninDefaultBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpeninDefaultBrowser.AutoSize = true;
            this.lblOpeninDefaultBrowser.Location = new System.Drawing.Point(678, 7);
            this.lblOpeninDefaultBrowser.Name = "lblOpeninDefaultBrowser";
            this.lblOpeninDefaultBrowser.Size = new System.Drawing.Size(89, 12);
            this.lblOpeninDefaultBrowser.TabIndex = 6;
            this.lblOpeninDefaultBrowser.TabStop = true;
            this.lblOpeninDefaultBrowser.Text = "打开于默认浏器";
            this.lblOpeninDefaultBrowser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblOpeninDefaultBrowser_LinkClicked);
            // 
            // lblOpen
            // 
            this.lblOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpen.AutoSize = true;
            this.lblOpen.Location = new System.Drawing.Point(643, 7);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Size = new System.Drawing.Size(29, 12);
            this.lblOpen.TabIndex = 5;
            this.lblOpen.TabStop = true;
            this.lblOpen.Text = "打开";
            this.lblOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblOpen_LinkClicked);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormArticleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 564);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormArticleList";
            this.Text = "新闻列表";
            this.Load += new System.EventHandler(this.FormArticleList_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgrView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMsg;
        private Pager pager1;
        private System.Windows.Forms.WebBrowser webPriview;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel lblNext;
        private System.Windows.Forms.LinkLabel lblPrev;
        private System.Windows.Forms.LinkLabel lblOpeninDefaultBrowser;
        private System.Windows.Forms.LinkLabel lblOpen;
        private System.Windows.Forms.DataGridView dgrView;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.ToolStripMenuItem menuOpenInDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuTag1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsAttention;
        private System.Windows.Forms.DataGridViewImageColumn AttentionImg;
        private System.Windows.Forms.DataGridViewTextBoxColumn RssId;
        private System.Windows.Forms.DataGridViewTextBoxColumn title;
        private System.Windows.Forms.DataGridViewTextBoxColumn tag;
        private System.Windows.Forms.DataGridViewTextBoxColumn Url;
        private System.Windows.Forms.DataGridViewTextBoxColumn pubDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Author;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsRead;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cmbTag;
        private System.Windows.Forms.CheckBox chkAttention;
    }
}

namespace SCUpdateExample
{
    partial class FormExample
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.Label label1;
            this.treeSCType = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtKeyWord = new System.Windows.Forms.TextBox();
            this.dgrView = new System.Windows.Forms.DataGridView();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(47, 12);
            label1.TabIndex = 0;
            label1.Text = "关键字:";
            // 
            // treeSCType
            // 
            this.treeSCType.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeSCType.HideSelection = false;
            this.treeSCType.Location = new System.Drawing.Point(0, 0);
            this.treeSCType.Name = "treeSCType";
            this.treeSCType.Size = new System.Drawing.Size(180, 450);
            this.treeSCType.TabIndex = 0;
            this.treeSCType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeSCType_AfterSelect);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(label1);
            this.panel1.Controls.Add(this.txtKeyWord);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(180, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 32);
            this.panel1.TabIndex = 1;
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.Location = new System.Drawing.Point(61, 6);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new System.Drawing.Size(200, 21);
            this.txtKeyWord.TabIndex = 1;
            this.txtKeyWord.TextChanged += new System.EventHandler(this.txtKeyWord_TextChanged);
            // 
            // dgrView
            // 
            this.dgrView.AllowUserToAddRows = false;
            this.dgrView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.title,
            this.url});
            this.dgrView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgrView.Location = new System.Drawing.Point(180, 32);
            this.dgrView.Name = "dgrView";
            this.dgrView.ReadOnly = true;
            this.dgrView.Size = new System.Drawing.Size(520, 418);
            this.dgrView.TabIndex = 2;
            // 
            // title
            // 
            this.title.HeaderText = "标题";
            this.title.Name = "title";
            this.title.Width = 200;
            // 
            // url
            // 
            this.url.HeaderText = "网址";
            this.url.Name = "url";
            this.url.Width = 280;
            // 
            // FormExample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.dgrView);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.treeSCType);
            this.Name = "FormExample";
            this.Text = "收藏夹备份";
            this.Shown += new System.EventHandler(this.FormExample_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeSCType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtKeyWord;
        private System.Windows.Forms.DataGridView dgrView;
        private System.Windows.Forms.DataGridViewTextBoxColumn title;
        private System.Windows.Forms.DataGridViewTextBoxColumn url;
    }
}

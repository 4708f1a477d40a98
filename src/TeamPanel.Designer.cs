namespace GJQTSaveEditor
{
    partial class TeamPanel
    {
        /// <summary>
        /// 设计器所需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelLeader = new System.Windows.Forms.Label();
            this.comboBoxLeader = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanelMembers = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // labelLeader
            // 
            this.labelLeader.Location = new System.Drawing.Point(0, 3);
            this.labelLeader.Name = "labelLeader";
            this.labelLeader.Size = new System.Drawing.Size(60, 20);
            this.labelLeader.TabIndex = 0;
            this.labelLeader.Text = "话事人";
            // 
            // comboBoxLeader
            // 
            this.comboBoxLeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLeader.Location = new System.Drawing.Point(66, 0);
            this.comboBoxLeader.Name = "comboBoxLeader";
            this.comboBoxLeader.Size = new System.Drawing.Size(180, 25);
            this.comboBoxLeader.TabIndex = 1;
            // 
            // flowLayoutPanelMembers
            // 
            this.flowLayoutPanelMembers.AutoScroll = true;
            this.flowLayoutPanelMembers.Location = new System.Drawing.Point(0, 32);
            this.flowLayoutPanelMembers.Name = "flowLayoutPanelMembers";
            this.flowLayoutPanelMembers.Size = new System.Drawing.Size(760, 168);
            this.flowLayoutPanelMembers.TabIndex = 2;
            // 
            // TeamPanel
            // 
            this.Controls.Add(this.labelLeader);
            this.Controls.Add(this.comboBoxLeader);
            this.Controls.Add(this.flowLayoutPanelMembers);
            this.Name = "TeamPanel";
            this.Size = new System.Drawing.Size(760, 200);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelLeader;
        private System.Windows.Forms.ComboBox comboBoxLeader;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMembers;
    }
}

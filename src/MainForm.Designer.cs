namespace GJQTSaveEditor
{
    partial class MainForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelInfo = new System.Windows.Forms.Label();
            this.labelCategory = new System.Windows.Forms.Label();
            this.comboBoxCategory = new System.Windows.Forms.ComboBox();
            this.labelGrandScene = new System.Windows.Forms.Label();
            this.comboBoxGrandScene = new System.Windows.Forms.ComboBox();
            this.labelScene = new System.Windows.Forms.Label();
            this.comboBoxScene = new System.Windows.Forms.ComboBox();
            this.labelPosition = new System.Windows.Forms.Label();
            this.comboBoxPosition = new System.Windows.Forms.ComboBox();
            this.labelX = new System.Windows.Forms.Label();
            this.numericX = new System.Windows.Forms.NumericUpDown();
            this.labelY = new System.Windows.Forms.Label();
            this.numericY = new System.Windows.Forms.NumericUpDown();
            this.labelZ = new System.Windows.Forms.Label();
            this.numericZ = new System.Windows.Forms.NumericUpDown();
            this.labelMainStoryTitle = new System.Windows.Forms.Label();
            this.comboBoxMainStory = new System.Windows.Forms.ComboBox();
            this.labelMainStory = new System.Windows.Forms.Label();
            this.teamPanel = new GJQTSaveEditor.TeamPanel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericZ)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(12, 12);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(90, 26);
            this.buttonOpen.TabIndex = 0;
            this.buttonOpen.Text = "打开存档";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(108, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 26);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 48);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(760, 80);
            this.labelInfo.TabIndex = 2;
            this.labelInfo.Text = "（未打开存档）";
            // 
            // labelCategory
            // 
            this.labelCategory.Location = new System.Drawing.Point(12, 141);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(60, 20);
            this.labelCategory.TabIndex = 3;
            this.labelCategory.Text = "类别";
            // 
            // comboBoxCategory
            // 
            this.comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategory.Location = new System.Drawing.Point(78, 138);
            this.comboBoxCategory.Name = "comboBoxCategory";
            this.comboBoxCategory.Size = new System.Drawing.Size(180, 25);
            this.comboBoxCategory.TabIndex = 4;
            this.comboBoxCategory.SelectedIndexChanged += new System.EventHandler(this.comboBoxCategory_SelectedIndexChanged);
            // 
            // labelGrandScene
            // 
            this.labelGrandScene.Location = new System.Drawing.Point(270, 141);
            this.labelGrandScene.Name = "labelGrandScene";
            this.labelGrandScene.Size = new System.Drawing.Size(60, 20);
            this.labelGrandScene.TabIndex = 5;
            this.labelGrandScene.Text = "大场景";
            // 
            // comboBoxGrandScene
            // 
            this.comboBoxGrandScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGrandScene.Location = new System.Drawing.Point(336, 138);
            this.comboBoxGrandScene.Name = "comboBoxGrandScene";
            this.comboBoxGrandScene.Size = new System.Drawing.Size(180, 25);
            this.comboBoxGrandScene.TabIndex = 6;
            this.comboBoxGrandScene.SelectedIndexChanged += new System.EventHandler(this.comboBoxGrandScene_SelectedIndexChanged);
            // 
            // labelScene
            // 
            this.labelScene.Location = new System.Drawing.Point(528, 141);
            this.labelScene.Name = "labelScene";
            this.labelScene.Size = new System.Drawing.Size(60, 20);
            this.labelScene.TabIndex = 7;
            this.labelScene.Text = "场景";
            // 
            // comboBoxScene
            // 
            this.comboBoxScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScene.Location = new System.Drawing.Point(594, 138);
            this.comboBoxScene.Name = "comboBoxScene";
            this.comboBoxScene.Size = new System.Drawing.Size(180, 25);
            this.comboBoxScene.TabIndex = 8;
            this.comboBoxScene.SelectedIndexChanged += new System.EventHandler(this.comboBoxScene_SelectedIndexChanged);
            // 
            // labelPosition
            // 
            this.labelPosition.Location = new System.Drawing.Point(12, 174);
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.Size = new System.Drawing.Size(60, 20);
            this.labelPosition.TabIndex = 9;
            this.labelPosition.Text = "位置";
            // 
            // comboBoxPosition
            // 
            this.comboBoxPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPosition.Location = new System.Drawing.Point(78, 171);
            this.comboBoxPosition.Name = "comboBoxPosition";
            this.comboBoxPosition.Size = new System.Drawing.Size(180, 25);
            this.comboBoxPosition.TabIndex = 10;
            this.comboBoxPosition.SelectedIndexChanged += new System.EventHandler(this.comboBoxPosition_SelectedIndexChanged);
            // 
            // labelX
            // 
            this.labelX.Location = new System.Drawing.Point(270, 174);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(20, 20);
            this.labelX.TabIndex = 11;
            this.labelX.Text = "X";
            // 
            // numericX
            // 
            this.numericX.DecimalPlaces = 6;
            this.numericX.Location = new System.Drawing.Point(294, 171);
            this.numericX.Maximum = new decimal(new int[] { 1000000, 0, 0, 0});
            this.numericX.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648});
            this.numericX.Name = "numericX";
            this.numericX.Size = new System.Drawing.Size(130, 25);
            this.numericX.TabIndex = 12;
            // 
            // labelY
            // 
            this.labelY.Location = new System.Drawing.Point(440, 174);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(20, 20);
            this.labelY.TabIndex = 13;
            this.labelY.Text = "Y";
            // 
            // numericY
            // 
            this.numericY.DecimalPlaces = 6;
            this.numericY.Location = new System.Drawing.Point(464, 171);
            this.numericY.Maximum = new decimal(new int[] { 1000000, 0, 0, 0});
            this.numericY.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648});
            this.numericY.Name = "numericY";
            this.numericY.Size = new System.Drawing.Size(130, 25);
            this.numericY.TabIndex = 14;
            // 
            // labelZ
            // 
            this.labelZ.Location = new System.Drawing.Point(610, 174);
            this.labelZ.Name = "labelZ";
            this.labelZ.Size = new System.Drawing.Size(20, 20);
            this.labelZ.TabIndex = 15;
            this.labelZ.Text = "Z";
            // 
            // numericZ
            // 
            this.numericZ.DecimalPlaces = 6;
            this.numericZ.Location = new System.Drawing.Point(634, 171);
            this.numericZ.Maximum = new decimal(new int[] { 1000000, 0, 0, 0});
            this.numericZ.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648});
            this.numericZ.Name = "numericZ";
            this.numericZ.Size = new System.Drawing.Size(130, 25);
            this.numericZ.TabIndex = 16;
            // 
            // labelMainStoryTitle
            // 
            this.labelMainStoryTitle.Location = new System.Drawing.Point(12, 207);
            this.labelMainStoryTitle.Name = "labelMainStoryTitle";
            this.labelMainStoryTitle.Size = new System.Drawing.Size(60, 20);
            this.labelMainStoryTitle.TabIndex = 17;
            this.labelMainStoryTitle.Text = "主线剧情";
            // 
            // comboBoxMainStory
            // 
            this.comboBoxMainStory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMainStory.Location = new System.Drawing.Point(78, 204);
            this.comboBoxMainStory.Name = "comboBoxMainStory";
            this.comboBoxMainStory.Size = new System.Drawing.Size(250, 25);
            this.comboBoxMainStory.TabIndex = 18;
            this.comboBoxMainStory.SelectedIndexChanged += new System.EventHandler(this.comboBoxMainStory_SelectedIndexChanged);
            // 
            // labelMainStory
            // 
            this.labelMainStory.Location = new System.Drawing.Point(336, 207);
            this.labelMainStory.Name = "labelMainStory";
            this.labelMainStory.Size = new System.Drawing.Size(440, 20);
            this.labelMainStory.TabIndex = 19;
            this.labelMainStory.Text = "";
            // 
            // teamPanel
            // 
            this.teamPanel.Location = new System.Drawing.Point(12, 240);
            this.teamPanel.Name = "teamPanel";
            this.teamPanel.Size = new System.Drawing.Size(760, 200);
            this.teamPanel.TabIndex = 20;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "存档|*.*";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(784, 452);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelCategory);
            this.Controls.Add(this.comboBoxCategory);
            this.Controls.Add(this.labelGrandScene);
            this.Controls.Add(this.comboBoxGrandScene);
            this.Controls.Add(this.labelScene);
            this.Controls.Add(this.comboBoxScene);
            this.Controls.Add(this.labelPosition);
            this.Controls.Add(this.comboBoxPosition);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.numericX);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.numericY);
            this.Controls.Add(this.labelZ);
            this.Controls.Add(this.numericZ);
            this.Controls.Add(this.labelMainStoryTitle);
            this.Controls.Add(this.comboBoxMainStory);
            this.Controls.Add(this.labelMainStory);
            this.Controls.Add(this.teamPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MainForm";
            this.Text = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.numericX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericZ)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label labelCategory;
        private System.Windows.Forms.ComboBox comboBoxCategory;
        private System.Windows.Forms.Label labelGrandScene;
        private System.Windows.Forms.ComboBox comboBoxGrandScene;
        private System.Windows.Forms.Label labelScene;
        private System.Windows.Forms.ComboBox comboBoxScene;
        private System.Windows.Forms.Label labelPosition;
        private System.Windows.Forms.ComboBox comboBoxPosition;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.NumericUpDown numericX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.NumericUpDown numericY;
        private System.Windows.Forms.Label labelZ;
        private System.Windows.Forms.NumericUpDown numericZ;
        private System.Windows.Forms.Label labelMainStoryTitle;
        private System.Windows.Forms.ComboBox comboBoxMainStory;
        private System.Windows.Forms.Label labelMainStory;
        private GJQTSaveEditor.TeamPanel teamPanel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}

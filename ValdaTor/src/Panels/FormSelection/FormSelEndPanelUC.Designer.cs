namespace ValdaTor.Panels.FormSelection
{
    partial class FormSelEndPanelUC
    {
        /// <summary> 
        /// 必需的设计器变量。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelEndPanelUC));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnRestartQuiz = new System.Windows.Forms.Button();
            this.btnBeginFillForm = new System.Windows.Forms.Button();
            this.dgvFormListValid = new System.Windows.Forms.DataGridView();
            this.formCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.formTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.formValid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.formStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnFormFillin = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.cbConfirmFormSelection = new System.Windows.Forms.CheckBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::ValdaTor.Forms.waitFormLoadUserData), true, true, typeof(System.Windows.Forms.UserControl));
            this.panel12 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormListValid)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(39, 88);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(751, 38);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "根据您的基础信息及问卷的填写，帮您筛选掉了X张表。";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRestartQuiz
            // 
            this.btnRestartQuiz.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRestartQuiz.BackgroundImage")));
            this.btnRestartQuiz.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRestartQuiz.Font = new System.Drawing.Font("黑体", 10F);
            this.btnRestartQuiz.ForeColor = System.Drawing.Color.White;
            this.btnRestartQuiz.Location = new System.Drawing.Point(252, 20);
            this.btnRestartQuiz.Name = "btnRestartQuiz";
            this.btnRestartQuiz.Size = new System.Drawing.Size(120, 30);
            this.btnRestartQuiz.TabIndex = 6;
            this.btnRestartQuiz.Text = "重新优化选表";
            this.btnRestartQuiz.UseVisualStyleBackColor = true;
            this.btnRestartQuiz.Click += new System.EventHandler(this.btnRestartQuiz_Click);
            // 
            // btnBeginFillForm
            // 
            this.btnBeginFillForm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBeginFillForm.BackgroundImage")));
            this.btnBeginFillForm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBeginFillForm.Font = new System.Drawing.Font("黑体", 10F);
            this.btnBeginFillForm.ForeColor = System.Drawing.Color.White;
            this.btnBeginFillForm.Location = new System.Drawing.Point(423, 20);
            this.btnBeginFillForm.Name = "btnBeginFillForm";
            this.btnBeginFillForm.Size = new System.Drawing.Size(177, 30);
            this.btnBeginFillForm.TabIndex = 7;
            this.btnBeginFillForm.Text = "进入自动填表与风险预警";
            this.btnBeginFillForm.UseVisualStyleBackColor = true;
            this.btnBeginFillForm.Click += new System.EventHandler(this.btnBeginFillForm_Click);
            // 
            // dgvFormListValid
            // 
            this.dgvFormListValid.AllowUserToAddRows = false;
            this.dgvFormListValid.AllowUserToDeleteRows = false;
            this.dgvFormListValid.AllowUserToResizeColumns = false;
            this.dgvFormListValid.AllowUserToResizeRows = false;
            this.dgvFormListValid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvFormListValid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(58)))), ((int)(((byte)(57)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFormListValid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFormListValid.ColumnHeadersHeight = 35;
            this.dgvFormListValid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFormListValid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.formCode,
            this.formTitle,
            this.formValid,
            this.formStatus});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(58)))), ((int)(((byte)(57)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFormListValid.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFormListValid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvFormListValid.Location = new System.Drawing.Point(38, 132);
            this.dgvFormListValid.MultiSelect = false;
            this.dgvFormListValid.Name = "dgvFormListValid";
            this.dgvFormListValid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFormListValid.RowHeadersVisible = false;
            this.dgvFormListValid.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvFormListValid.RowTemplate.Height = 35;
            this.dgvFormListValid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvFormListValid.ShowCellErrors = false;
            this.dgvFormListValid.ShowCellToolTips = false;
            this.dgvFormListValid.ShowEditingIcon = false;
            this.dgvFormListValid.ShowRowErrors = false;
            this.dgvFormListValid.Size = new System.Drawing.Size(755, 174);
            this.dgvFormListValid.TabIndex = 8;
            this.dgvFormListValid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFormListValid_CellClick);
            this.dgvFormListValid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFormListValid_CellClick);
            this.dgvFormListValid.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvFormListValid_CurrentCellDirtyStateChanged);
            // 
            // formCode
            // 
            this.formCode.DataPropertyName = "formCode";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = null;
            this.formCode.DefaultCellStyle = dataGridViewCellStyle3;
            this.formCode.DividerWidth = 1;
            this.formCode.HeaderText = "表单编号";
            this.formCode.Name = "formCode";
            this.formCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.formCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.formCode.Width = 130;
            // 
            // formTitle
            // 
            this.formTitle.DataPropertyName = "formTitle";
            this.formTitle.DividerWidth = 1;
            this.formTitle.HeaderText = "表单名称";
            this.formTitle.Name = "formTitle";
            this.formTitle.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.formTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.formTitle.Width = 460;
            // 
            // formValid
            // 
            this.formValid.DataPropertyName = "formValid";
            this.formValid.DividerWidth = 1;
            this.formValid.FalseValue = "0";
            this.formValid.FlatStyle = System.Windows.Forms.FlatStyle.Flat; // Mono refuses Popup on a check box cell
            this.formValid.HeaderText = "助手选择结果";
            this.formValid.Name = "formValid";
            this.formValid.ReadOnly = true;
            this.formValid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.formValid.TrueValue = "1";
            this.formValid.Width = 90;
            // 
            // formStatus
            // 
            this.formStatus.DataPropertyName = "formStatus";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.formStatus.DefaultCellStyle = dataGridViewCellStyle4;
            this.formStatus.HeaderText = "填写说明";
            this.formStatus.Name = "formStatus";
            this.formStatus.ReadOnly = true;
            this.formStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.formStatus.Width = 80;
            // 
            // btnFormFillin
            // 
            this.btnFormFillin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFormFillin.BackgroundImage")));
            this.btnFormFillin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormFillin.Font = new System.Drawing.Font("黑体", 10F);
            this.btnFormFillin.ForeColor = System.Drawing.Color.White;
            this.btnFormFillin.Location = new System.Drawing.Point(38, 10);
            this.btnFormFillin.Name = "btnFormFillin";
            this.btnFormFillin.Size = new System.Drawing.Size(120, 30);
            this.btnFormFillin.TabIndex = 9;
            this.btnFormFillin.Text = "开始手动填写";
            this.btnFormFillin.UseVisualStyleBackColor = true;
            this.btnFormFillin.Visible = false;
            this.btnFormFillin.Click += new System.EventHandler(this.btnFormFillin_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // cbConfirmFormSelection
            // 
            this.cbConfirmFormSelection.AutoSize = true;
            this.cbConfirmFormSelection.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbConfirmFormSelection.Location = new System.Drawing.Point(656, 110);
            this.cbConfirmFormSelection.Name = "cbConfirmFormSelection";
            this.cbConfirmFormSelection.Size = new System.Drawing.Size(138, 16);
            this.cbConfirmFormSelection.TabIndex = 14;
            this.cbConfirmFormSelection.Text = "确认申报表选择无误!";
            this.cbConfirmFormSelection.UseVisualStyleBackColor = true;
            this.cbConfirmFormSelection.Visible = false;
            this.cbConfirmFormSelection.CheckedChanged += new System.EventHandler(this.cbConfirmFormSelection_CheckedChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnFormFillin);
            this.pnlButtons.Controls.Add(this.btnBeginFillForm);
            this.pnlButtons.Controls.Add(this.btnRestartQuiz);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 604);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(853, 74);
            this.pnlButtons.TabIndex = 10;
            // 
            // splashScreenManager
            // 
            this.splashScreenManager.ClosingDelay = 500;
            // 
            // panel12
            // 
            this.panel12.Location = new System.Drawing.Point(38, 61);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(752, 14);
            this.panel12.TabIndex = 106;
            this.panel12.Paint += new System.Windows.Forms.PaintEventHandler(this.panel12_Paint_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::ValdaTor.Properties.Resources.优化选表紫;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(38, 31);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 105;
            this.pictureBox1.TabStop = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(68, 31);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(154, 24);
            this.label24.TabIndex = 104;
            this.label24.Text = "智能优化选表";
            // 
            // FormSelEndPanelUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.CausesValidation = false;
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.cbConfirmFormSelection);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.dgvFormListValid);
            this.Controls.Add(this.lblTitle);
            this.Name = "FormSelEndPanelUC";
            this.Size = new System.Drawing.Size(853, 678);
            this.Load += new System.EventHandler(this.FormSelEndPanelUC_Load);
            this.VisibleChanged += new System.EventHandler(this.FormSelEndPanelUC_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormListValid)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnRestartQuiz;
        private System.Windows.Forms.Button btnBeginFillForm;
        private System.Windows.Forms.DataGridView dgvFormListValid;
        private System.Windows.Forms.Button btnFormFillin;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.CheckBox cbConfirmFormSelection;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;
        private System.Windows.Forms.DataGridViewTextBoxColumn formCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn formTitle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn formValid;
        private System.Windows.Forms.DataGridViewTextBoxColumn formStatus;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel pnlButtons;
    }
}

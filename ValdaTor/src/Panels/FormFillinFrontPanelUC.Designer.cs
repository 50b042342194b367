namespace ValdaTor.Panels
{
    partial class FormFillinFrontPanelUC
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvFormListByCatID = new System.Windows.Forms.DataGridView();
            this.formCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.formTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.formValid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fileStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblFormList = new System.Windows.Forms.Label();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.cbConfirmFormSelection = new System.Windows.Forms.CheckBox();
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(waitFormLoadUserData), true, true, typeof(System.Windows.Forms.UserControl));
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormListByCatID)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvFormListByCatID
            // 
            this.dgvFormListByCatID.AllowUserToAddRows = false;
            this.dgvFormListByCatID.AllowUserToDeleteRows = false;
            this.dgvFormListByCatID.AllowUserToResizeColumns = false;
            this.dgvFormListByCatID.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.dgvFormListByCatID.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFormListByCatID.BackgroundColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.dgvFormListByCatID.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dgvFormListByCatID.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFormListByCatID.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFormListByCatID.ColumnHeadersHeight = 35;
            this.dgvFormListByCatID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFormListByCatID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.formCode,
            this.formTitle,
            this.formValid,
            this.fileStatus});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFormListByCatID.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFormListByCatID.GridColor = ValdaTor.DALs.CColor.backgroudGrey;
            this.dgvFormListByCatID.Location = new System.Drawing.Point(2, 110);
            this.dgvFormListByCatID.MultiSelect = false;
            this.dgvFormListByCatID.Name = "dgvFormListByCatID";
            this.dgvFormListByCatID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFormListByCatID.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.dgvFormListByCatID.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvFormListByCatID.RowTemplate.Height = 35;
            this.dgvFormListByCatID.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvFormListByCatID.ShowCellErrors = false;
            this.dgvFormListByCatID.ShowCellToolTips = false;
            this.dgvFormListByCatID.ShowEditingIcon = false;
            this.dgvFormListByCatID.ShowRowErrors = false;
            this.dgvFormListByCatID.Size = new System.Drawing.Size(647, 165);
            this.dgvFormListByCatID.TabIndex = 9;
            this.dgvFormListByCatID.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFormListByCatID_CellClick);
            this.dgvFormListByCatID.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFormListByCatID_CellClick);
            this.dgvFormListByCatID.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFormListByCatID_CellMouseEnter);
            this.dgvFormListByCatID.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFormListByCatID_CellMouseLeave);
            this.dgvFormListByCatID.VisibleChanged += new System.EventHandler(this.dgvFormListByCatID_VisibleChanged);
            // 
            // formCode
            // 
            this.formCode.DataPropertyName = "formCode";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.formCode.DefaultCellStyle = dataGridViewCellStyle5;
            this.formCode.DividerWidth = 1;
            this.formCode.HeaderText = "表单编号";
            this.formCode.Name = "formCode";
            this.formCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.formCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.formCode.Width = 105;
            // 
            // formTitle
            // 
            this.formTitle.DataPropertyName = "formTitle";
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.formTitle.DefaultCellStyle = dataGridViewCellStyle6;
            this.formTitle.DividerWidth = 1;
            this.formTitle.HeaderText = "表单名称";
            this.formTitle.Name = "formTitle";
            this.formTitle.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.formTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.formTitle.Width = 350;
            // 
            // formValid
            // 
            this.formValid.DataPropertyName = "formValid";
            this.formValid.DividerWidth = 1;
            this.formValid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.formValid.HeaderText = "是否填写";
            this.formValid.Name = "formValid";
            this.formValid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.formValid.Width = 95;
            // 
            // fileStatus
            // 
            this.fileStatus.DataPropertyName = "fileStatus";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.fileStatus.DefaultCellStyle = dataGridViewCellStyle7;
            this.fileStatus.DividerWidth = 1;
            this.fileStatus.HeaderText = "填写状态";
            this.fileStatus.Name = "fileStatus";
            this.fileStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.fileStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.fileStatus.Width = 95;
            // 
            // lblFormList
            // 
            this.lblFormList.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblFormList.Location = new System.Drawing.Point(3, 54);
            this.lblFormList.Name = "lblFormList";
            this.lblFormList.Size = new System.Drawing.Size(568, 59);
            this.lblFormList.TabIndex = 0;
            this.lblFormList.Text = "需要填列所得税申报表：";
            this.lblFormList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.AlwaysScrollActiveControlIntoView = false;
            this.xtraScrollableControl1.Appearance.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.Controls.Add(this.cbConfirmFormSelection);
            this.xtraScrollableControl1.Controls.Add(this.dgvFormListByCatID);
            this.xtraScrollableControl1.Controls.Add(this.lblFormList);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(675, 400);
            this.xtraScrollableControl1.TabIndex = 1;
            // 
            // cbConfirmFormSelection
            // 
            this.cbConfirmFormSelection.AutoSize = true;
            this.cbConfirmFormSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbConfirmFormSelection.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbConfirmFormSelection.Location = new System.Drawing.Point(487, 79);
            this.cbConfirmFormSelection.Name = "cbConfirmFormSelection";
            this.cbConfirmFormSelection.Size = new System.Drawing.Size(159, 16);
            this.cbConfirmFormSelection.TabIndex = 13;
            this.cbConfirmFormSelection.Text = "确认本类申报表选择无误!";
            this.cbConfirmFormSelection.UseVisualStyleBackColor = true;
            this.cbConfirmFormSelection.Visible = false;
            this.cbConfirmFormSelection.CheckedChanged += new System.EventHandler(this.cbConfirmFormSelection_CheckedChanged);
            // 
            // splashScreenManager
            // 
            this.splashScreenManager.ClosingDelay = 500;
            // 
            // FormFillinFrontPanelUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "FormFillinFrontPanelUC";
            this.Size = new System.Drawing.Size(675, 400);
            this.Load += new System.EventHandler(this.FormFillinFrontPanelUC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormListByCatID)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblFormList;
        private System.Windows.Forms.DataGridView dgvFormListByCatID;
        private System.Windows.Forms.DataGridViewTextBoxColumn formCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn formTitle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn formValid;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileStatus;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private System.Windows.Forms.CheckBox cbConfirmFormSelection;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;
    }
}

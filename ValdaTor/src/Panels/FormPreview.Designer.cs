namespace ValdaTor.Panels
{
    partial class FormPreview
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPreview));
            this.xscPanel = new DevExpress.XtraEditors.XtraScrollableControl();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlDataGridView = new DevExpress.XtraEditors.XtraScrollableControl();
            this.dgvFormFillin = new System.Windows.Forms.DataGridView();
            this.pnlGridViewBanner = new System.Windows.Forms.Panel();
            this.pnlBottomBanner = new System.Windows.Forms.Panel();
            this.pnlTopBanner = new System.Windows.Forms.Panel();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.xscPanel.SuspendLayout();
            this.pnlDataGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormFillin)).BeginInit();
            this.SuspendLayout();
            // 
            // xscPanel
            // 
            this.xscPanel.AlwaysScrollActiveControlIntoView = false;
            this.xscPanel.Appearance.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.xscPanel.Appearance.Options.UseBackColor = true;
            this.xscPanel.Controls.Add(this.btnOK);
            this.xscPanel.Controls.Add(this.pnlDataGridView);
            this.xscPanel.Controls.Add(this.pnlBottomBanner);
            this.xscPanel.Controls.Add(this.pnlTopBanner);
            this.xscPanel.Controls.Add(this.lblFormTitle);
            this.xscPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xscPanel.Location = new System.Drawing.Point(0, 0);
            this.xscPanel.Name = "xscPanel";
            this.xscPanel.Size = new System.Drawing.Size(940, 590);
            this.xscPanel.TabIndex = 0;
            this.xscPanel.SizeChanged += new System.EventHandler(this.xscPanel_SizeChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackgroundImage = global::ValdaTor.Properties.Resources.btnBackgroud;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Font = new System.Drawing.Font("黑体", 10F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(840, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlDataGridView
            // 
            this.pnlDataGridView.AlwaysScrollActiveControlIntoView = false;
            this.pnlDataGridView.Appearance.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.pnlDataGridView.Appearance.Options.UseBackColor = true;
            this.pnlDataGridView.Controls.Add(this.dgvFormFillin);
            this.pnlDataGridView.Controls.Add(this.pnlGridViewBanner);
            this.pnlDataGridView.Location = new System.Drawing.Point(19, 178);
            this.pnlDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDataGridView.Name = "pnlDataGridView";
            this.pnlDataGridView.Size = new System.Drawing.Size(895, 164);
            this.pnlDataGridView.TabIndex = 10;
            this.pnlDataGridView.SizeChanged += new System.EventHandler(this.pnlDataGridView_SizeChanged);
            // 
            // dgvFormFillin
            // 
            this.dgvFormFillin.AllowUserToAddRows = false;
            this.dgvFormFillin.AllowUserToDeleteRows = false;
            this.dgvFormFillin.AllowUserToResizeColumns = false;
            this.dgvFormFillin.AllowUserToResizeRows = false;
            this.dgvFormFillin.BackgroundColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.dgvFormFillin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFormFillin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFormFillin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFormFillin.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvFormFillin.Enabled = false;
            this.dgvFormFillin.Location = new System.Drawing.Point(0, 77);
            this.dgvFormFillin.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFormFillin.MultiSelect = false;
            this.dgvFormFillin.Name = "dgvFormFillin";
            this.dgvFormFillin.RowHeadersWidth = 25;
            this.dgvFormFillin.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvFormFillin.RowTemplate.DefaultCellStyle.NullValue = null;
            this.dgvFormFillin.RowTemplate.Height = 30;
            this.dgvFormFillin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvFormFillin.Size = new System.Drawing.Size(480, 34);
            this.dgvFormFillin.TabIndex = 1;
            this.dgvFormFillin.TabStop = false;
            // 
            // pnlGridViewBanner
            // 
            this.pnlGridViewBanner.Location = new System.Drawing.Point(0, 25);
            this.pnlGridViewBanner.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGridViewBanner.Name = "pnlGridViewBanner";
            this.pnlGridViewBanner.Size = new System.Drawing.Size(200, 25);
            this.pnlGridViewBanner.TabIndex = 2;
            // 
            // pnlBottomBanner
            // 
            this.pnlBottomBanner.Location = new System.Drawing.Point(50, 372);
            this.pnlBottomBanner.Name = "pnlBottomBanner";
            this.pnlBottomBanner.Size = new System.Drawing.Size(678, 68);
            this.pnlBottomBanner.TabIndex = 8;
            // 
            // pnlTopBanner
            // 
            this.pnlTopBanner.Location = new System.Drawing.Point(49, 58);
            this.pnlTopBanner.Name = "pnlTopBanner";
            this.pnlTopBanner.Size = new System.Drawing.Size(678, 68);
            this.pnlTopBanner.TabIndex = 9;
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFormTitle.Location = new System.Drawing.Point(49, 0);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(678, 55);
            this.lblFormTitle.TabIndex = 7;
            this.lblFormTitle.Text = "您需填写以下表格";
            this.lblFormTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.ClientSize = new System.Drawing.Size(940, 590);
            this.Controls.Add(this.xscPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPreview";
            this.Text = "申报表预览";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPreview_FormClosing);
            this.Shown += new System.EventHandler(this.FormPreview_Shown);
            this.xscPanel.ResumeLayout(false);
            this.pnlDataGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormFillin)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl xscPanel;
        private DevExpress.XtraEditors.XtraScrollableControl pnlDataGridView;
        private System.Windows.Forms.DataGridView dgvFormFillin;
        private System.Windows.Forms.Panel pnlGridViewBanner;
        private System.Windows.Forms.Panel pnlBottomBanner;
        private System.Windows.Forms.Panel pnlTopBanner;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.Button btnOK;
    }
}

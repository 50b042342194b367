namespace ValdaTor.Forms
{
    partial class Form_Memo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Memo));
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.dgvSupForm = new System.Windows.Forms.DataGridView();
            this.btnAddMemo = new System.Windows.Forms.Button();
            this.btnRemoveMemo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupForm)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFormTitle.Font = new System.Drawing.Font("黑体", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFormTitle.Location = new System.Drawing.Point(0, 0);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(784, 60);
            this.lblFormTitle.TabIndex = 36;
            this.lblFormTitle.Text = "帮您填---职工教育经费";
            this.lblFormTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvSupForm
            // 
            this.dgvSupForm.AllowUserToAddRows = false;
            this.dgvSupForm.AllowUserToDeleteRows = false;
            this.dgvSupForm.AllowUserToResizeColumns = false;
            this.dgvSupForm.AllowUserToResizeRows = false;
            this.dgvSupForm.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSupForm.BackgroundColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.dgvSupForm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvSupForm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSupForm.ColumnHeadersHeight = 30;
            this.dgvSupForm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSupForm.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSupForm.Location = new System.Drawing.Point(15, 60);
            this.dgvSupForm.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSupForm.MultiSelect = false;
            this.dgvSupForm.Name = "dgvSupForm";
            this.dgvSupForm.RowHeadersWidth = 25;
            this.dgvSupForm.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSupForm.RowTemplate.DefaultCellStyle.NullValue = null;
            this.dgvSupForm.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.dgvSupForm.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSupForm.RowTemplate.Height = 30;
            this.dgvSupForm.Size = new System.Drawing.Size(753, 231);
            this.dgvSupForm.TabIndex = 38;
            this.dgvSupForm.TabStop = false;
            this.dgvSupForm.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValidated);
            this.dgvSupForm.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dgvSupForm.VisibleChanged += new System.EventHandler(this.dgvSupForm_VisibleChanged);
            // 
            // btnAddMemo
            // 
            this.btnAddMemo.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.btnAddMemo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddMemo.BackgroundImage")));
            this.btnAddMemo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddMemo.Font = new System.Drawing.Font("黑体", 9F);
            this.btnAddMemo.ForeColor = System.Drawing.Color.White;
            this.btnAddMemo.Location = new System.Drawing.Point(562, 11);
            this.btnAddMemo.Name = "btnAddMemo";
            this.btnAddMemo.Size = new System.Drawing.Size(100, 30);
            this.btnAddMemo.TabIndex = 39;
            this.btnAddMemo.Text = "增加备忘条目";
            this.btnAddMemo.UseVisualStyleBackColor = false;
            this.btnAddMemo.Click += new System.EventHandler(this.btnAddMemo_Click);
            // 
            // btnRemoveMemo
            // 
            this.btnRemoveMemo.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.btnRemoveMemo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemoveMemo.BackgroundImage")));
            this.btnRemoveMemo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRemoveMemo.Font = new System.Drawing.Font("黑体", 9F);
            this.btnRemoveMemo.ForeColor = System.Drawing.Color.White;
            this.btnRemoveMemo.Location = new System.Drawing.Point(668, 11);
            this.btnRemoveMemo.Name = "btnRemoveMemo";
            this.btnRemoveMemo.Size = new System.Drawing.Size(100, 30);
            this.btnRemoveMemo.TabIndex = 40;
            this.btnRemoveMemo.Text = "移除备忘条目";
            this.btnRemoveMemo.UseVisualStyleBackColor = false;
            this.btnRemoveMemo.Click += new System.EventHandler(this.btnRemoveMemo_Click);
            // 
            // Form_Memo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.ClientSize = new System.Drawing.Size(784, 332);
            this.Controls.Add(this.btnAddMemo);
            this.Controls.Add(this.btnRemoveMemo);
            this.Controls.Add(this.dgvSupForm);
            this.Controls.Add(this.lblFormTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Memo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_Sup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Memo_FormClosing);
            this.Load += new System.EventHandler(this.Form_Memo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupForm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.DataGridView dgvSupForm;
        private System.Windows.Forms.Button btnAddMemo;
        private System.Windows.Forms.Button btnRemoveMemo;
    }
}

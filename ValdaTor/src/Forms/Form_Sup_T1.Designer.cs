namespace ValdaTor.Forms
{
    partial class Form_Sup_T1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Sup_T1));
            this.dgvSalary = new System.Windows.Forms.DataGridView();
            this.dgvBookSum = new System.Windows.Forms.DataGridView();
            this.dgvTaxAdjust = new System.Windows.Forms.DataGridView();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxAdjust)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSalary
            // 
            this.dgvSalary.AllowUserToAddRows = false;
            this.dgvSalary.AllowUserToDeleteRows = false;
            this.dgvSalary.AllowUserToResizeColumns = false;
            this.dgvSalary.AllowUserToResizeRows = false;
            this.dgvSalary.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSalary.BackgroundColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.dgvSalary.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSalary.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSalary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSalary.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSalary.Location = new System.Drawing.Point(19, 344);
            this.dgvSalary.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSalary.MultiSelect = false;
            this.dgvSalary.Name = "dgvSalary";
            this.dgvSalary.RowHeadersWidth = 25;
            this.dgvSalary.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSalary.RowTemplate.DefaultCellStyle.NullValue = null;
            this.dgvSalary.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.dgvSalary.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSalary.RowTemplate.Height = 30;
            this.dgvSalary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvSalary.Size = new System.Drawing.Size(600, 142);
            this.dgvSalary.TabIndex = 33;
            this.dgvSalary.TabStop = false;
            this.dgvSalary.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValidated);
            this.dgvSalary.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            // 
            // dgvBookSum
            // 
            this.dgvBookSum.AllowUserToAddRows = false;
            this.dgvBookSum.AllowUserToDeleteRows = false;
            this.dgvBookSum.AllowUserToResizeColumns = false;
            this.dgvBookSum.AllowUserToResizeRows = false;
            this.dgvBookSum.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvBookSum.BackgroundColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.dgvBookSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBookSum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBookSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBookSum.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvBookSum.Location = new System.Drawing.Point(17, 76);
            this.dgvBookSum.Margin = new System.Windows.Forms.Padding(0);
            this.dgvBookSum.MultiSelect = false;
            this.dgvBookSum.Name = "dgvBookSum";
            this.dgvBookSum.RowHeadersWidth = 25;
            this.dgvBookSum.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvBookSum.RowTemplate.DefaultCellStyle.NullValue = null;
            this.dgvBookSum.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.dgvBookSum.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBookSum.RowTemplate.Height = 30;
            this.dgvBookSum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvBookSum.Size = new System.Drawing.Size(600, 231);
            this.dgvBookSum.TabIndex = 34;
            this.dgvBookSum.TabStop = false;
            this.dgvBookSum.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValidated);
            this.dgvBookSum.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dgvBookSum.VisibleChanged += new System.EventHandler(this.dgvBookSum_VisibleChanged);
            // 
            // dgvTaxAdjust
            // 
            this.dgvTaxAdjust.AllowUserToAddRows = false;
            this.dgvTaxAdjust.AllowUserToDeleteRows = false;
            this.dgvTaxAdjust.AllowUserToResizeColumns = false;
            this.dgvTaxAdjust.AllowUserToResizeRows = false;
            this.dgvTaxAdjust.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTaxAdjust.BackgroundColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.dgvTaxAdjust.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTaxAdjust.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTaxAdjust.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTaxAdjust.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTaxAdjust.Location = new System.Drawing.Point(17, 522);
            this.dgvTaxAdjust.Margin = new System.Windows.Forms.Padding(0);
            this.dgvTaxAdjust.MultiSelect = false;
            this.dgvTaxAdjust.Name = "dgvTaxAdjust";
            this.dgvTaxAdjust.RowHeadersWidth = 25;
            this.dgvTaxAdjust.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvTaxAdjust.RowTemplate.DefaultCellStyle.NullValue = null;
            this.dgvTaxAdjust.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.dgvTaxAdjust.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTaxAdjust.RowTemplate.Height = 30;
            this.dgvTaxAdjust.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvTaxAdjust.Size = new System.Drawing.Size(600, 90);
            this.dgvTaxAdjust.TabIndex = 35;
            this.dgvTaxAdjust.TabStop = false;
            this.dgvTaxAdjust.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValidated);
            this.dgvTaxAdjust.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFormTitle.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold);
            this.lblFormTitle.Location = new System.Drawing.Point(0, 0);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(634, 46);
            this.lblFormTitle.TabIndex = 36;
            this.lblFormTitle.Text = "帮您填---职工教育经费";
            this.lblFormTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormTitle.Click += new System.EventHandler(this.lblFormTitle_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(17, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(600, 30);
            this.label1.TabIndex = 37;
            this.label1.Text = "一、账载金额检查";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(17, 310);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(600, 30);
            this.label2.TabIndex = 38;
            this.label2.Text = "二、实际发放工资检查";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(17, 488);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(600, 30);
            this.label3.TabIndex = 39;
            this.label3.Text = "三、纳税调整情况";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form_Sup_T1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.ClientSize = new System.Drawing.Size(634, 643);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFormTitle);
            this.Controls.Add(this.dgvTaxAdjust);
            this.Controls.Add(this.dgvBookSum);
            this.Controls.Add(this.dgvSalary);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Sup_T1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "辅助表格";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Sup_T1_FormClosing);
            this.Load += new System.EventHandler(this.Form_Sup_T1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxAdjust)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvSalary;
        private System.Windows.Forms.DataGridView dgvBookSum;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dgvTaxAdjust;
    }
}

/*
 * Shows one form from category 9 of the shared data model as an editable grid, keeps a totals row
 * up to date while the user types, and copies the grid back into the model when the dialog closes.
 * The caller must call setDataModel and then loadFormItemsDTbyFormIdx, which sets formID and
 * formIdx; every later handler reads both. On Load the entry values are written into the bound
 * cells. VisibleChanged then fills the description cells, sizes the grid and form, and locks the
 * total cells. The validating and validated handlers check each edit, flag changed entries and
 * recompute the totals. FormClosing asks whether to use the data, records the answer in
 * DialogResult, and writes the cells back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SQLite;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using ValdaTor.DALs;

namespace ValdaTor.Forms
{ 
    /// <summary>
    /// 数据项的值通过辅助表格填写
    /// </summary>
    public partial class Form_Sup_T2 : Form
    {
        /// <summary>
        /// Shared model set by setDataModel; every method reads etiFormCat[9] from it, so it must
        /// be set before loadFormItemsDTbyFormIdx.
        /// </summary>
        private etiDataModel formDM;
        private DataTable formMemoDT = new DataTable();     // 备忘录DT
        /// <summary>
        /// formID is the form's own id, used to choose per-form behaviour. formIdx is its position
        /// in the etiForms list of category 9.
        /// </summary>
        private int formID = 0;
        private int formIdx = 0;

        public Form_Sup_T2()
        {
            InitializeComponent();
        }

        public void setDataModel(etiDataModel tmpDM)
        {
            this.formDM = tmpDM;
        }

        public void loadFormItemsDTbyFormIdx(int _frmID)
        {
            DataTable rowDT = new DataTable();

            formID = _frmID;
            // Looks up the list position whose formID matches the requested id. All later indexing
            // into etiForms uses this position rather than the id.
            formIdx = formDM.etiFormCat[9].etiForms.FindIndex(x => x.formID == formID);

            lblFormTitle.Text = formDM.etiFormCat[9].etiForms[formIdx].formTitle;

            try
            {
                // Mono binds a grid again when its handle is created (here at ShowDialog), which drops
                // the captions, widths and read-only columns set below: the handle comes first.
                IntPtr handle = dgvSupForm.Handle;
                // Binds the form's own DataTable, so cell edits go straight into
                // userDataEntryGridViewDT.
                dgvSupForm.DataSource = formDM.etiFormCat[9].etiForms[formIdx].userDataEntryGridViewDT;

                // Form 49 has its column 3 read-only. Every other form has column 4 read-only.
                // Which columns are editable is matched by the column checks in the validating and
                // validated handlers.
                if(formID == 49)      // 汇算补缴
                {
                    label1.Text = "与取得收入无关的支出明细";
                    this.dgvSupForm.Columns[3].ReadOnly = true;
                }
                else    // 汇算退税
                {
                    label1.Text = "";
                    this.dgvSupForm.Columns[4].ReadOnly = true;
                }

                // Columns 0 and 1 are fixed for every form. Column 1 holds the row descriptions
                // filled in by dgvSupForm_VisibleChanged.
                this.dgvSupForm.Columns[ 0].ReadOnly = true;
                this.dgvSupForm.Columns[ 1].ReadOnly = true;

                this.dgvSupForm.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.dgvSupForm.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Sets right alignment as the grid-wide default for numbers. Columns 0 and 1 keep
                // their own alignments set just above, because a column style overrides the grid
                // default.
                this.dgvSupForm.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.dgvSupForm.ColumnHeadersVisible = true;
                for (int xx = 0; xx < this.dgvSupForm.Columns.Count; xx++)
                {
                    // The width table is indexed by formID-1 and by column position plus one, so
                    // slot 0 of each row is not used for grid columns. For example, with formID
                    // 49, grid column 0 takes dgvColumnWidth[48][1].
                    this.dgvSupForm.Columns[xx].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[9].etiForms[formIdx].formID-1][xx+1];
                }

                for (int xx = 0; xx < this.dgvSupForm.Columns.Count; xx++)
                {
                    // Headers come from the DataTable column captions rather than the column names
                    // the grid would show by default.
                    dgvSupForm.Columns[xx].HeaderText = formDM.etiFormCat[9].etiForms[formIdx].userDataEntryGridViewDT.Columns[xx].Caption;

                    dgvSupForm.Columns[xx].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // Mono starts editing the first cell when the table is bound, before it is read-only.
                dgvSupForm.EndEdit();
            }
            catch(Exception ex)
            {
                // In debug builds the exception propagates. Otherwise it is only logged, and the
                // grid is left as far as setup got.
                if (globalFlag.debugFlag) throw;
                Console.WriteLine("Form_Sup_T2:loadFormItemsDTbyFormIdx:" + ex.ToString());
            }
        }

        /// <summary>
        /// Copies each data entry back from its cell, using 1-based gridViewRow and gridViewCol.
        /// Real entries go through Convert.ToDecimal, which accepts the N2 text the grid holds. The
        /// try wraps the whole loop, so a failing cell leaves that entry and all later entries
        /// unchanged.
        /// </summary>
        public void dataEntryUpdate(int formIdx)
        {
            int cnt = 0;
            try
            {
                foreach (etiForm.itemDataEntry curItem in formDM.etiFormCat[9].etiForms[formIdx].dataEntryList)
                {
                    switch (curItem.dataType)
                    {
                        case etiForm.itemDataTypeEnum.valueReal:

                            curItem.valueReal = Convert.ToDecimal(dgvSupForm.Rows[curItem.gridViewRow-1].Cells[curItem.gridViewCol-1].Value);
                            break;

                        case etiForm.itemDataTypeEnum.valueStr:

                            curItem.valueStr  = Convert.ToString(dgvSupForm.Rows[curItem.gridViewRow - 1].Cells[curItem.gridViewCol - 1].Value);
                            break;
                    }

                    cnt++;
                }
            }
            catch (Exception ex)
            {
                if (globalFlag.debugFlag) throw;
                Console.WriteLine("Form_Sup_T2:dataEntryUpdate:" + ex.ToString());
            }            
        }

        /// <summary>
        /// Writes each data entry into its cell, turning 1-based coordinates into grid indexes.
        /// Real values are shown with two decimals, e.g. 1234.5 becomes "1,234.50" under a culture
        /// that uses comma grouping.
        /// </summary>
        public void loadGridViewDataByFrmIndex(int formIdx)
        {
            int cnt = 0;
            foreach (etiForm.itemDataEntry curItem in formDM.etiFormCat[9].etiForms[formIdx].dataEntryList)
            {
                switch (curItem.dataType)
                {
                    case etiForm.itemDataTypeEnum.valueReal:
                        dgvSupForm.Rows[curItem.gridViewRow - 1].Cells[curItem.gridViewCol - 1].Value = curItem.valueReal.ToString("N2");
                        break;

                    case etiForm.itemDataTypeEnum.valueStr:
                        dgvSupForm.Rows[curItem.gridViewRow - 1].Cells[curItem.gridViewCol - 1].Value = curItem.valueStr;

                        break;
                }
                cnt++;
            }

            try
            {
            }
            catch (Exception ex)
            {
                if (globalFlag.debugFlag) throw;
                Console.WriteLine("Form_Sup_T2:loadGridViewDataByFrmIndex:" + ex.ToString());
            }
        }

        /// <summary>
        /// Checks edits only in column 2, or in column 3 when formID is 50. Unchanged or empty text
        /// passes without a check. A cell with no matching data entry is accepted without a numeric
        /// check.
        /// </summary>
        private void dataGridView_CellValidating(Object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            decimal temp = 0;

            if ((e.ColumnIndex == 2 || (e.ColumnIndex == 3 && formID == 50)) && dgv.Rows.Count > 0 )
            {
                if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == e.FormattedValue.ToString()) return;
                if (e.FormattedValue == DBNull.Value || e.FormattedValue.ToString() == "") return;

                //用于比较的3要素：dataEntry.gridViewRow   dataEntry.gridViewCol    dataEntry.updated
                int idx = formDM.etiFormCat[9].etiForms[formIdx].dataEntryList.FindIndex(x => x.gridViewRow == e.RowIndex + 1 && x.gridViewCol == e.ColumnIndex + 1);
                if (idx >= 0)
                {
                    // A non-number cancels validation, which keeps focus in the cell. It shows the
                    // error and restores the previous value through CancelEdit.
                    if (!decimal.TryParse(e.FormattedValue.ToString(), out temp))
                    {
                        e.Cancel = true;
                        dgv.Rows[e.RowIndex].ErrorText = "请重新输入!";
                        DevExpress.XtraEditors.XtraMessageBox.Show("请输入数字!", "输入格式有误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgv.CancelEdit();   // 重新编辑  

                        return;
                    }

                    // Only a value that differs from the stored valueReal marks the entry as
                    // updated and turns bold. Re-entering the stored number leaves it unflagged.
                    if (temp != formDM.etiFormCat[9].etiForms[formIdx].dataEntryList[idx].valueReal)
                    {
                        formDM.etiFormCat[9].etiForms[formIdx].dataEntryList[idx].updated = true;

                        dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font("SimSun", 9F, FontStyle.Bold);
                        dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = temp.ToString("N2");
                    }
                }
            }
        }

        /// <summary>
        /// After a checked column validates, an empty cell becomes "0.00" and a number is
        /// reformatted to N2. The totals are then rebuilt from the new text.
        /// </summary>
        private void dataGridView_CellValidated(Object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            decimal temp = 0;

            if ((e.ColumnIndex == 2 || (e.ColumnIndex==3 && formID==50)) && dgv.Rows.Count > 0)
            {
                if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "")
                {
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0.00";
                }
                else
                {
                    if (decimal.TryParse(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out temp))
                    {
                        dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = temp.ToString("N2");
                    }
                }

                dataEntryCalculation();
            }
        }

        // 汇总行计算
        private void dataEntryCalculation()
        {
            if (dgvSupForm.Rows.Count == 0) return;

            decimal temp1 = 0;
            decimal temp2 = 0;
            for (int xx = 0; xx < dgvSupForm.Rows.Count -1; xx++)
            {
                temp1 += Convert.ToDecimal(dgvSupForm.Rows[xx].Cells[2].Value);
            }

            dgvSupForm.Rows[dgvSupForm.Rows.Count -1].Cells[2].Value = temp1;       //列汇总    
            dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells[2].Style.Font = new Font("SimSun", 9F, FontStyle.Bold);

            if (formID == 50)       // 退税时，第4列也汇总
            {
                for (int xx = 0; xx < dgvSupForm.Rows.Count - 1; xx++)
                {
                    temp2 += Convert.ToDecimal(dgvSupForm.Rows[xx].Cells[3].Value);
                }

                dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells[3].Value = temp2;       //列汇总    
                dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells[3].Style.Font = new Font("SimSun", 9F, FontStyle.Bold);
            }

        }

        /// <summary>
        /// Runs once the grid is shown, so rows exist. It writes description text from
        /// descEntryList into the grid. It then sets the grid height to the header height plus the
        /// sum of row heights plus 4, so no scrollbar is needed.
        /// </summary>
        private void dgvSupForm_VisibleChanged(object sender, EventArgs e)
        {

            if (dgvSupForm.Rows.Count > 0)
            {
                foreach (etiForm.itemDataEntry curItem in formDM.etiFormCat[9].etiForms[formIdx].descEntryList)
                {
                    // gridViewCol is 1-based for every form, form 49 included.
                    if(formID == 49)     // 汇算补缴
                        dgvSupForm.Rows[curItem.gridViewRow - 1].Cells[curItem.gridViewCol-1].Value = curItem.valueStr;
                    else 
                        dgvSupForm.Rows[curItem.gridViewRow - 1].Cells[curItem.gridViewCol-1].Value = curItem.valueStr;

                }

                int rowHeight = 0;
                for (int xx = 0; xx < this.dgvSupForm.Rows.Count; xx++)
                {
                    rowHeight += this.dgvSupForm.Rows[xx].Height;
                }

                this.dgvSupForm.Height = this.dgvSupForm.ColumnHeadersHeight + rowHeight + 4;

                // Shades and locks the cells the user must not type into: row 4 column 2 for form
                // 49, and row 8 columns 2 and 3 otherwise.
                if(formID==49)  // 汇算补缴
                {
                    this.dgvSupForm.Rows[4].Cells[2].Style.BackColor = Color.FromArgb(228, 228, 255);
                    this.dgvSupForm.Rows[4].Cells[2].ReadOnly = true;
                }
                else     // 汇算退税
                {
                    this.dgvSupForm.Rows[8].Cells[2].Style.BackColor = Color.FromArgb(228, 228, 255);
                    this.dgvSupForm.Rows[8].Cells[2].ReadOnly = true;

                    this.dgvSupForm.Rows[8].Cells[3].Style.BackColor = Color.FromArgb(228, 228, 255);
                    this.dgvSupForm.Rows[8].Cells[3].ReadOnly = true;
                }
            }

            // Grows or shrinks the form so it ends 60 pixels below the grid.
            this.Height = dgvSupForm.Location.Y + dgvSupForm.Height + 60;
        }

        private void Form_Sup_T2_Load(object sender, EventArgs e)
        {
            // formIdx must already have been set by loadFormItemsDTbyFormIdx, since Load only
            // copies stored values into the rows.
            loadGridViewDataByFrmIndex(formIdx);
        }

        /// <summary>
        /// The answer only sets DialogResult for the caller. The grid is copied into the entries
        /// and the model is updated whichever button is chosen.
        /// </summary>
        private void Form_Sup_T2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(XtraMessageBox.Show("是否使用辅助表数据更新数据项?", "数据项更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }

            // This reads the grid while it is still bound, so it must stay before DataSource is
            // cleared; EndEdit first commits a cell still being edited.
            this.dgvSupForm.EndEdit();
            dataEntryUpdate(formIdx);
            // Hands category 9 and this form's position to the model so it can refresh its own
            // copy of the user entries.
            formDM.updateUserDataEntryByFormIndex(9, formIdx);
            this.dgvSupForm.DataSource = null;
        }
    }
}

/*
 * Shows one helper dialog for category-9 forms 44 to 48 as three grids cut from one model table,
 * recomputes the derived cells after each edit, and writes the figures back on close. The caller
 * must call setDataModel and then loadFormItemsDTbyFormIdx before showing the dialog. Load then
 * fills cell values from the form's dataEntryList, and dgvBookSum's VisibleChanged handler places
 * description text, locks computed cells and sizes the two lower grids. Model rows 1-7 belong to
 * dgvBookSum, 10-12 to dgvSalary and 15 onward to dgvTaxAdjust, and the grid-to-model conversions
 * use the offsets 0, 9 and 14. Columns 0, 1 and 3 are locked; CellValidating checks edits in
 * column 2 and flags changed entries, and CellValidated reformats the value and calls
 * dataEntryCalculation.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValdaTor.DALs;

namespace ValdaTor.Forms
{
    public partial class Form_Sup_T1 : Form
    {
        /// <summary>
        /// Shared model set by setDataModel; every method reads category 9 of it, while
        /// dataEntryCalculation also reads category 4 and loadGridViewDataByFrmIndex reads category
        /// 2.
        /// </summary>
        private etiDataModel formDM;        //数据模型
        /// <summary>
        /// Form ID passed to loadFormItemsDTbyFormIdx; it selects the row layout, the width table
        /// entry and which branch dataEntryCalculation and dgvBookSum_VisibleChanged take (48
        /// against 44 to 47).
        /// </summary>
        private int formID = 0;          //窗体ID
        /// <summary>
        /// Position of that form in category 9's etiForms list, found by ID; the load, validation
        /// and visibility handlers index the model with it, so it must be set before the dialog is
        /// shown.
        /// </summary>
        private int formIdx = 0;          //窗体索引

        public Form_Sup_T1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 绑定数据模型
        /// </summary>
        /// <param name="tmpDM"></param>
        public void setDataModel(etiDataModel tmpDM)
        {
            // Only stores the reference; no grid is bound until loadFormItemsDTbyFormIdx runs, and
            // that method needs this set first.
            formDM = tmpDM;
        }

        /// <summary>
        /// 根据表格ID加载其表格项内容并填充显示
        /// </summary>
        /// <param name="_frmID">表格ID</param>
        public void loadFormItemsDTbyFormIdx(int _frmID)
        {
            // Holders for references to the model table's rows: seven for dgvBookSum, three for
            // dgvSalary, and two (or one for form 48) for dgvTaxAdjust.
            var tAdjustRows_3 = new DataRow[7];
            var bSumRows_3 = new DataRow[3];
            var salaryRows_3 = new DataRow[2];
            var salaryRows_4 = new DataRow[1];
            // Mono binds a grid again when its handle is created (at ShowDialog), which drops the
            // captions and settings made here: the handles come first.
            IntPtr handle = dgvBookSum.Handle; handle = dgvSalary.Handle; handle = dgvTaxAdjust.Handle;

            formID = _frmID;
            // FindIndex gives -1 for an unknown ID, and the next line then throws outside the try
            // block, so the ID must exist in category 9.
            formIdx = formDM.etiFormCat[9].etiForms.FindIndex(x => x.formID == formID);
            lblFormTitle.Text = formDM.etiFormCat[9].etiForms[formIdx].formTitle;
            // Removes every occurrence of the title's first four characters and wraps what is left
            // in the fixed literals; e.g. title ABCDxyz gives 实际发生xyz检查. A title shorter than four
            // characters makes Substring throw.
            label2.Text = "实际发生" + lblFormTitle.Text.Replace(lblFormTitle.Text.Substring(0, 4).ToString(), "") + "检查";

            switch (formID)
            {
                case 44:
                case 45:
                case 46:
                case 47:
                    // Model rows 0 to 6 feed dgvBookSum unchanged.
                    for (int i = 0; i < 7; i++) { tAdjustRows_3[i] = formDM.etiFormCat[9].etiForms[formIdx].userDataEntryGridViewDT.Rows[i]; }
                    // Rows 9 to 11 feed dgvSalary, with column 0 renumbered 8, 9, 10 (i - 1). The
                    // array holds the model's own DataRow objects, so this write changes
                    // userDataEntryGridViewDT itself before any copy is made.
                    for (int i = 9; i < 12; i++) { bSumRows_3[i - 9] = formDM.etiFormCat[9].etiForms[formIdx].userDataEntryGridViewDT.Rows[i]; bSumRows_3[i - 9][0] = (i - 1); }
                    // Rows 14 and 15 feed dgvTaxAdjust, renumbered 11 and 12 the same way.
                    for (int i = 14; i < 16; i++) { salaryRows_3[i - 14] = formDM.etiFormCat[9].etiForms[formIdx].userDataEntryGridViewDT.Rows[i]; salaryRows_3[i - 14][0] = (i - 3); }
                    break;
                case 48:
                    for (int i = 0; i < 7; i++) { tAdjustRows_3[i] = formDM.etiFormCat[9].etiForms[formIdx].userDataEntryGridViewDT.Rows[i]; }
                    for (int i = 9; i < 12; i++) { bSumRows_3[i - 9] = formDM.etiFormCat[9].etiForms[formIdx].userDataEntryGridViewDT.Rows[i]; bSumRows_3[i - 9][0] = (i - 1); }
                    // Form 48 has a single tax-adjust row, model row 14, numbered 11.
                    salaryRows_4[0] = formDM.etiFormCat[9].etiForms[formIdx].userDataEntryGridViewDT.Rows[14]; salaryRows_4[0][0] = 11;
                    break;
            }

            try
            {
                // CopyToDataTable builds a new table from the rows, so grid edits never reach the
                // model table directly; values return only through dataEntryUpdate when the dialog
                // closes.
                dgvBookSum.DataSource = tAdjustRows_3.CopyToDataTable();
                // Column 2 stays editable and is the only column the validation handlers act on.
                dgvBookSum.Columns[0].ReadOnly = true; dgvBookSum.Columns[1].ReadOnly = true; dgvBookSum.Columns[3].ReadOnly = true;
                dgvBookSum.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvBookSum.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Grid-wide right alignment reaches only the columns without their own style,
                // because the column styles set just above take precedence.
                dgvBookSum.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvBookSum.ColumnHeadersVisible = true;
                dgvSalary.DataSource = bSumRows_3.CopyToDataTable();
                dgvSalary.Columns[0].ReadOnly = true; dgvSalary.Columns[1].ReadOnly = true; dgvSalary.Columns[3].ReadOnly = true;
                dgvSalary.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvSalary.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvSalary.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSalary.ColumnHeadersVisible = true;
                // Form 48 binds one row here and the others two; dataEntryCalculation and
                // dgvBookSum_VisibleChanged touch only the rows that exist in each case.
                if (formID == 48)
                { dgvTaxAdjust.DataSource = salaryRows_4.CopyToDataTable(); }
                else
                { dgvTaxAdjust.DataSource = salaryRows_3.CopyToDataTable(); }
                dgvTaxAdjust.Columns[0].ReadOnly = true; dgvTaxAdjust.Columns[1].ReadOnly = true; dgvTaxAdjust.Columns[3].ReadOnly = true;
                dgvTaxAdjust.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvTaxAdjust.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvTaxAdjust.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvTaxAdjust.ColumnHeadersVisible = true;

                // One loop bound serves all three grids because their tables copy one schema;
                // widths come from static entry formID - 1, skipping element 0 of it, e.g. form 44
                // uses entry 43 and gives column 0 element 1.
                for (int i = 0; i < dgvBookSum.Columns.Count; i++)
                {
                    dgvBookSum.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[9].etiForms[formIdx].formID - 1][i + 1];
                    dgvSalary.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[9].etiForms[formIdx].formID - 1][i + 1];
                    dgvTaxAdjust.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[9].etiForms[formIdx].formID - 1][i + 1];
                }
                // Sorting is turned off because the code addresses rows by fixed position (row 6,
                // rows 0 to 2), which a sort would reorder.
                for (int i = 0; i < dgvBookSum.Columns.Count; i++)
                {
                    dgvBookSum.Columns[i].HeaderText = formDM.etiFormCat[9].etiForms[formIdx].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvBookSum.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvSalary.Columns[i].HeaderText = formDM.etiFormCat[9].etiForms[formIdx].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvSalary.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvTaxAdjust.Columns[i].HeaderText = formDM.etiFormCat[9].etiForms[formIdx].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvTaxAdjust.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // Mono starts editing the first cell when a table is bound, before it is read-only.
                dgvBookSum.EndEdit(); dgvSalary.EndEdit(); dgvTaxAdjust.EndEdit();
            }
            catch (Exception ex)
            {
                // With debugFlag set the error propagates; otherwise it is written to the console
                // and the remaining setup steps after the failing one are skipped.
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("Form_Sup_T1:loadFormItemsDTbyFormIdx:" + ex.ToString());
            }
        }
        /// <summary>
        /// 更新参数数据项
        /// </summary>
        /// <param name="formIdx">数据项所在表格索引</param>
        public void dataEntryUpdate(int formIdx)
        {
            // cnt is the entry's position in dataEntryList and alone chooses the grid (0-6
            // dgvBookSum, 7-9 dgvSalary, 10 onward dgvTaxAdjust), so list order must match the row
            // layout; e.g. an entry at row 11, column 3 reads dgvSalary row 1, cell 2.
            int cnt = 0;

            try
            {
                // The parameter formIdx, not the field, picks the form; FormClosing passes the
                // field.
                foreach (etiForm.itemDataEntry item in formDM.etiFormCat[9].etiForms[formIdx].dataEntryList)
                {
                    switch (item.dataType)
                    {
                        case etiForm.itemDataTypeEnum.valueReal:
                            // Convert.ToDecimal parses the N2 text the cells hold, such as
                            // 1,234.50, using the current culture's separators.
                            if (cnt >= 0 && cnt < 7)
                            { item.valueReal = Convert.ToDecimal(dgvBookSum.Rows[item.gridViewRow - 1].Cells[item.gridViewCol - 1].Value); }
                            else if (cnt >= 7 && cnt < 10)
                            { item.valueReal = Convert.ToDecimal(dgvSalary.Rows[item.gridViewRow - 1 - 9].Cells[item.gridViewCol - 1].Value); }
                            else if (cnt >= 10 && cnt < formDM.etiFormCat[9].etiForms[formIdx].dataEntryList.Count)
                            { item.valueReal = Convert.ToDecimal(dgvTaxAdjust.Rows[item.gridViewRow - 1 - 14].Cells[item.gridViewCol - 1].Value); }
                            break;
                        // Text entries take the cell's string form; a null cell gives an empty
                        // string.
                        case etiForm.itemDataTypeEnum.valueStr:
                            if (cnt >= 0 && cnt < 7)
                            { item.valueStr = Convert.ToString(dgvBookSum.Rows[item.gridViewRow - 1].Cells[item.gridViewCol - 1].Value); }
                            else if (cnt >= 7 && cnt < 10)
                            { item.valueStr = Convert.ToString(dgvSalary.Rows[item.gridViewRow - 1 - 9].Cells[item.gridViewCol - 1].Value); }
                            else if (cnt >= 10 && cnt < formDM.etiFormCat[9].etiForms[formIdx].dataEntryList.Count)
                            { item.valueStr = Convert.ToString(dgvTaxAdjust.Rows[item.gridViewRow - 1 - 14].Cells[item.gridViewCol - 1].Value); }
                            break;
                    }
                    // Entries of any other data type are still counted, so positions stay aligned
                    // with the list.
                    cnt++;
                }
            }
            catch (Exception ex)
            {
                // The whole loop is inside the try, so with debugFlag off one unconvertible cell
                // stops the remaining entries from being copied.
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("Form_Sup_T1:dataEntryUpdate:" + ex.ToString());
            }
        }
        /// <summary>
        /// 按照表格索引用数据项逐个填充gridview表格数据值
        /// </summary>
        /// <param name="formIdx"></param>
        public void loadGridViewDataByFrmIndex(int formIdx)
        {
            // Mirror of dataEntryUpdate: same position ranges and row offsets, but writing into
            // the grids; real values go in as N2 text, e.g. 1234.5 becomes 1,234.50 under a
            // culture with those separators.
            int cnt = 0;
            foreach (etiForm.itemDataEntry item in formDM.etiFormCat[9].etiForms[formIdx].dataEntryList)
            {
                switch (item.dataType)
                {
                    case etiForm.itemDataTypeEnum.valueReal:
                        if (cnt >= 0 && cnt < 7)
                        { dgvBookSum.Rows[item.gridViewRow - 1].Cells[item.gridViewCol - 1].Value = item.valueReal.ToString("N2"); }
                        else if (cnt >= 7 && cnt < 10)
                        { dgvSalary.Rows[item.gridViewRow - 1 - 9].Cells[item.gridViewCol - 1].Value = item.valueReal.ToString("N2"); }
                        else if (cnt >= 10 && cnt < formDM.etiFormCat[9].etiForms[formIdx].dataEntryList.Count)
                        { dgvTaxAdjust.Rows[item.gridViewRow - 1 - 14].Cells[item.gridViewCol - 1].Value = item.valueReal.ToString("N2"); }
                        break;
                    case etiForm.itemDataTypeEnum.valueStr:
                        if (cnt >= 0 && cnt < 7)
                        { dgvBookSum.Rows[item.gridViewRow - 1].Cells[item.gridViewCol - 1].Value = item.valueStr; }
                        else if (cnt >= 7 && cnt < 10)
                        { dgvSalary.Rows[item.gridViewRow - 1 - 9].Cells[item.gridViewCol - 1].Value = item.valueStr; }
                        else if (cnt >= 10 && cnt < formDM.etiFormCat[9].etiForms[formIdx].dataEntryList.Count)
                        { dgvTaxAdjust.Rows[item.gridViewRow - 1 - 14].Cells[item.gridViewCol - 1].Value = item.valueStr; }
                        break;
                }
                cnt++;
            }
            // For form 48 the first dgvSalary value is 0.005 of item 1 of category 2's first form,
            // e.g. 2,000,000.00 gives 10,000.00, replacing anything the loop put in that cell;
            // First throws if no item has ID 1.
            if (formID == 48)
            {
                var incomeItem = formDM.etiFormCat[2].etiForms[0].dataEntryList.First(v => v.itemID == 1);
                dgvSalary.Rows[0].Cells[2].Value = (incomeItem.valueReal * 0.005m).ToString("N2");
            }
            try
            {
            }
            catch (Exception ex)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("Form_Sup_T1:loadGridViewDataByFrmIndex:" + ex.ToString());
            }
        }

        /// <summary>
        /// 数据表格单元格内容有效性检测以及判断并更新数据项被修改的状态
        /// </summary>
        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var dgv = (DataGridView)sender;
            decimal temp;
            temp = 0;

            // Only column 2 is checked; text equal to the current cell value, or an empty entry,
            // returns at once, and an empty cell is later set to 0.00 by
            // dataGridView_CellValidated.
            if (e.ColumnIndex == 2 & dgv.Rows.Count > 0)
            {
                if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == e.FormattedValue.ToString()) { return; }
                if (e.FormattedValue == DBNull.Value | e.FormattedValue.ToString() == "") { return; }

                int item_index = -1;
                // The grid's Name string picks the offset back to model rows (0, 9, 14), e.g.
                // dgvSalary row 1 matches gridViewRow 11; if the grid is renamed in the designer,
                // item_index stays -1 and its edits pass unchecked.
                switch (dgv.Name)
                {
                    case "dgvBookSum":
                        item_index = formDM.etiFormCat[9].etiForms[formIdx].dataEntryList.FindIndex(x => x.gridViewRow == e.RowIndex + 1 && x.gridViewCol == e.ColumnIndex + 1);
                        break;
                    case "dgvSalary":
                        item_index = formDM.etiFormCat[9].etiForms[formIdx].dataEntryList.FindIndex(x => x.gridViewRow == e.RowIndex + 1 + 9 && x.gridViewCol == e.ColumnIndex + 1);
                        break;
                    case "dgvTaxAdjust":
                        item_index = formDM.etiFormCat[9].etiForms[formIdx].dataEntryList.FindIndex(x => x.gridViewRow == e.RowIndex + 1 + 14 && x.gridViewCol == e.ColumnIndex + 1);
                        break;
                }

                // Cells with no matching data entry are accepted as typed.
                if (item_index >= 0)
                {
                    // The change test compares with the entry's stored valueReal, not the previous
                    // cell text, so typing the loaded value back does not set updated.
                    if (decimal.TryParse(e.FormattedValue.ToString(), out temp))
                    {
                        //***************************
                        //如果输入有效, 判断数据项值是否有改变，改变则修改标识
                        //***************************                        
                        if (temp != formDM.etiFormCat[9].etiForms[formIdx].dataEntryList[item_index].valueReal)
                        {
                            // This class sets updated but never clears it, so it stays true even
                            // if the value is later typed back.
                            formDM.etiFormCat[9].etiForms[formIdx].dataEntryList[item_index].updated = true;
                            dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
                            // Stores the normalised N2 text, e.g. 1234.5 as 1,234.50, before
                            // dataGridView_CellValidated formats it again.
                            dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = temp.ToString("N2");
                        }
                    }
                    else
                    {
                        // Cancel keeps focus in the cell; CancelEdit then restores the value held
                        // before editing, while the row shows the error text.
                        e.Cancel = true;
                        dgv.Rows[e.RowIndex].ErrorText = "请重新输入!";
                        XtraMessageBox.Show("请输入数字!", "输入格式有误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        dgv.CancelEdit();
                    }
                }
            }
        }
        /// <summary>
        /// Runs after each validation that was not cancelled, including when nothing changed, so
        /// leaving any column 2 cell recomputes all derived cells.
        /// </summary>
        private void dataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = (DataGridView)sender;
            decimal temp;
            temp = 0;

            if (e.ColumnIndex == 2 & dgv.Rows.Count > 0)
            {
                // Empty becomes 0.00 so later Convert.ToDecimal reads succeed; parsable text is
                // reformatted as N2, and anything else is left as is.
                if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "")
                {
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0.00";
                }
                else
                {
                    if (decimal.TryParse(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out temp))
                    { dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (temp).ToString("N2"); }
                }
                // Called for all three grids, because any value may feed the totals.
                dataEntryCalculation();
            }
        }


        /// <summary>
        /// Uses the formIdx field, so loadFormItemsDTbyFormIdx must already have bound the grids
        /// whose rows this fills.
        /// </summary>
        private void Form_Sup_T1_Load(object sender, EventArgs e)
        {
            //***************************
            //将数据填充到表格控件
            //***************************
            loadGridViewDataByFrmIndex(formIdx);
        }

        /// <summary>
        /// Whichever button is chosen, the grid values are written into the data entries and the
        /// model is refreshed; the answer reaches the caller only through DialogResult.
        /// </summary>
        private void Form_Sup_T1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (XtraMessageBox.Show("是否使用辅助表数据更新数据项?", "数据项更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DialogResult = DialogResult.No;
            }
            // A cell still being edited is committed before the grids are read.
            dgvBookSum.EndEdit();
            dgvSalary.EndEdit();
            dgvTaxAdjust.EndEdit();
            //***************************
            //写入参数数据项到
            //***************************
            dataEntryUpdate(formIdx);
            //***************************
            //更新数据项参数数据DOM树
            //***************************
            formDM.updateUserDataEntryByFormIndex(9, formIdx);

            // Unbinding empties the grids, so if dgvBookSum_VisibleChanged fires while the dialog
            // hides, its row-count guard makes it do nothing.
            dgvBookSum.DataSource = null;
            dgvSalary.DataSource = null;
            dgvTaxAdjust.DataSource = null;
        }
        /// <summary>
        /// Recomputes the locked value cells from column 2 by fixed row positions, so it needs the
        /// rows loadFormItemsDTbyFormIdx binds: seven in dgvBookSum, three in dgvSalary, and one
        /// (form 48) or two in dgvTaxAdjust.
        /// </summary>
        private void dataEntryCalculation()
        {
            //-------------------根据表格数据自动计算---------------------
            if (dgvBookSum.Rows.Count == 0 | dgvSalary.Rows.Count == 0 | dgvTaxAdjust.Rows.Count == 0) { }
            else
            {
                // Sums dgvBookSum rows 0 to 5, e.g. 100 + 200 + 0 + 50 + 0 + 0 = 350, and writes
                // the result to row 6 as a decimal.
                decimal total;
                total = 0;
                for (int i = 0; i < 6; i++)
                {
                    total = total + Convert.ToDecimal(dgvBookSum.Rows[i].Cells[2].Value);
                }
                dgvBookSum.Rows[6].Cells[2].Value = total;
                dgvBookSum.Rows[6].Cells[2].Style.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);

                // Form 48: dgvSalary row 1 is 60% of the total, row 2 is the smaller of row 0 and
                // that, and the adjustment is the total's excess over row 2, floored at zero.
                // Total 10,000 with row 0 at 5,000 gives 6,000, 5,000 and 5,000; with row 0 at
                // 8,000 it gives row 2 6,000 and adjustment 4,000.
                if (formID == 48)
                {
                    //------------------自动计算工资---------------------
                    dgvSalary.Rows[1].Cells[2].Value = (total * 0.6m).ToString("N2");
                    dgvSalary.Rows[1].Cells[2].Style.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
                    // When row 0 is below the cap, its value is stored as a decimal rather than N2
                    // text; both forms convert back through Convert.ToDecimal.
                    if (Convert.ToDecimal(dgvSalary.Rows[0].Cells[2].Value) < total * 0.6m)
                    { dgvSalary.Rows[2].Cells[2].Value = Convert.ToDecimal(dgvSalary.Rows[0].Cells[2].Value); }
                    else
                    { dgvSalary.Rows[2].Cells[2].Value = (total * 0.6m).ToString("N2"); }
                    dgvSalary.Rows[2].Cells[2].Style.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
                    //------------------自动计算纳税调整---------------------
                    if (Convert.ToDecimal(dgvBookSum.Rows[6].Cells[2].Value) - Convert.ToDecimal(dgvSalary.Rows[2].Cells[2].Value) > 0)
                    { dgvTaxAdjust.Rows[0].Cells[2].Value = (Convert.ToDecimal(dgvBookSum.Rows[6].Cells[2].Value) - Convert.ToDecimal(dgvSalary.Rows[2].Cells[2].Value)).ToString("N2"); }
                    else
                    { dgvTaxAdjust.Rows[0].Cells[2].Value = "0.00"; }
                    dgvTaxAdjust.Rows[0].Cells[2].Style.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
                }
                //-------------------表2至表5-------------------
                else
                {
                    //------------------自动计算工资---------------------
                    total = 0;
                    // Forms 44 to 47: dgvSalary row 2 is the sum of rows 0 and 1.
                    for (int i = 0; i < 2; i++)
                    {
                        total = total + Convert.ToDecimal(dgvSalary.Rows[i].Cells[2].Value);
                    }
                    dgvSalary.Rows[2].Cells[2].Value = total;
                    dgvSalary.Rows[2].Cells[2].Style.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
                    //------------------自动计算纳税调整---------------------
                    decimal regCapital = Convert.ToDecimal(formDM.etiFormCat[4].etiForms[5].userDataEntryGridViewDT.Rows[0][5]);
                    // A cell such as 8% becomes 0.08 once the percent sign is trimmed and the
                    // number divided by 100.
                    decimal limitRate = Convert.ToDecimal(Convert.ToString(formDM.etiFormCat[4].etiForms[5].userDataEntryGridViewDT.Rows[4][3]).Trim('%')) / 100;
                    // Form 44 takes the smaller of the book and salary totals; forms 45 to 47
                    // first cap the book total at regCapital times 0.14, limitRate or 0.02. For
                    // 45, regCapital 100,000, book 20,000 and salary 15,000 give min(14,000,
                    // 15,000) = 14,000.
                    switch (formID)
                    {
                        case 44:
                            dgvTaxAdjust.Rows[0].Cells[2].Value = Math.Min(Convert.ToDecimal(dgvBookSum.Rows[6].Cells[2].Value), Convert.ToDecimal(dgvSalary.Rows[2].Cells[2].Value));
                            break;
                        case 45:
                            dgvTaxAdjust.Rows[0].Cells[2].Value = (Convert.ToDecimal(dgvBookSum.Rows[6].Cells[2].Value) - (regCapital * 0.14m) > 0 ? Math.Min(regCapital * 0.14m, Convert.ToDecimal(dgvSalary.Rows[2].Cells[2].Value)) : Math.Min(Convert.ToDecimal(dgvBookSum.Rows[6].Cells[2].Value), Convert.ToDecimal(dgvSalary.Rows[2].Cells[2].Value))).ToString("N2");
                            break;
                        case 46:
                            dgvTaxAdjust.Rows[0].Cells[2].Value = (Convert.ToDecimal(dgvBookSum.Rows[6].Cells[2].Value) - (regCapital * limitRate) > 0 ? Math.Min(regCapital * limitRate, Convert.ToDecimal(dgvSalary.Rows[2].Cells[2].Value)) : Math.Min(Convert.ToDecimal(dgvBookSum.Rows[6].Cells[2].Value), Convert.ToDecimal(dgvSalary.Rows[2].Cells[2].Value))).ToString("N2");
                            break;
                        case 47:
                            dgvTaxAdjust.Rows[0].Cells[2].Value = (Convert.ToDecimal(dgvBookSum.Rows[6].Cells[2].Value) - (regCapital * 0.02m) > 0 ? Math.Min(regCapital * 0.02m, Convert.ToDecimal(dgvSalary.Rows[2].Cells[2].Value)) : Math.Min(Convert.ToDecimal(dgvBookSum.Rows[6].Cells[2].Value), Convert.ToDecimal(dgvSalary.Rows[2].Cells[2].Value))).ToString("N2");
                            break;
                    }
                    // Row 1 is the part of the book total above row 0, never negative; in that
                    // example 20,000 - 14,000 = 6,000.
                    if (Convert.ToDecimal(dgvBookSum.Rows[6].Cells[2].Value) - Convert.ToDecimal(dgvTaxAdjust.Rows[0].Cells[2].Value) > 0)
                    { dgvTaxAdjust.Rows[1].Cells[2].Value = (Convert.ToDecimal(dgvBookSum.Rows[6].Cells[2].Value) - Convert.ToDecimal(dgvTaxAdjust.Rows[0].Cells[2].Value)).ToString("N2"); }
                    else
                    { dgvTaxAdjust.Rows[1].Cells[2].Value = "0.00"; }
                    dgvTaxAdjust.Rows[0].Cells[2].Style.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
                    dgvTaxAdjust.Rows[1].Cells[2].Style.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
                }
            }
        }

        private void dgvBookSum_VisibleChanged(object sender, EventArgs e)
        {
            // The row-count guard skips this until the grid is bound and again after FormClosing
            // has unbound it.
            if (dgvBookSum.Rows.Count > 0)
            {
                //将required标识的数据项标记为加粗
                int cnt = 0;
                // As in dataEntryUpdate, the first seven list positions are the dgvBookSum
                // entries; only those with retrieveType 2 are bolded.
                foreach (etiForm.itemDataEntry item in formDM.etiFormCat[9].etiForms[formIdx].dataEntryList)
                {
                    if (item.retrieveType == 2 && cnt >= 0 && cnt < 7)
                    {
                        dgvBookSum.Rows[item.gridViewRow - 1].Cells[item.gridViewCol - 1].Style.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
                    }
                    cnt++;
                }
                //描述项填充显示、填充并锁定不可修改
                foreach (etiForm.itemDataEntry item in formDM.etiFormCat[9].etiForms[formIdx].descEntryList)
                {
                    // Descriptions are placed by gridViewRow, not list position: rows 1-7 go to
                    // dgvBookSum, 10-12 to dgvSalary, and 15 up to the largest data-entry row to
                    // dgvTaxAdjust; rows 8, 9, 13 and 14 are skipped.
                    if (item.gridViewRow > 0 && item.gridViewRow <= 7)
                    {
                        dgvBookSum.Rows[item.gridViewRow - 1].Cells[item.gridViewCol - 1].Value = item.valueStr;
                        dgvBookSum.Rows[item.gridViewRow - 1].Cells[item.gridViewCol - 1].ReadOnly = true;
                    }
                    else if (item.gridViewRow > 9 && item.gridViewRow <= 12)
                    {
                        dgvSalary.Rows[item.gridViewRow - 1 - 9].Cells[item.gridViewCol - 1].Value = item.valueStr;
                        dgvSalary.Rows[item.gridViewRow - 1 - 9].Cells[item.gridViewCol - 1].ReadOnly = true;
                    }
                    else if (item.gridViewRow > 14 && item.gridViewRow <= formDM.etiFormCat[9].etiForms[formIdx].dataEntryList.Max(x => x.gridViewRow))
                    {
                        dgvTaxAdjust.Rows[item.gridViewRow - 1 - 14].Cells[item.gridViewCol - 1].Value = item.valueStr;
                        dgvTaxAdjust.Rows[item.gridViewRow - 1 - 14].Cells[item.gridViewCol - 1].ReadOnly = true;
                    }
                }
                //--------设置表格高度----------
                int dgvHeight; dgvHeight = 0;
                // dgvSalary and dgvTaxAdjust are resized to header height plus row heights plus 4
                // pixels; dgvBookSum keeps its designer height.
                for (int i = 0; i < dgvSalary.Rows.Count; i++)
                {
                    dgvHeight = dgvHeight + dgvSalary.Rows[i].Height;
                }
                dgvSalary.Height = dgvSalary.ColumnHeadersHeight + dgvHeight + 4;
                dgvHeight = 0;
                for (int i = 0; i < dgvTaxAdjust.Rows.Count; i++)
                {
                    dgvHeight = dgvHeight + dgvTaxAdjust.Rows[i].Height;
                }
                dgvTaxAdjust.Height = dgvTaxAdjust.ColumnHeadersHeight + dgvHeight + 4;
                //---设置主动计算项颜色及编辑属性---
                dgvBookSum.Rows[6].Cells[2].Style.BackColor = System.Drawing.Color.FromArgb(228, 228, 255);
                // Row 6 holds the sum written by dataEntryCalculation, so it is shaded and locked.
                dgvBookSum.Rows[6].Cells[2].ReadOnly = true;
                //-----三个辅助表个性化设置-------
                if (formID == 48)
                {
                    // Form 48: all three dgvSalary values are derived (row 0 in
                    // loadGridViewDataByFrmIndex, rows 1 and 2 in dataEntryCalculation), as is the
                    // single tax-adjust row.
                    dgvSalary.Rows[0].Cells[2].Style.BackColor = System.Drawing.Color.FromArgb(228, 228, 255);
                    dgvSalary.Rows[0].Cells[2].ReadOnly = true;
                    dgvSalary.Rows[1].Cells[2].Style.BackColor = System.Drawing.Color.FromArgb(228, 228, 255);
                    dgvSalary.Rows[1].Cells[2].ReadOnly = true;
                    dgvSalary.Rows[2].Cells[2].Style.BackColor = System.Drawing.Color.FromArgb(228, 228, 255);
                    dgvSalary.Rows[2].Cells[2].ReadOnly = true;
                    dgvTaxAdjust.Rows[0].Cells[2].Style.BackColor = System.Drawing.Color.FromArgb(228, 228, 255);
                    dgvTaxAdjust.Rows[0].Cells[2].ReadOnly = true;
                }
                else
                {
                    // Forms 44 to 47: only the salary sum and both tax-adjust rows are derived, so
                    // dgvSalary rows 0 and 1 stay editable.
                    dgvSalary.Rows[2].Cells[2].Style.BackColor = System.Drawing.Color.FromArgb(228, 228, 255);
                    dgvSalary.Rows[2].Cells[2].ReadOnly = true;
                    dgvTaxAdjust.Rows[0].Cells[2].Style.BackColor = System.Drawing.Color.FromArgb(228, 228, 255);
                    dgvTaxAdjust.Rows[0].Cells[2].ReadOnly = true;
                    dgvTaxAdjust.Rows[1].Cells[2].Style.BackColor = System.Drawing.Color.FromArgb(228, 228, 255);
                    dgvTaxAdjust.Rows[1].Cells[2].ReadOnly = true;
                }
            }
        }

        private void lblFormTitle_Click(object sender, EventArgs e)
        {

        }
    }
}

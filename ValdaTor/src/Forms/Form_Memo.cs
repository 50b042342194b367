/*
 * Edits the memo entries behind one data item in a grid bound to a DataTable that etiDataModel
 * fills, keeping a total row as the table's last row. Callers must call setDataModel and then one
 * of the setMemoItemID overloads before the form loads, because Form_Memo_Load calls loadItemMemo,
 * which reads formDM, itemDE and itemID. Adding or removing an entry keeps the total row last,
 * renumbers line_no, recomputes the total and reruns the sizing routine. Amount edits are
 * validated and reformatted, and the total is recomputed after them. On closing, the total can be
 * handed back through itemValue, and the table is written back through formDM either way.
 */
using System;
using System.Data;
using System.Windows.Forms;


using System.Linq;
using System.Drawing;

using static ValdaTor.etiForm;

namespace ValdaTor.Forms
{
    public partial class Form_Memo : Form
    {
        #region 配置变量
        /// <summary>
        /// Supplies and stores the memo table; set through setDataModel before any other call.
        /// </summary>
        etiDataModel formDM;
        /// <summary>
        /// After loadItemMemo this is the same table as formDM.itemMemoDT, and its last row is
        /// always the total row.
        /// </summary>
        DataTable itemMemoDT = new DataTable();
        itemDataEntry itemDE = new itemDataEntry();
        /// <summary>
        /// Set only by the three-argument setMemoItemID; the one-argument overload leaves catIdx
        /// and formIdx at -1.
        /// </summary>
        int catIdx = -1;
        int formIdx = -1;
        int itemID = -1;

        /// <summary>
        /// Empty until closing. It then holds the total in N2 format if the user chose Yes, and is
        /// empty otherwise.
        /// </summary>
        public string itemValue { get; set; } = "";
        #endregion
        public Form_Memo()
        {
            InitializeComponent();
            // Mono scales the designed layout (6 × 12 font units) to its larger default font, which puts
            // 移除备忘条目 past the width loadItemMemo sets: the layout goes back to its design.
            Scale(new SizeF(6F / CurrentAutoScaleDimensions.Width, 12F / CurrentAutoScaleDimensions.Height));
        }

        #region 参数赋值

        /// <summary>
        /// 关键参数赋值
        /// </summary>
        /// <param name="tmpDM"></param>
        public void setDataModel(etiDataModel tmpDM)
        {
            formDM = tmpDM;
        }

        public void setMemoItemID(int _itemID)
        {
            // This local shadows the catIdx field, so the field keeps its value and only the
            // lookup uses 4.
            int catIdx = 4;
            itemID = _itemID;
            // Requires formDM to have been set by setDataModel first.
            itemDE = formDM.getItemDataEntryByItemID(catIdx, itemID);
            lblFormTitle.Text = string.Format("{0}辅助计算表",itemDE.itemDesc);
        }

        /// <summary>
        /// 获得辅助计算表对应数据项分类、表格及序号
        /// </summary>
        /// <param name="_catIdx"></param>
        /// <param name="_formIdx"></param>
        /// <param name="_itemID"></param>
        public void setMemoItemID(int _catIdx, int _formIdx,int _itemID)
        {
            catIdx = _catIdx;
            formIdx = _formIdx;
            itemID = _itemID;
            // Requires setDataModel first. The entry's itemDesc supplies both the label text here
            // and the window title in loadItemMemo.
            itemDE = formDM.getItemDataEntryByItemID(catIdx,formIdx, itemID);
            lblFormTitle.Text = string.Format("{0}辅助计算表", itemDE.itemDesc);
        }
        #endregion

        #region 数据表初始化
        public void loadItemMemo()
        {
            this.Text = string.Format("用于{0}的辅助计算表", itemDE.itemDesc);
            // Called only for its side effect: the loaded rows are read from formDM.itemMemoDT on
            // the next line.
            formDM.getItemMemoByItemID(itemID);

            itemMemoDT = formDM.itemMemoDT;
            dgvSupForm.DataSource = itemMemoDT;

            #region 控制列显示
            // Name lookups throw if the table lacks a column, and they run before the try block
            // below.
            dgvSupForm.Columns["line_no"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvSupForm.Columns["book_date"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvSupForm.Columns["pz_type"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvSupForm.Columns["brief"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvSupForm.Columns["amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvSupForm.Columns["remark"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvSupForm.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvSupForm.Columns["memo_id"].Visible = false;
            dgvSupForm.Columns["item_id"].Visible = false;
            dgvSupForm.Columns["dataset_id"].Visible = false;
            dgvSupForm.Columns["data_type"].Visible = false;

            dgvSupForm.Columns["line_no"].ReadOnly = true;
            #endregion

            #region 设置尺寸
            // Brings the grid back to its designed 753 pixels and makes the form 799 pixels wide.
            dgvSupForm.Width = 577 + 50 + 126;
            this.Width = 625 + 49 + 125;

            for (int i = 0; i < dgvSupForm.Columns.Count; i++)
            {
                // Entry 50 of etiDataModel's width and caption tables is read with an offset of
                // one: grid column i uses element i + 1, so each array needs one more element than
                // the grid has columns.
                dgvSupForm.Columns[i].Width = etiDataModel.dgvColumnWidth[50][i + 1];
                dgvSupForm.Columns[i].HeaderText = etiDataModel.tblColCaption[50][i + 1];
                dgvSupForm.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            #endregion

            #region 数据初始化
            try
            {
                // A table with no stored entries gets one blank entry: memo_id 0, data_type and
                // line_no 1, today's date and an amount of "0.00". The values follow the table's
                // column order.
                if (itemMemoDT.Rows.Count == 0)
                {
                    itemMemoDT.Rows.Add(new object[] { 0, itemID, formDM.dataSetID, 1, 1, 
                                                       DateTime.Now.ToShortDateString(),"", "", "0.00", "" });
                }
                //重置行号
                for (int i = 0; i < itemMemoDT.Rows.Count; i++)
                {
                    // Numbers the entries from 1 in table order, which matches the grid order
                    // because sorting is disabled.
                    itemMemoDT.Rows[i]["line_no"] = i + 1;
                }

                //添加合计行
                itemMemoDT.Rows.Add(new object[] { -1, itemID, formDM.dataSetID, 1, 
                                                    itemMemoDT.Rows.Count+1, "*", "*", "合计：", "0.00","*" });

                // With two entries, the total row gets line_no 3, memo_id -1 and asterisks in its
                // date, type and remark cells. The sum of the entry amounts is then written into
                // its amount cell.
                dataEntryCalculation();

                dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                // In debug mode the exception propagates. Otherwise it is logged to the console,
                // and the form stays open with whatever rows were added.
                if (globalFlag.debugFlag) throw;
                Console.WriteLine("Form_Memo:loadItemMemo:"+ex.ToString());
            }
            #endregion
        }
        #endregion

        #region dgvSupForm初始化

        /// <summary>
        /// 设置显示区域大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSupForm_VisibleChanged(object sender, EventArgs e)
        {
            // Also called directly with null arguments after add and remove, so it must not use
            // sender or e.
            if (dgvSupForm.Rows.Count > 0)
            {
                //设置控件大小
                int ht = 0;
                for (int i = 0; i < dgvSupForm.Rows.Count; i++)
                {
                    ht += dgvSupForm.Rows[i].Height;
                }
                // Example: a 30-pixel header and three 30-pixel rows give 30 + 90 + 4 = 124
                // pixels. The form height below is then 60 + 124 + 60 = 244.
                dgvSupForm.Height = dgvSupForm.ColumnHeadersHeight + ht + 4;

                //设置合计行数据格式
                // Mono's grid appends a row for an inserted entry and keeps the old total row's
                // lock on the row now above it, so every row is unlocked before the last is locked.
                foreach (DataGridViewRow r in dgvSupForm.Rows) foreach (DataGridViewCell c in r.Cells) c.ReadOnly = false;
                for (int i = 0; i < dgvSupForm.Columns.Count; i++)
                {
                    // Only the last grid row, the total, ends up read-only, after every cell has
                    // been unlocked above.
                    dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells[i].ReadOnly = true;
                }
                dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells["brief"].Style.Font = new Font("SimSun", 9, FontStyle.Bold);
                dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells["brief"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells["amount"].Style.BackColor = Color.FromArgb(228, 228, 255);

                //控制列显示
                dgvSupForm.Columns["memo_id"].Visible = false;
                dgvSupForm.Columns["item_id"].Visible = false;
                dgvSupForm.Columns["dataset_id"].Visible = false;
                dgvSupForm.Columns["data_type"].Visible = false;
                dgvSupForm.Columns["line_no"].ReadOnly = true;
            }
            // Runs even when the grid has no rows, sizing the form around the empty grid.
            this.Height = dgvSupForm.Location.Y + dgvSupForm.Height + 60;
        }

        #region 输入验证
        /// <summary>
        /// Indexes are grid column positions, including hidden columns: 8 is amount and 5 is
        /// book_date. An unchanged value is accepted at once.
        /// </summary>
        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            decimal result = new decimal();
            if (e.ColumnIndex == 8 && dgv.Rows.Count > 0)
            {
                if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == e.FormattedValue.ToString()) return;
                // An empty amount is accepted here and turned into "0.00" by
                // dataGridView_CellValidated.
                if (e.FormattedValue == DBNull.Value | e.FormattedValue.ToString() == "") return;
                if (!decimal.TryParse(e.FormattedValue.ToString(), out result))
                {
                    // Rejecting the input keeps focus in the cell. CancelEdit then puts back the
                    // value the cell had before the edit.
                    e.Cancel = true;
                    dgv.Rows[e.RowIndex].ErrorText = "请重新输入!";
                    DevExpress.XtraEditors.XtraMessageBox.Show("请输入数字!", "输入格式有误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgv.CancelEdit();
                }
                else
                {
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new Font("SimSun", 9, FontStyle.Bold);
                    // Stored as a formatted string. For example, 1234.5 becomes "1,234.50" in a
                    // culture that groups digits with commas.
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = result.ToString("N2");
                }
            }

            else if (e.ColumnIndex == 5 && dgv.Rows.Count > 0)
            {
                // A valid date is kept exactly as typed. Only unparseable text is rejected, the
                // same way as an amount.
                if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == e.FormattedValue.ToString()) return;
                DateTime date;
                if (!DateTime.TryParse(e.FormattedValue.ToString(), out date))
                {
                    e.Cancel = true;
                    dgv.Rows[e.RowIndex].ErrorText = "请重新输入!";
                    DevExpress.XtraEditors.XtraMessageBox.Show("请输入记账日期!", "输入格式有误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgv.CancelEdit();
                }
                else
                {
                }
            }
        }
        #endregion

        #region 数据计算

        /// <summary>
        /// Runs after validation has passed. It normalises the amount text and then refreshes the
        /// total, so every accepted amount change updates the total row.
        /// </summary>
        private void dataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            decimal result = new decimal();
            if (e.ColumnIndex == 8 && dgv.Rows.Count > 0)
            {
                if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "")
                {
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0.00";
                }
                else if (decimal.TryParse(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out result))
                {
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = result.ToString("N2");
                }
                dataEntryCalculation();
            }
        }

        /// <summary>
        /// Treats the last grid row as the total. It sums the amount cells of every other row and
        /// writes the sum into that row; with entries of "10.00" and "2.50" the total becomes
        /// 12.50. Nothing happens on an empty grid.
        /// </summary>
        private void dataEntryCalculation()
        {
            if (dgvSupForm.Rows.Count != 0)
            {
                #region 计算合计
                decimal amount = new decimal();
                for (int i = 0; i < dgvSupForm.Rows.Count - 1; i++)
                {
                    amount += Convert.ToDecimal(dgvSupForm.Rows[i].Cells["amount"].Value);
                }
                dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells["amount"].Value = amount;
                dgvSupForm.Rows[dgvSupForm.Rows.Count - 1].Cells["amount"].Style.Font
                    = new Font("SimSun", 9, FontStyle.Bold);
                #endregion
            }
        }
        #endregion

        #region 添加、移除备忘条目
        private void btnRemoveMemo_Click(object sender, EventArgs e)
        {
            // Needs at least one entry besides the total row. The selected row must be an entry,
            // so the total row can never be removed.
            if (itemMemoDT.Rows.Count > 1)
            {
                // Grid row indexes equal table row indexes here, because the grid is bound
                // straight to the table and cannot be sorted.
                int rowID = dgvSupForm.SelectedCells[0].RowIndex;
                if (rowID >= 0 && rowID < dgvSupForm.Rows.Count - 1)
                {
                    if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("是否确认移除第{0}行记录？", rowID + 1), "记录删除"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            // Clears the current cell so no cell is left active on the row being
                            // removed.
                            dgvSupForm.CurrentCell = null;
                            itemMemoDT.Rows.RemoveAt(rowID);
                        }
                        catch (Exception ex)
                        {
                            if (globalFlag.debugFlag) throw;
                            Console.WriteLine("Form_Memo:btnRemoveMemo_Click:" + ex.ToString());
                            return;
                        }


                        //重置行号
                        for (int i = 0; i < itemMemoDT.Rows.Count; i++)
                        {
                            itemMemoDT.Rows[i]["line_no"] = i + 1;
                        }
                        dataEntryCalculation();
                        // Resizes the grid and form and relocks the new last row as the total.
                        dgvSupForm_VisibleChanged(null, null);
                    }
                }
            }
        }

        private void btnAddMemo_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            try
            {
                // The total row's memo_id is -1, so it never raises the maximum. With entry ids 0
                // and 3, the new entry gets 4.
                int maxMemoID = Convert.ToInt32(itemMemoDT.AsEnumerable().Max(x => x["memo_id"])) + 1;
                DataRow dr = itemMemoDT.NewRow();
                dr.ItemArray = new object[] { maxMemoID, itemID, formDM.dataSetID, 1, 1, DateTime.Now.ToShortDateString(), "", "", "0.00", "" };
                // Inserting at Count - 1 places the new entry just above the total row, so the
                // total row stays last.
                itemMemoDT.Rows.InsertAt(dr, itemMemoDT.Rows.Count - 1);
            }
            catch (Exception ex)
            {
                if (globalFlag.debugFlag) throw;
                Console.WriteLine("Form_Memo:btnAddMemo_Click:" + ex.ToString());
                return;
            }


            //重置行号
            for (int i = 0; i < itemMemoDT.Rows.Count; i++)
            {
                // Also renumbers the total row, which always takes the highest line_no.
                itemMemoDT.Rows[i]["line_no"] = i + 1;
            }
            dataEntryCalculation();
            dgvSupForm_VisibleChanged(null, null);
            this.ResumeLayout();
        }


        #endregion

        #endregion

        #region 窗体加载
        private void Form_Memo_Load(object sender, EventArgs e)
        {
            loadItemMemo();
        }
        #endregion

        private void Form_Memo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits any pending cell edit so the total read below includes it.
            dgvSupForm.EndEdit();
            dataEntryCalculation();
            if (DevExpress.XtraEditors.XtraMessageBox.Show("是否使用辅助计算表数据更新数据项?", "数据项更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DialogResult = DialogResult.Yes;
                // Reads the total from the table's last row, which is the total row.
                itemValue = Convert.ToDecimal(itemMemoDT.Rows[itemMemoDT.Rows.Count - 1]["amount"]).ToString("N2");
            }
            else
            {
                DialogResult = DialogResult.No;
                itemValue = "";
            }

            try
            {
                // Saves the table whichever answer was given; a failure is reported but does not
                // stop the form from closing.
                formDM.updateItemMemoDT(itemID);
            }
            catch (Exception ex)
            {
                if (globalFlag.debugFlag) throw;
                Console.WriteLine("Form_Memo:Form_Memo_FormClosing:" + ex.ToString());
                DevExpress.XtraEditors.XtraMessageBox.Show("辅助计算表数据保存失败!", "数据保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Unbinds the grid from the table once saving is done.
            dgvSupForm.DataSource = null;
        }
    }
}

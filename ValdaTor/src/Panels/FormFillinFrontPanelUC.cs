/*
 * Lists the forms of one category in a grid with code, title, status text and a fill-in checkbox,
 * all read from the data model passed to setDataModel, which must be set before
 * iniTableLayoutPanelByCatID runs. The build reads form definitions, keeps the forms not marked
 * 不适用, and records each kept row's {category index, form index} pair in row2FormIdx. It then
 * copies the rows into a second table in the order mandatory, optional, not applicable, and
 * rebuilds newrow2FormIdx in that same order. formatDataTable and the click handler find a grid
 * row's form through newrow2FormIdx[row], so that list and the bound rows must stay in step. A
 * click on a checked title opens that form through an ancestor FormFillinUC; a click on the
 * checkbox changes the form's valid state in the model, saves it, restyles the grid and refreshes
 * the main form's counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace ValdaTor.Panels
{
    public partial class FormFillinFrontPanelUC : UserControl
    {
        /// <summary>
        /// Every method below that touches the model uses this field, so setDataModel must be
        /// called before iniTableLayoutPanelByCatID or formatDataTable.
        /// </summary>
        private etiDataModel formDM;
        /// <summary>
        /// One-based category ID: etiFormCat is indexed with catID - 1, so catID 1 reads element 0.
        /// </summary>
        private int catID;
        /// <summary>
        /// Rows in model order before reordering; row i matches row2FormIdx[i]. The grid shows it
        /// only briefly, before the reordered table replaces it.
        /// </summary>
        private DataTable formValidDT;
        /// <summary>
        /// For each formValidDT row, the {category index, form index} pair into formDM.etiFormCat;
        /// replaced on every build.
        /// </summary>
        private List<int[]> row2FormIdx;
        /// <summary>
        /// Same pairs as row2FormIdx but in the displayed order, so newrow2FormIdx[k] belongs to
        /// grid row k; cleared at the start of each build.
        /// </summary>
        private List<int[]> newrow2FormIdx = new List<int[]>();

        public FormFillinFrontPanelUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before iniTableLayoutPanelByCatID.
        /// </summary>
        public void setDataModel(etiDataModel tmpDM)
        {
            formDM = tmpDM;
        }

        public void setFormListTitle(string frmTitle)
        {
            lblFormList.Text = frmTitle;
        }

        /// <summary>
        /// _catID must be at least 1, because the confirm flag is read from etiFormCat[_catID - 1].
        /// </summary>
        public void iniTableLayoutPanelByCatID(int _catID)
        {
            newrow2FormIdx.Clear();
            DataTable table = new DataTable();

            table.Columns.Add("formCode", typeof(string));
            table.Columns.Add("formTitle", typeof(string));
            table.Columns.Add("fileStatus", typeof(string));
            table.Columns.Add("formValid", typeof(bool));
            table.Columns["formCode"].ReadOnly = true;
            table.Columns["formTitle"].ReadOnly = true;

            catID = _catID;
            // Assigning Checked raises cbConfirmFormSelection_CheckedChanged.
            cbConfirmFormSelection.Checked = formDM.etiFormCat[catID - 1].formSelectionConfirm;

            row2FormIdx = new List<int[]>();
            formValidDT = new DataTable();

            formValidDT.Columns.Add("formCode", typeof(string));
            formValidDT.Columns.Add("formTitle", typeof(string));
            formValidDT.Columns.Add("fileStatus", typeof(string));
            formValidDT.Columns.Add("formValid", typeof(bool));

            // Category 3 first takes the forms the model returns for category ID 4, so those rows
            // come before category 3's own forms.
            if (catID == 3)
            {
                int tmpCatIdx, tmpFormIdx;
                DataTable ATTTable = formDM.getFormDefByCatIDWithOrder(4);

                for (int i = 1; i <= ATTTable.Rows.Count; i++)
                {
                    DataRow dr = formValidDT.NewRow();
                    dr["formCode"] = Convert.ToString(ATTTable.Rows[i - 1]["form_code"]);
                    dr["formTitle"] = Convert.ToString(ATTTable.Rows[i - 1]["form_title"]);
                    // Turns the database form_id into positions within etiFormCat. The row
                    // therefore points at the category the model reports for that form, which need
                    // not be catID.
                    formDM.getFrmIdxByFrmID(Convert.ToInt32(ATTTable.Rows[i - 1]["form_id"]), out tmpCatIdx, out tmpFormIdx);
                    //状态显示
                    switch (formDM.etiFormCat[tmpCatIdx].etiForms[tmpFormIdx].formSelection)
                    {
                        // mustNotSelect always gives 不适用; the other two selection kinds take their
                        // text from formValid. A selection value not listed here leaves fileStatus
                        // unset.
                        case etiDataModel.formSelectionEnum.mustNotSelect:
                            dr["fileStatus"] = "不适用";
                            break;
                        case etiDataModel.formSelectionEnum.userSelect:
                        case etiDataModel.formSelectionEnum.mustSelect:
                            switch (formDM.etiFormCat[tmpCatIdx].etiForms[tmpFormIdx].formValid)
                            {
                                case etiDataModel.formValidEnum.notValid:
                                    dr["fileStatus"] = "已忽略";
                                    break;
                                case etiDataModel.formValidEnum.valid:
                                    dr["fileStatus"] = "未填写";
                                    break;
                                case etiDataModel.formValidEnum.saved:
                                    dr["fileStatus"] = "已保存";
                                    break;
                            }
                            break;
                    }
                    // A row marked 不适用 is skipped before it is added, so neither formValidDT nor
                    // row2FormIdx gets an entry and the two stay the same length.
                    if (dr["fileStatus"].ToString() == "不适用")
                    {
                        continue;
                    }
                    dr["formValid"] = formDM.etiFormCat[tmpCatIdx].etiForms[tmpFormIdx].formValid;
                    formValidDT.Rows.Add(dr);
                    //保存行对应表格的idx
                    int[] currIdx = { tmpCatIdx, tmpFormIdx };
                    // Added in the same step as the row, so formValidDT row i and row2FormIdx[i]
                    // describe the same form.
                    row2FormIdx.Add(currIdx);
                }
            }
            // The category's own forms are handled like the category-4 rows above and appended
            // after them.
            DataTable dt = formDM.getFormDefByCatIDWithOrder(catID);

            for (int i = 1; i <= dt.Rows.Count; i++)
            {
                int tmpCatIdx, tmpFormIdx;

                DataRow dr = formValidDT.NewRow();
                dr["formCode"] = Convert.ToString(dt.Rows[i - 1]["form_code"]);
                dr["formTitle"] = Convert.ToString(dt.Rows[i - 1]["form_title"]);
                formDM.getFrmIdxByFrmID(Convert.ToInt32(dt.Rows[i - 1]["form_id"]), out tmpCatIdx, out tmpFormIdx);
                //状态显示
                switch (formDM.etiFormCat[tmpCatIdx].etiForms[tmpFormIdx].formSelection)
                {
                    case etiDataModel.formSelectionEnum.mustNotSelect:
                        dr["fileStatus"] = "不适用";
                        break;
                    case etiDataModel.formSelectionEnum.userSelect:
                    case etiDataModel.formSelectionEnum.mustSelect:
                        switch (formDM.etiFormCat[tmpCatIdx].etiForms[tmpFormIdx].formValid)
                        {
                            case etiDataModel.formValidEnum.notValid:
                                dr["fileStatus"] = "已忽略";
                                break;
                            case etiDataModel.formValidEnum.valid:
                                dr["fileStatus"] = "未填写";
                                break;
                            case etiDataModel.formValidEnum.saved:
                                dr["fileStatus"] = "已保存";
                                break;
                        }
                        break;
                }
                if (dr["fileStatus"] == "不适用")
                {
                    continue;
                }
                dr["formValid"] = formDM.etiFormCat[tmpCatIdx].etiForms[tmpFormIdx].formValid;
                formValidDT.Rows.Add(dr);
                //保存行对应表格的idx
                int[] currIdx = { tmpCatIdx, tmpFormIdx };
                row2FormIdx.Add(currIdx);
            }

            // The grid has no scrollbars, so its height covers the header plus every row at 35
            // pixels each, plus 2. For example, 5 rows give 6 * 35 + 2 = 212.
            dgvFormListByCatID.Height = (formValidDT.Rows.Count + 1) * 35 + 2;
            // Binding here makes dgvFormListByCatID.Rows.Count equal formValidDT's row count.
            // Adding rows is disabled, so there is no extra new-row line, and the three passes
            // below can use that count to index formValidDT and row2FormIdx.
            dgvFormListByCatID.DataSource = formValidDT;

            //表单顺序调整[必选表单 选填表单 不适用表单]
            for (int i = 0; i < dgvFormListByCatID.Rows.Count; i++)
            {
                // Each pass goes over every row and appends the rows of one selection kind to both
                // table and newrow2FormIdx. A row whose selection is none of the three kinds never
                // reaches table. A DataRow made by NewRow but not added is simply dropped.
                DataRow dr = table.NewRow();
                if (formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formSelection == etiDataModel.formSelectionEnum.mustSelect)
                {
                    int[] tmpidx = { row2FormIdx[i][0], row2FormIdx[i][1] };
                    newrow2FormIdx.Add(tmpidx);
                    dr["formCode"] = Convert.ToString(formValidDT.Rows[i]["formCode"]);
                    dr["formTitle"] = Convert.ToString(formValidDT.Rows[i]["formTitle"]);
                    dr["fileStatus"] = Convert.ToString(formValidDT.Rows[i]["fileStatus"]);
                    // The checkbox value is read again from the model, not copied from
                    // formValidDT. Convert.ToBoolean on the enum is true for any nonzero
                    // underlying value.
                    dr["formValid"] = Convert.ToBoolean(formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formValid);
                    table.Rows.Add(dr);
                }
            }
            if (catID == 7)
            {
                // For category 7 the outer loop runs over these codes, so optional forms appear in
                // the array's order, not the model's. An optional form whose code is missing from
                // the array is not added.
                string[] estateSortArry = { "A107010", "A107011", "A107012", "A107013", "A107014", "A107015", "A107020", "A107030", "A107040", "A107041", "A107042", "A107050" };
                for (int n = 0; n < estateSortArry.Length; n++)
                {
                    for (int i = 0; i < dgvFormListByCatID.Rows.Count; i++)
                    {
                        DataRow dr = table.NewRow();
                        if (formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formSelection == etiDataModel.formSelectionEnum.userSelect
                            && formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formCode == estateSortArry[n])
                        {
                            int[] tmpidx = { row2FormIdx[i][0], row2FormIdx[i][1] };
                            newrow2FormIdx.Add(tmpidx);
                            dr["formCode"] = Convert.ToString(formValidDT.Rows[i]["formCode"]);
                            dr["formTitle"] = Convert.ToString(formValidDT.Rows[i]["formTitle"]);
                            dr["fileStatus"] = Convert.ToString(formValidDT.Rows[i]["fileStatus"]);
                            dr["formValid"] = Convert.ToBoolean(formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formValid);
                            table.Rows.Add(dr);
                        }
                    }
                }
            }
            else
            {
                // In the other categories, optional forms keep the order from formValidDT.
                for (int i = 0; i < dgvFormListByCatID.Rows.Count; i++)
                {
                    DataRow dr = table.NewRow();
                    if (formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formSelection == etiDataModel.formSelectionEnum.userSelect)
                    {
                        int[] tmpidx = { row2FormIdx[i][0], row2FormIdx[i][1] };
                        newrow2FormIdx.Add(tmpidx);
                        dr["formCode"] = Convert.ToString(formValidDT.Rows[i]["formCode"]);
                        dr["formTitle"] = Convert.ToString(formValidDT.Rows[i]["formTitle"]);
                        dr["fileStatus"] = Convert.ToString(formValidDT.Rows[i]["fileStatus"]);
                        dr["formValid"] = Convert.ToBoolean(formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formValid);
                        table.Rows.Add(dr);
                    }
                }
            }
            // The last pass appends forms whose selection is mustNotSelect.
            for (int i = 0; i < dgvFormListByCatID.Rows.Count; i++)
            {
                DataRow dr = table.NewRow();
                if (formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formSelection == etiDataModel.formSelectionEnum.mustNotSelect)
                {
                    int[] tmpidx = { row2FormIdx[i][0], row2FormIdx[i][1] };
                    newrow2FormIdx.Add(tmpidx);
                    dr["formCode"] = Convert.ToString(formValidDT.Rows[i]["formCode"]);
                    dr["formTitle"] = Convert.ToString(formValidDT.Rows[i]["formTitle"]);
                    dr["fileStatus"] = Convert.ToString(formValidDT.Rows[i]["fileStatus"]);
                    dr["formValid"] = Convert.ToBoolean(formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formValid);
                    table.Rows.Add(dr);
                }
            }
            // From here on the grid rows follow table and newrow2FormIdx; formatDataTable, which
            // runs next, depends on both.
            dgvFormListByCatID.DataSource = table;

            //设置表格样式
            formatDataTable();
        }

        /// <summary>
        /// Reads each row's status text to colour it, then sets whether its checkbox can be edited
        /// from the model entry at newrow2FormIdx[i]. newrow2FormIdx must have at least as many
        /// entries as the grid has rows.
        /// </summary>
        public void formatDataTable()
        {
            for (int i = 0; i < dgvFormListByCatID.Rows.Count; i++)
            {
                // Index 3 is fileStatus because of the column order formCode, formTitle,
                // formValid, fileStatus set on the grid.
                switch (Convert.ToString(dgvFormListByCatID.Rows[i].Cells[3].Value))
                {
                    case "未填写":
                        setRowFormat(i, true);
                        // Setting Style to null puts the cell back to the grid defaults, and the
                        // next read of Style returns a fresh style object. Colours set after the
                        // reset therefore do not pile up on earlier ones.
                        dgvFormListByCatID.Rows[i].Cells["fileStatus"].Style = null;
                        break;
                    case "已填写":
                        setRowFormat(i, true);
                        dgvFormListByCatID.Rows[i].Cells["fileStatus"].Style = null;
                        dgvFormListByCatID.Rows[i].Cells["fileStatus"].Style.ForeColor = Color.FromArgb(216, 34, 13);
                        break;
                    case "已保存":
                        setRowFormat(i, true);
                        dgvFormListByCatID.Rows[i].Cells["fileStatus"].Style = null;
                        dgvFormListByCatID.Rows[i].Cells["fileStatus"].Style.BackColor = Color.FromArgb(145, 210, 228);
                        dgvFormListByCatID.Rows[i].Cells["fileStatus"].Style.ForeColor = Color.FromArgb(0, 103, 48);
                        break;
                    case "不适用":
                    case "已忽略":
                        setRowFormat(i, false);
                        dgvFormListByCatID.Rows[i].Cells["fileStatus"].Style = null;
                        break;
                }
                //选择框是否可编辑
                switch (formDM.etiFormCat[newrow2FormIdx[i][0]].etiForms[newrow2FormIdx[i][1]].formSelection)
                {
                    // Only userSelect rows get an editable checkbox; CellClick also refuses the
                    // other kinds.
                    case etiDataModel.formSelectionEnum.mustNotSelect:
                    case etiDataModel.formSelectionEnum.mustSelect:
                        dgvFormListByCatID.Rows[i].Cells["formValid"].ReadOnly = true;
                        break;
                    case etiDataModel.formSelectionEnum.userSelect:
                        dgvFormListByCatID.Rows[i].Cells["formValid"].ReadOnly = false;
                        dgvFormListByCatID.Rows[i].Cells["formValid"].Style = null;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads Rows.Count and Top from the grid, so it should be called after the rows are bound.
        /// </summary>
        public void setPanelHeight(int parentHeight)
        {
            // The grid's top offset inside the panel (110 as designed, more where the panel is
            // scaled to a larger font); the header and rows use 35 pixels each, plus 3. With 4
            // rows: 110 + 175 + 3 = 288. A taller result is capped at parentHeight - 25, and the
            // scrollable container then scrolls.
            if (dgvFormListByCatID.Top + (dgvFormListByCatID.Rows.Count + 1) * 35 + 3 > parentHeight)
            {
                this.Height = parentHeight - 25;
            }
            else
            {
                this.Height = dgvFormListByCatID.Top + (dgvFormListByCatID.Rows.Count + 1) * 35 + 3;
            }
            lblFormList.Focus(); //加焦点打开时不会自动选择第一项
        }

        /// <summary>
        /// Highlights the title (column 1) only on rows whose checkbox is set, which are the rows
        /// CellClick opens. RowIndex -1 is the header row.
        /// </summary>
        private void dgvFormListByCatID_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1 && Convert.ToBoolean(dgvFormListByCatID.Rows[e.RowIndex].Cells["formValid"].Value))
            {
                dgvFormListByCatID.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = SystemColors.Highlight;
            }
        }

        /// <summary>
        /// Puts back the normal text colour that CellMouseEnter replaced.
        /// </summary>
        private void dgvFormListByCatID_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1 && Convert.ToBoolean(dgvFormListByCatID.Rows[e.RowIndex].Cells["formValid"].Value))
            {
                dgvFormListByCatID.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = SystemColors.ControlText;
            }
        }

        private void dgvFormListByCatID_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// An active row gets the grid defaults back by setting its style to null. An inactive row
        /// is greyed by changing the colours of the row's default style.
        /// </summary>
        private void setRowFormat(int rowIdx, bool active)
        {
            if (active)
            {
                dgvFormListByCatID.Rows[rowIdx].DefaultCellStyle = null;
            }
            else
            {
                dgvFormListByCatID.Rows[rowIdx].DefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
                dgvFormListByCatID.Rows[rowIdx].DefaultCellStyle.BackColor = SystemColors.GradientInactiveCaption;
            }
        }

        /// <summary>
        /// Handles both CellClick and CellDoubleClick.
        /// </summary>
        private void dgvFormListByCatID_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the selection so clicking a cell leaves no row highlighted.
            dgvFormListByCatID.ClearSelection();
            // A click on the title of a checked row passes its form code to the FormFillinUC five
            // parent levels up. The cast throws InvalidCastException if this control sits at a
            // different depth.
            if (e.RowIndex >= 0 && e.ColumnIndex == 1 && Convert.ToBoolean(dgvFormListByCatID.Rows[e.RowIndex].Cells["formValid"].Value))
            {
                ((FormFillinUC)this.Parent.Parent.Parent.Parent.Parent).tvFormCatNodeSelected(dgvFormListByCatID.Rows[e.RowIndex].Cells["formCode"].Value.ToString());
            }
            // Column 2 is the formValid checkbox.
            if (e.RowIndex >= 0 && e.ColumnIndex == 2)
            {
                // Commits any pending edit so the checkbox's Value is settled before the checks
                // below read it.
                dgvFormListByCatID.CommitEdit(DataGridViewDataErrorContexts.CurrentCellChange);
                // A form whose state comes from the basic-info table is refused here, and the
                // return skips the save and the restyle.
                if (formDM.etiFormCat[newrow2FormIdx[e.RowIndex][0]].etiForms[newrow2FormIdx[e.RowIndex][1]].formSelection != etiDataModel.formSelectionEnum.userSelect)
                {
                    XtraMessageBox.Show("此表填写状态由基础信息表确定， 无法在此处自主选择!", "注意", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // An unchecked box starts the include path: Yes sets 未填写 and marks the form valid
                // in the model, and No writes 0 back to the cell.
                if (!Convert.ToBoolean(dgvFormListByCatID.Rows[e.RowIndex].Cells["formValid"].Value))
                {
                    if (XtraMessageBox.Show(string.Format("您确定要选择填列{0}表吗？", formDM.etiFormCat[newrow2FormIdx[e.RowIndex][0]].etiForms[newrow2FormIdx[e.RowIndex][1]].formCode), "更改填写表格", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        dgvFormListByCatID.Rows[e.RowIndex].Cells["fileStatus"].Value = "未填写";
                        dgvFormListByCatID.Rows[e.RowIndex].Cells["formValid"].Value = 1;
                        //更新数据集
                        formDM.setValidByFormIndex(newrow2FormIdx[e.RowIndex][0], newrow2FormIdx[e.RowIndex][1], etiDataModel.formValidEnum.valid);
                    }
                    else
                    {
                        dgvFormListByCatID.Rows[e.RowIndex].Cells["formValid"].Value = 0;
                    }
                }
                else
                {
                    // Clearing a form's selection can wipe its stored data, so the user confirms
                    // first and a wait form stays up while setValidByFormIndex runs.
                    if (XtraMessageBox.Show("所有未被选择表格中的历史数据将被清除,您确定吗？", "表格选择确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        dgvFormListByCatID.Rows[e.RowIndex].Cells["fileStatus"].Value = "已忽略";
                        dgvFormListByCatID.Rows[e.RowIndex].Cells["formValid"].Value = 0;
                        // The IsSplashFormVisible checks stop ShowWaitForm from opening a second
                        // form and CloseWaitForm from running when no form is shown.
                        if (!splashScreenManager.IsSplashFormVisible)
                        {
                            splashScreenManager.ShowWaitForm();
                        }
                        splashScreenManager.SetWaitFormCaption("正在清理数据...");
                        splashScreenManager.SetWaitFormDescription("请稍候");

                        //更新数据集
                        formDM.setValidByFormIndex(newrow2FormIdx[e.RowIndex][0], newrow2FormIdx[e.RowIndex][1], etiDataModel.formValidEnum.notValid);

                        if (splashScreenManager.IsSplashFormVisible)
                        {
                            splashScreenManager.CloseWaitForm();
                        }
                    }
                    else
                    {
                        // Declining puts the checkbox back to checked.
                        dgvFormListByCatID.Rows[e.RowIndex].Cells["formValid"].Value = 1;
                    }
                }
                lblFormList.Focus(); //加焦点打开时不会自动选择第一项
                // Runs after either answer: the model's valid states are saved, the rows are
                // restyled from the status texts just written, and the main form, reached by
                // casting ParentForm to mainForm, recounts.
                formDM.saveFormValidDataEntry();
                formatDataTable();
                //重新计算表校验计数
                ((mainForm)this.ParentForm).numShow();
            }
        }

        private void cbConfirmFormSelection_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restyles the grid whenever it is shown or hidden. The row check prevents running before
        /// any build has filled newrow2FormIdx.
        /// </summary>
        private void dgvFormListByCatID_VisibleChanged(object sender, EventArgs e)
        {
            if (dgvFormListByCatID.Rows.Count > 0)
            {
                formatDataTable();
            }
        }

        /// <summary>
        /// Clears the selection so no row starts out highlighted.
        /// </summary>
        private void FormFillinFrontPanelUC_Load(object sender, EventArgs e)
        {
            dgvFormListByCatID.ClearSelection();
        }
    }
}

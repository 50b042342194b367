/*
 * Shows the tax forms of data-model categories 2 to 8 in a grid, lets the user switch the check
 * state of forms marked as user-selectable, and saves every choice back to the shared
 * etiDataModel. setDataModel must run first: it builds formValidDT in model order and records each
 * row's {category, form} pair in row2FormIdx. setFormValidTable then rebuilds the grid into three
 * groups and fills newrow2FormIdx, which the click and confirm handlers use to map grid rows back
 * to the model. The buttons hide this control and show sibling panels that are looked up by name
 * in Parent.Controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using ValdaTor.DALs;


namespace ValdaTor.Panels.FormSelection
{
    public partial class FormSelEndPanelUC : UserControl
    {
        /// <summary>
        /// Every read and write of form state goes through this model; it is null until
        /// setDataModel is called, and Load also reads taxPayerID from it.
        /// </summary>
        private etiDataModel formDM;
        /// <summary>
        /// Makes the background save and the updateUserDataEntryByFormIndex(0, 1) call run only
        /// once per control instance.
        /// </summary>
        private Boolean HAVEupdateUserDataEntry = false;

        DataTable formDefDT = new DataTable();
        /// <summary>
        /// Rows stay in model order and the table is never reordered; setFormValidTable reads code
        /// and title from it on every rebuild.
        /// </summary>
        DataTable formValidDT = new DataTable();
        /// <summary>
        /// Entry i holds {category, form} for row i of formValidDT, so the list and the table must
        /// grow together.
        /// </summary>
        List<int[]> row2FormIdx = new List<int[]>();
        /// <summary>
        /// Entry i holds {category, form} for grid row i after setFormValidTable; it is empty until
        /// that method has run.
        /// </summary>
        List<int[]> newrow2FormIdx = new List<int[]>();

        public FormSelEndPanelUC()
        {
            InitializeComponent();

            // These names equal the DataPropertyName of the designer's columns, so binding fills
            // those columns instead of adding new ones.
            formValidDT.Columns.Add("formCode", typeof(System.String));
            formValidDT.Columns.Add("formTitle", typeof(System.String));
            formValidDT.Columns.Add("formValid", typeof(System.Boolean));
            formValidDT.Columns.Add("formStatus", typeof(System.String));

            // Only code and title are locked; formValid and formStatus must stay writable so the
            // grid and the rebuild can set them.
            formValidDT.Columns["formCode"].ReadOnly = true;
            formValidDT.Columns["formTitle"].ReadOnly = true;
        }

        public void setDataModel(etiDataModel tmpDM)
        {
            formDM = tmpDM;

            // Covers categories 2 through 8, so etiFormCat needs at least nine entries.
            for (int CatIdx = 2; CatIdx < 9; CatIdx++)
            {
                for (int FormIdx = 0; FormIdx < formDM.etiFormCat[CatIdx].etiForms.Count; FormIdx++)
                {
                    // Category 2 contributes only its first form. For example, a category 2 with
                    // three forms adds {2,0} only.
                    if (CatIdx == 2 && FormIdx > 0)//去除0909集团合并申报企业成员企业信息表，其申报在集团合并申报表模块中进行。
                        continue;
                    // The pair is added just before its row, so the list index equals the row
                    // index.
                    int[] tmpIdx = { CatIdx, FormIdx };
                    row2FormIdx.Add(tmpIdx);
                    DataRow row = formValidDT.NewRow();

                    row["formCode"] = Convert.ToString(formDM.etiFormCat[CatIdx].etiForms[FormIdx].formCode);
                    row["formTitle"] = Convert.ToString(formDM.etiFormCat[CatIdx].etiForms[FormIdx].formTitle);
                    row["formValid"] = Convert.ToBoolean(formDM.etiFormCat[CatIdx].etiForms[FormIdx].formValid);
                    // Placeholder text; setFormValidTable replaces it with the group label.
                    row["formStatus"] = Convert.ToString("填写说明");
                    formValidDT.Rows.Add(row);
                }
            }
            // The grid has no scroll bars, so it is sized to show every row: rows and header are
            // each 35 px, plus 5. For example, 10 rows give (10 + 1) * 35 + 5 = 390.
            dgvFormListValid.Height = (formValidDT.Rows.Count + 1) * 35 + 5;
            dgvFormListValid.DataSource = formValidDT;
            // Leaves 100 px below the grid. With the designer's Y of 132 and a 390 px grid, the
            // height becomes 622.
            this.Height = dgvFormListValid.Location.Y + dgvFormListValid.Height + 100;
        }

        public void setTitleText(int frmInvalidTotal)
        {
        }

        /// <summary>
        /// Rebuilds the grid as must-select forms in model order, then user-select forms in the
        /// order of userSelectList, then must-not-select forms in model order. A user-select form
        /// whose code is not in the list, or a form with any other selection value, is left out.
        /// Check states are read fresh from the model, so changes made by the click handler appear
        /// here.
        /// </summary>
        public void setFormValidTable()
        {
            //建立新的排序表
            DataTable newFormValidDT = new DataTable();
            newFormValidDT.Columns.Add("formCode", typeof(System.String));
            newFormValidDT.Columns.Add("formTitle", typeof(System.String));
            newFormValidDT.Columns.Add("formValid", typeof(System.Boolean));
            newFormValidDT.Columns.Add("formStatus", typeof(System.String));

            newFormValidDT.Columns["formCode"].ReadOnly = true;
            newFormValidDT.Columns["formTitle"].ReadOnly = true;

            Int32 count = 0;
            // Counts rows left unchecked after the rebuild, across all three groups; the count
            // goes into lblTitle.
            Int32 hiddenUnselectedCount = 0;    //用户选择主动不填写的表格
            // Cleared so that its indexes restart at 0 along with the new table's rows.
            newrow2FormIdx.Clear();

            //首先把"必填"的表格加入到newFormValidDT中
            for (int i = 0; i < formValidDT.Rows.Count; i++)
            {
                DataRow row = newFormValidDT.NewRow();
                // A row is created on every pass but is added only when the form matches this
                // group.
                if (formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formSelection == etiDataModel.formSelectionEnum.mustSelect)
                {
                    //完成newrow2FormIdx精准定位
                    int[] tmpIdx = { row2FormIdx[i][0], row2FormIdx[i][1] };
                    newrow2FormIdx.Add(tmpIdx);

                    row["formCode"] = Convert.ToString(formValidDT.Rows[i]["formCode"]);
                    row["formTitle"] = Convert.ToString(formValidDT.Rows[i]["formTitle"]);
                    // Reads the model, not formValidDT, because formValidDT keeps the check states
                    // it had when setDataModel ran.
                    row["formValid"] = Convert.ToBoolean(formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formValid);
                    row["formStatus"] = Convert.ToString("必填");

                    newFormValidDT.Rows.Add(row);
                }
            }

            //依次把"选填"的表进行添加
            String[] userSelectList = new String[] {"A100000","A101010","A101020","A102010","A102020",
                                                        "A103000","A104000","A105000","A105010","A105020",
                                                        "A105030","A105040","A105050","A105060","A105070",
                                                        "A105080","A105081","A105090","A105091","A105100",
                                                        "A105110","A105120","A106000","A107010","A107011",
                                                        "A107012","A107013","A107014","A107015","A107020",
                                                        "A107030","A107040","A107041","A107042","A107050",
                                                        "A108000","A108010","A108020","A108030","A109000",
                                                        "A109010"};

            // The outer loop runs over the code list and the inner one over all rows, so the list
            // sets the order. A code that matches two rows adds both.
            for (int i = 0; i < userSelectList.Length; i++)
            {
                for (int j = 0; j < formValidDT.Rows.Count; j++)
                {
                    DataRow row = newFormValidDT.NewRow();
                    if (formDM.etiFormCat[row2FormIdx[j][0]].etiForms[row2FormIdx[j][1]].formSelection == etiDataModel.formSelectionEnum.userSelect 
                        && formDM.etiFormCat[row2FormIdx[j][0]].etiForms[row2FormIdx[j][1]].formCode == userSelectList[i])
                    {
                        //完成newrow2FormIdx精准定位
                        int[] tmpIdx = { row2FormIdx[j][0], row2FormIdx[j][1] };
                        newrow2FormIdx.Add(tmpIdx);

                        row["formCode"] = Convert.ToString(formValidDT.Rows[j]["formCode"]);
                        row["formTitle"] = Convert.ToString(formValidDT.Rows[j]["formTitle"]);
                        row["formValid"] = Convert.ToBoolean(formDM.etiFormCat[row2FormIdx[j][0]].etiForms[row2FormIdx[j][1]].formValid);
                        row["formStatus"] = Convert.ToString("选填");

                        newFormValidDT.Rows.Add(row);
                    }
                }
            }

            //最后把"必不填"的表格加入到newFormValidDT中
            for (int i = 0; i < formValidDT.Rows.Count; i++)
            {
                DataRow row = newFormValidDT.NewRow();
                if (formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formSelection == etiDataModel.formSelectionEnum.mustNotSelect)
                {
                    //完成newrow2FormIdx精准定位
                    int[] tmpIdx = { row2FormIdx[i][0], row2FormIdx[i][1] };
                    newrow2FormIdx.Add(tmpIdx);

                    row["formCode"] = Convert.ToString(formValidDT.Rows[i]["formCode"]);
                    row["formTitle"] = Convert.ToString(formValidDT.Rows[i]["formTitle"]);
                    row["formValid"] = Convert.ToBoolean(formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formValid);
                    row["formStatus"] = Convert.ToString("必不填");

                    newFormValidDT.Rows.Add(row);
                }
            }

            // Rebinding replaces every grid row. formValidDT stays unchanged, so later rebuilds
            // start again from model order.
            dgvFormListValid.DataSource = newFormValidDT;


            //根据formStatus对显示样式进行判断
            for (int r = 0; r < dgvFormListValid.Rows.Count; r++)
            {
                if (dgvFormListValid.Rows[r].Cells[3].Value == "选填")
                {
                    dgvFormListValid.Rows[r].DefaultCellStyle.BackColor = Color.FromArgb(239, 239, 239);
                    dgvFormListValid.Rows[r].DefaultCellStyle.SelectionBackColor = Color.FromArgb(239, 239, 239);
                }
                if (dgvFormListValid.Rows[r].Cells[3].Value == "必不填")
                {
                    dgvFormListValid.Rows[r].DefaultCellStyle.BackColor = Color.FromArgb(220, 221, 221);
                    dgvFormListValid.Rows[r].DefaultCellStyle.SelectionBackColor = Color.FromArgb(220, 221, 221);
                }
                // Both required and excluded rows count whenever their box is unchecked. For
                // example, two excluded rows plus one user-select row left off give 3.
                if (!Convert.ToBoolean(dgvFormListValid.Rows[r].Cells["formValid"].Value))
                {
                    hiddenUnselectedCount++;
                }
            }

            lblTitle.Text = string.Format("根据你的基本信息及问卷，一共帮您减少了 {0} 张表的填列！", hiddenUnselectedCount);
        }

        /// <summary>
        /// Clears the confirmation flag and returns to the sibling named "FormWizardPanel", which
        /// must exist in Parent.Controls.
        /// </summary>
        private void btnRestartQuiz_Click(object sender, EventArgs e)
        {
            formDM.formSelectionConfirm = false;
            this.Visible = false;
            this.Parent.Controls["FormWizardPanel"].Visible = true;
            ((mainForm)this.ParentForm).flgWizardCompleted = false;
        }

        /// <summary>
        /// The wait form covers the switch to "PanelDataImport". The selection is saved before the
        /// worker starts, and the worker saves again only on its first run. RunWorkerAsync throws
        /// InvalidOperationException if the worker is still busy.
        /// </summary>
        private void btnBeginFillForm_Click(object sender, EventArgs e)
        {
            // The wait form is opened only if it is not already showing, and at the end it is
            // closed only if it is showing.
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }

            this.Visible = false;
            ((mainForm)this.ParentForm).clearChooseFormColor();
            this.Parent.Controls["PanelDataImport"].Visible = true;
            ((global::ValdaTor.Forms.PanelDataImport)this.Parent.Controls["PanelDataImport"]).showMain();

            formDM.saveFormValidDataEntry();

            backgroundWorker1.RunWorkerAsync();

            dgvFormListValid.ClearSelection();

            if (splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.CloseWaitForm();
            }

        }

        /// <summary>
        /// Also handles CellDoubleClick. Only clicks on column 2 (formValid) in data rows act. The
        /// row is mapped to the model through newrow2FormIdx, so setFormValidTable must have run.
        /// </summary>
        private void dgvFormListValid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvFormListValid.ClearSelection();

            if (e.ColumnIndex == 2)
            {
                if (e.RowIndex < 0)
                    return;

                // Changes are blocked while the selection is confirmed.
                if (cbConfirmFormSelection.Checked == true)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("取消申报表选择确认框后方可更改!", "注意", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Required and excluded forms only show a notice; only user-select forms can be
                // changed.
                if (formDM.etiFormCat[newrow2FormIdx[e.RowIndex][0]].etiForms[newrow2FormIdx[e.RowIndex][1]].formSelection != etiDataModel.formSelectionEnum.userSelect)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("此表填写状态由基础信息表确定， 无法在此处自主选择!", "注意", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Commits the pending check-box edit so that the Value read next reflects the
                    // click.
                    dgvFormListValid.CommitEdit(DataGridViewDataErrorContexts.CurrentCellChange);

                    // An unchecked value asks whether to turn the form on; a checked value asks
                    // whether to turn it off, with a warning that data will be cleared.
                    if (!Convert.ToBoolean(dgvFormListValid.Rows[e.RowIndex].Cells["formValid"].Value))
                    {
                        if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("您确定要选择填列{0}表吗？", formDM.etiFormCat[newrow2FormIdx[e.RowIndex][0]].etiForms[newrow2FormIdx[e.RowIndex][1]].formCode),
                            "更改填写表格", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            setRowFormat(e.RowIndex, true);
                            dgvFormListValid.Rows[e.RowIndex].Cells["formValid"].Value = 1;
                            // After the model changes, the grid is rebuilt from the model and the
                            // visibility handler applies the read-only rules again. The row keeps
                            // its place because user-select order comes from userSelectList, not
                            // from the check state.
                            formDM.setValidByFormIndex(newrow2FormIdx[e.RowIndex][0], newrow2FormIdx[e.RowIndex][1], etiDataModel.formValidEnum.valid);
                            setFormValidTable();
                            FormSelEndPanelUC_VisibleChanged(null, null);
                        }
                        else
                        {
                            // Answering No resets the cell and rebuilds from the model, which was
                            // not changed.
                            setRowFormat(e.RowIndex, false);
                            dgvFormListValid.Rows[e.RowIndex].Cells["formValid"].Value = 0;
                            setFormValidTable();
                            FormSelEndPanelUC_VisibleChanged(null, null);
                        }
                    }
                    else
                    {
                        if (DevExpress.XtraEditors.XtraMessageBox.Show("所有未被选择表格中的历史数据将被清除,您确定吗？", "表格选择确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            setRowFormat(e.RowIndex, false);
                            dgvFormListValid.Rows[e.RowIndex].Cells["formValid"].Value = 0;

                            // The wait form with the cleanup caption stays open while the model
                            // marks the form not valid.
                            if (!splashScreenManager.IsSplashFormVisible)
                            {
                                splashScreenManager.ShowWaitForm();
                            }
                            splashScreenManager.SetWaitFormCaption("正在清理数据...");
                            splashScreenManager.SetWaitFormDescription("请稍候");

                            formDM.setValidByFormIndex(newrow2FormIdx[e.RowIndex][0], newrow2FormIdx[e.RowIndex][1], etiDataModel.formValidEnum.notValid);

                            if (splashScreenManager.IsSplashFormVisible)
                            {
                                splashScreenManager.CloseWaitForm();
                            }

                            setFormValidTable();
                            FormSelEndPanelUC_VisibleChanged(null, null);
                        }
                        else
                        {
                            setRowFormat(e.RowIndex, true);
                            dgvFormListValid.Rows[e.RowIndex].Cells["formValid"].Value = 1;
                            setFormValidTable();
                            FormSelEndPanelUC_VisibleChanged(null, null);
                        }
                    }
                    // Runs after every handled click on a user-select row, including ones answered
                    // No.
                    formDM.saveFormValidDataEntry();
                }
            }
        }

        /// <summary>
        /// Also called directly with null arguments after each rebuild and from Load. It ignores
        /// both arguments and ends by calling numShow on the main form.
        /// </summary>
        private void FormSelEndPanelUC_VisibleChanged(object sender, EventArgs e)
        {
            // An empty grid skips the row rules, but numShow still runs.
            if (dgvFormListValid.Rows.Count > 0)
            {
                //固定纳税人基本信息一行  大部分系统取不到纳税人名称时需要进入该表
                dgvFormListValid.Rows[0].Cells[2].ReadOnly = true;

                for (int i = 0; i < dgvFormListValid.Rows.Count; i++)
                {
                    for (int j = 0; j < newrow2FormIdx.Count; j++)
                    {
                        if (dgvFormListValid.Rows[i].Cells["formCode"].Value == formDM.etiFormCat[newrow2FormIdx[j][0]].etiForms[newrow2FormIdx[j][1]].formCode)
                        {
                            if (!Convert.ToBoolean(formDM.etiFormCat[newrow2FormIdx[i][0]].etiForms[newrow2FormIdx[i][1]].formValid))
                            {
                                setRowFormat(i, false);
                            }
                            else
                            {
                                setRowFormat(i, true);
                            }
                            
                            switch (formDM.etiFormCat[newrow2FormIdx[i][0]].etiForms[newrow2FormIdx[i][1]].formSelection)
                            {
                                case etiDataModel.formSelectionEnum.mustNotSelect:
                                case etiDataModel.formSelectionEnum.mustSelect:
                                    // Required and excluded forms are locked; only user-select
                                    // cells are unlocked for editing.
                                    dgvFormListValid.Rows[i].Cells["formValid"].ReadOnly = true;
                                    dgvFormListValid.Rows[i].Cells["formValid"].Style = null;
                                    break;
                                case etiDataModel.formSelectionEnum.userSelect:
                                    dgvFormListValid.Rows[i].Cells["formValid"].ReadOnly = false;
                                    dgvFormListValid.Rows[i].Cells["formValid"].Style = null;
                                    break;
                            }
                        }
                    }
                }
            }
            //启动计数器
            ((mainForm)this.ParentForm).numShow();
            
        }

        private void setRowFormat(int rowIdx, Boolean active)
        {
        }
        
        /// <summary>
        /// The main form initializes the fill-in panel before the sibling named "FormFillinUC" is
        /// shown. Afterwards this handler starts the same worker as btnBeginFillForm_Click.
        /// </summary>
        private void btnFormFillin_Click(object sender, EventArgs e)
        {
            ((mainForm)this.ParentForm).initializeFormFillinPanel();

            this.Visible = false;
            this.Parent.Controls["FormFillinUC"].Visible = true;
            ((mainForm)this.ParentForm).aceAccountingDataClick();

            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread. The flag is set only after both calls return, so if either call
        /// throws, a later run tries again.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (HAVEupdateUserDataEntry == false)
            {
                formDM.saveFormValidDataEntry();
                formDM.updateUserDataEntryByFormIndex(0, 1);
                HAVEupdateUserDataEntry = true;
            }
        }

        /// <summary>
        /// When the box is checked and the user answers Yes, the column is locked and the grid's
        /// current check states are written to the model row by row through newrow2FormIdx, then
        /// saved.
        /// </summary>
        private void cbConfirmFormSelection_CheckedChanged(object sender, EventArgs e)
        {
            if (cbConfirmFormSelection.Checked)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("所有未被选择表格中的历史数据将被清除,您确定吗？", "表格选择确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    formDM.formSelectionConfirm = true;
                    dgvFormListValid.Columns["formValid"].ReadOnly = true;
                    dgvFormListValid.Columns["formValid"].DefaultCellStyle.BackColor = SystemColors.GradientInactiveCaption;

                    for (int i = 0; i < dgvFormListValid.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvFormListValid.Rows[i].Cells["formValid"].Value))
                        {
                            formDM.setValidByFormIndex(newrow2FormIdx[i][0], newrow2FormIdx[i][1], etiDataModel.formValidEnum.valid);
                        }
                        else
                        {
                            formDM.setValidByFormIndex(newrow2FormIdx[i][0], newrow2FormIdx[i][1], etiDataModel.formValidEnum.notValid);
                        }
                    }
                    formDM.saveFormValidDataEntry();
                }
                else
                {
                    // Unchecking the box raises this handler again, and the inner call takes the
                    // else branch and clears the confirmation. Both calls then disable pnlButtons.
                    cbConfirmFormSelection.Checked = false;
                }
            }
            else
            {
                formDM.formSelectionConfirm = false;
                dgvFormListValid.Columns["formValid"].ReadOnly = false;
                // Setting the style to null drops the tinted back color. The getter on the next
                // line creates a fresh style, which gets only the centred alignment.
                dgvFormListValid.Columns["formValid"].DefaultCellStyle = null;
                dgvFormListValid.Columns["formValid"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // The restart, begin and fill buttons can be used only while the selection is
            // confirmed.
            pnlButtons.Enabled = formDM.formSelectionConfirm;
        }

        /// <summary>
        /// setDataModel must have run before the control loads, because taxPayerID is read here.
        /// For "guest", the button that leads to the import panel is hidden.
        /// </summary>
        private void FormSelEndPanelUC_Load(object sender, EventArgs e)
        {
            dgvFormListValid.ClearSelection();
            lblTitle.ForeColor = ValdaTor.DALs.CColor.fonttextBlack;
            if (formDM.taxPayerID == "guest")
            {
                btnBeginFillForm.Visible = false;
            }

            FormSelEndPanelUC_VisibleChanged(null, null);
        }

        private void panel12_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(CColor.fontGrey, 5);
            Pen p1 = new Pen(CColor.fontGrey, 2);

            e.Graphics.DrawLine(p, 10, 20, 200, 20);
            e.Graphics.DrawLine(p1, 200, 22, 2000, 22);

            e.Dispose();
        }

        /// <summary>
        /// Draws a 5 px line from x 5 to 200 at y 10, then a 2 px line from x 200 to 2000 at y 12.
        /// The panel is 752 px wide, so the thin line is clipped at its edge.
        /// </summary>
        private void panel12_Paint_1(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(CColor.fontGrey, 5);
            Pen p1 = new Pen(CColor.fontGrey, 2);

            e.Graphics.DrawLine(p, 5, 10, 200, 10);
            e.Graphics.DrawLine(p1, 200, 12, 2000, 12);

            e.Dispose();
        }

        /// <summary>
        /// Commits a check-box change as soon as the cell becomes dirty, so the bound value updates
        /// without leaving the cell.
        /// </summary>
        private void dgvFormListValid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvFormListValid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}

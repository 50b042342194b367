/*
 * User control that imports accounting data from a chosen file into the SQLite database and pushes
 * the imported values into the in-memory model. It then recalculates and saves each form that
 * received data, evaluates the risk rules against the file, and lists the warnings. setDataModel
 * must run before showMain, importAndEval or showForm, because all three read formDM.
 * Double-clicking a warning row opens a FormPreview for the form code in that row.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using DAL;
using ValdaTor.DALs;
using ValdaTor.Panels;

namespace ValdaTor.Forms
{
    /// <summary>
    /// 自动填表与风险预警：导入账套文件的会计数据，运行风险规则，列出预警；双击预警打开对应表单预览。
    /// </summary>
    public class PanelDataImport : UserControl
    {
        private etiDataModel formDM;
        public TextBox txtFile = new TextBox { Left = 40, Top = 60, Width = 560 };
        public Button btnBrowse = new Button { Text = "选择账套文件", Left = 610, Top = 58, Width = 110 };
        public Button btnImport = new Button { Text = "导入并预警", Left = 730, Top = 58, Width = 110 };
        public DataGridView dgvImport = new DataGridView { Left = 40, Top = 100, Width = 800, Height = 180, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        public DataGridView dgvRisk = new DataGridView { Left = 40, Top = 300, Width = 800, Height = 300, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public PanelDataImport()
        {
            Controls.Add(new Label { Text = "自动填表与风险预警", Left = 40, Top = 20, AutoSize = true, Font = new System.Drawing.Font(Font.FontFamily, 14) });
            Controls.AddRange(new Control[] { txtFile, btnBrowse, btnImport, dgvImport, dgvRisk });
            btnBrowse.Click += (s, e) =>
            {
                OpenFileDialog ofd = new OpenFileDialog { InitialDirectory = new GetURL().getmdbPath(), Filter = "账套文件|*.LanraniaInc|所有文件|*.*" };
                if (ofd.ShowDialog() == DialogResult.OK) txtFile.Text = ofd.FileName;
            };
            btnImport.Click += (s, e) => importAndEval();
            // RowIndex is -1 for the header row, so double-clicking a header opens nothing.
            dgvRisk.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) showForm(Convert.ToString(dgvRisk.Rows[e.RowIndex].Cells["表单"].Value)); };
        }

        public void setDataModel(etiDataModel tmpDM)
        {
            formDM = tmpDM;
        }

        /// <summary>
        /// 回到起始页：默认账套文件为 纳税人识别号-年度.LanraniaInc
        /// </summary>
        public void showMain()
        {
            // Both grids are cleared, so results from an earlier import do not remain on screen.
            txtFile.Text = new GetURL().getmdbPath() + formDM.taxPayerID + "-" + formDM.fiscalYear + ".LanraniaInc";
            dgvImport.DataSource = null;
            dgvRisk.DataSource = null;
        }

        public void importAndEval()
        {
            GetURL url = new GetURL();
            // The same mdw path is passed to the import and to the rule evaluator.
            string mdw = url.getkmdyPath() + "auditdas.mdw";
            // 与填表界面的查看科目余额表一致：账套文件不存在时提示，不导入
            if (!System.IO.File.Exists(txtFile.Text))
            {
                MessageBox.Show("未找到账套文件,请先使用科目对应工具。");
                return;
            }
            // rules is filled while the connection is open and is read after the connection is
            // closed.
            DataTable rules = new DataTable(), imported;
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + url.getdbPath()))
            {
                con.Open();
                imported = new AccessToSQLite().InsertSQLite(txtFile.Text, formDM.dataSetID, con, mdw);
                dgvImport.DataSource = imported;
                new SQLiteDataAdapter("select eval_id, form_code, bit1, bit2, bit3 from eti_eval_rule order by eval_id", con).Fill(rules);
                // 导入的数据（retrieve_type 3）写入模型中的数据项，填表界面即可显示
                SQLiteCommand cmd = new SQLiteCommand("select item_id, item_value from eti_user_data_entry where dataset_id=@datasetId and retrieve_type=3", con);
                cmd.Parameters.Add(new SQLiteParameter("@datasetId", formDM.dataSetID));
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                    {
                        // If the value is stored as text, it is parsed with the invariant culture,
                        // so "1234.5" reads the same wherever the local decimal separator is a
                        // comma. The model item is also marked with retrieveType 3.
                        formDM.setItemValueByItemID(Convert.ToDecimal(dr["item_value"], System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt32(dr["item_id"]));
                        formDM.getItemDataEntryByItemID(Convert.ToInt32(dr["item_id"])).retrieveType = 3;
                    }
            }
            // 收到数据的表按模型的公式计算（同 FormFillinUC）并保存，预览与导出即有合计
            foreach (DataRow r in imported.Rows)
            {
                int c, f;
                // Each imported row names a form code. It is resolved to category and form indexes
                // and then to the model's form object.
                formDM.getFrmIdxByFrmCode(r["form_code"].ToString(), out c, out f);
                etiForm form = formDM.etiFormCat[c].etiForms[f];
                // Every real and percent item is saved into the calculator before the formulas
                // run, so the formulas see the imported values.
                foreach (etiForm.itemDataEntry it in form.dataEntryList)
                    if (it.dataType == etiForm.itemDataTypeEnum.valueReal || it.dataType == etiForm.itemDataTypeEnum.valuePercent)
                        formDM.dataEntryCal.saveDataEntry(form.formID, it);
                // Form 51 is computed through formula set 44; every other form uses its own ID.
                formDM.dataEntryCal.calFormulaByFormID(form.formID == 51 ? 44 : form.formID);
                foreach (etiForm.itemDataEntry it in form.dataEntryList)
                    if (it.typeEquation && it.itemID != 5101 && it.itemID != 5102 && it.itemID != 5103)
                    {
                        if (it.dataType == etiForm.itemDataTypeEnum.valueStr) it.valueStr = formDM.dataEntryCal.readDataEntryString(form.formID, it);
                        else if (it.dataType != etiForm.itemDataTypeEnum.valueBool) it.valueReal = formDM.dataEntryCal.readDataEntryReal(form.formID, it);
                    }
                // Each form is saved right after it is recalculated, so a later failure does not
                // undo the forms already saved.
                formDM.updateUserDataEntryByFormIndex(c, f);
            }
            DataTable risk = new DataTable();
            risk.Columns.Add("规则");
            risk.Columns.Add("风险提示");
            risk.Columns.Add("表单");
            // Rules are evaluated against the imported file itself, which AccessUtil opens with
            // the same mdw path, not against the SQLite database.
            EvalDecisionDAL evalDAL = new EvalDecisionDAL(new AccessUtil().initDB(txtFile.Text, mdw));
            foreach (DataRow r in rules.Rows)
            {
                EvalFromEntry res = evalDAL.evalDecision(new EvalEntry { Eval_id = Convert.ToInt32(r["eval_id"]), Bit1 = r["bit1"].ToString(), Bit2 = r["bit2"].ToString(), Bit3 = r["bit3"].ToString() });
                // A null result is skipped. Each non-empty message among Bita, Bitb and Bitc
                // becomes its own row, so one rule can add up to three warnings that share its id
                // and form code.
                if (res == null) continue;
                foreach (string msg in new[] { res.Bita, res.Bitb, res.Bitc })
                    if (!string.IsNullOrEmpty(msg)) risk.Rows.Add(r["eval_id"], msg, r["form_code"]);
            }
            dgvRisk.DataSource = risk;
        }

        /// <summary>
        /// 主界面链接操作：只读预览预警所涉表单
        /// </summary>
        public void showForm(string formCode)
        {
            // The preview gets the shared model, so it shows the values this import has just
            // calculated.
            FormPreview p = new FormPreview();
            p.setDataModel(formDM);
            p.loadFormSelected(formCode);
            p.Show();
        }
    }
}

/*
 * Starts the main window as the program does, over a freshly installed database, and drives it
 * through its menu and panel methods. The constructor installs the database and shows mainForm. It
 * then pumps messages once, so start-up work finishes before any test runs. Dispose closes the
 * window, clears the SQLite connection pools and XDG_CONFIG_HOME, and then removes the database.
 * Assertions read the installed file through InstalledScalar, so they see what the program
 * committed. Message boxes raised inside synchronous calls are answered by 50 ms Windows Forms
 * timers, which tick inside the modal loop.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValdaTor.Tests
{
    /// <summary>The program as started: the main window on a fresh dbtax.db where GetURL looks for it.</summary>
    public class StartTests : IDisposable
    {
        readonly TestDb db = new TestDb();
        readonly string cfg;
        readonly mainForm f;

        public StartTests()
        {
            // cfg is the root under which the tests find TaxAssist/Sources/dbtax.db and
            // TaxAssist/KMDY/Files.
            cfg = db.Install();
            f = new mainForm();
            f.Show();
            // Lets queued start-up messages run before the test looks at the window.
            Application.DoEvents();
        }

        public void Dispose()
        {
            f.Close();
            f.Dispose();
            // Pooled SQLite connections are closed here, so the database file is released before
            // it is deleted.
            SQLiteConnection.ClearAllPools();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            db.Dispose();
        }

        object Scalar(string sql) => db.InstalledScalar(sql);

        [Fact]
        public void MainWindowOpensWithTheQuestionnaireAndItsSiblings()
        {
            Assert.True(f.formWizardPanel.Visible);
            // At start, pnlMain holds exactly these three panels, in this order.
            Assert.Equal(new[] { "FormWizardPanel", "FormSelEndPanelUC", "PanelDataImport" }, f.pnlMain.Controls.Cast<Control>().Select(c => c.Name));
            f.aceAccountingDataClick();
            Application.DoEvents();
            // After the accounting-data action, pnlMain holds the fill-in control under the name
            // FormFillinUC.
            Assert.Same(f.formFillinUC, f.pnlMain.Controls["FormFillinUC"]);
            Assert.True(f.formFillinUC.Visible);
            Assert.False(f.formWizardPanel.Visible);
        }

        [Fact]
        public void QuestionnaireSetsValidityAndShowsTheSelection()
        {
            var w = f.formWizardPanel;
            w.cbIndustry.Text = "谷物种植—0110";
            // Unticks the second form, so finishing the questionnaire must mark it not valid.
            w.clbForms.SetItemChecked(1, false);
            w.finishWizard();
            Application.DoEvents();

            // The form code is the list item's text up to the first space.
            string code = w.clbForms.Items[1].ToString().Split(' ')[0];
            etiForm off = f.formDM.etiFormCat.SelectMany(c => c.etiForms).First(x => x.formCode == code);
            Assert.Equal(etiDataModel.formValidEnum.notValid, off.formValid);
            Assert.Equal(0L, Scalar("select form_valid from eti_user_form_valid where dataset_id=1 and form_id=" + off.formID));
            // The code part of the chosen industry, 0110, is saved as item 1828.
            Assert.Equal("0110", Scalar("select item_value from eti_user_data_entry where dataset_id=1 and item_id=1828"));
            Assert.True(f.flgWizardCompleted);
            Assert.False(w.Visible);
            Assert.True(f.formSelEndPanelUC.Visible);
            Assert.Contains("减少了 1 张表", f.formSelEndPanelUC.Controls.Find("lblTitle", true)[0].Text);

            // 重新打开问卷时勾选取自模型
            f.menuClick(6);
            Assert.True(f.formSelEndPanelUC.Visible);
            // With the wizard marked completed, menu 6 shows the selection panel; only after the
            // flag is cleared does it reopen the questionnaire.
            f.flgWizardCompleted = false;
            f.clearChooseFormColor();
            f.menuClick(6);
            Assert.True(w.Visible);
            // The reopened questionnaire takes its ticks from the model, so the second form stays
            // unticked.
            Assert.False(w.clbForms.GetItemChecked(1));
        }

        [Fact]
        public void MainReturnIsOpenedFromItsListCalculatedAndSaved()
        {
            f.aceAccountingDataClick();
            Application.DoEvents();
            var list = (DataGridView)f.formFillinUC.Controls.Find("dgvFormListByCatID", true)[0];
            int r = list.Rows.Cast<DataGridViewRow>().First(x => "A100000".Equals(x.Cells["formCode"].Value)).Index;
            // a click on the form's title opens it (the list reaches FormFillinUC five parents up)
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new DataGridViewCellEventArgs(1, r) });
            var grid = (DataGridView)f.formFillinUC.Controls.Find("dgvFormFillin", true)[0];
            etiForm.itemDataEntry line3 = f.formDM.getItemDataEntryByItemID(3), line13 = f.formDM.getItemDataEntryByItemID(13);
            // The item's gridViewRow and gridViewCol are turned into the grid's indexes by
            // subtracting one.
            grid.Rows[line3.gridViewRow - 1].Cells[line3.gridViewCol - 1].Value = "50";
            var ok = new Timer { Interval = 50 };
            ok.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal).ToArray()) m.DialogResult = DialogResult.OK; };
            ok.Start();
            ((Button)f.formFillinUC.Controls.Find("btnDataEntryUpdate", true)[0]).PerformClick();
            ok.Stop();
            Assert.Equal(-50m, line13.valueReal);
            Assert.Equal(etiDataModel.formValidEnum.saved, f.formDM.etiFormCat[2].etiForms[0].formValid);
            Assert.StartsWith("已保存 1 张", f.lblNum.Text);
            // The stored text goes through decimal, so only its value is compared and not its
            // formatting.
            Assert.Equal("-50", Convert.ToDecimal(Scalar("select item_value from eti_user_data_entry where dataset_id=1 and item_id=13")).ToString("0"));
        }

        /// <summary>Answers every modal window (message boxes included) with r until disposed.</summary>
        static Timer Answer(DialogResult r)
        {
            var t = new Timer { Interval = 50 };
            // ToArray takes a snapshot, because answering closes windows while the loop runs.
            t.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal).ToArray()) m.DialogResult = r; };
            t.Start();
            return t;
        }

        [Fact]
        public void SavedStatusIsThereAfterARestart()
        {
            f.menuClick(5);
            f.formFillinUC.tvFormCatNodeSelected("A109000");
            // Disposing the timer at the end of the using stops it answering any later window.
            using (Answer(DialogResult.OK))
                ((Button)f.formFillinUC.Controls.Find("btnDataEntryUpdate", true)[0]).PerformClick();
            // a restart reads the dataset again from the same database
            var again = new etiDataModel(Path.Combine(cfg, "TaxAssist", "Sources", "dbtax.db"), f.formDM.dataSetID);
            Assert.Equal(etiDataModel.formValidEnum.saved, again.etiFormCat.SelectMany(c => c.etiForms).Single(x => x.formCode == "A109000").formValid);
        }

        [Fact]
        public void UntickingAFormInItsListAsksSavesAndGreysItsRow()
        {
            f.menuClick(2);
            var list = (DataGridView)f.formFillinUC.Controls.Find("dgvFormListByCatID", true)[0];
            Assert.Equal("A106000", list[0, 0].Value);
            // a click on the 是否填写 box; 是 to the question whether to drop the form's data
            using (Answer(DialogResult.Yes))
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new DataGridViewCellEventArgs(2, 0) });
            Assert.False((bool)list[2, 0].Value);
            // Column 3 then shows the ignored status.
            Assert.Equal("已忽略", list[3, 0].Value);
            Assert.Equal(System.Drawing.SystemColors.GradientInactiveCaption, list.Rows[0].DefaultCellStyle.BackColor);
            Assert.EndsWith("已忽略 1 张", f.lblNum.Text);
            // Form 26 is stored with form_valid 0.
            Assert.Equal(0L, Scalar("select form_valid from eti_user_form_valid where dataset_id=1 and form_id=26"));
        }

        [Fact]
        public void NumShowCountsSavedUnfilledAndIgnoredForms()
        {
            // Category indexes 2 to 8, the same range the lblNum counts cover here.
            var forms = f.formDM.etiFormCat.Skip(2).Take(7).SelectMany(c => c.etiForms).ToList();
            forms[0].formValid = etiDataModel.formValidEnum.saved;
            forms[1].formValid = etiDataModel.formValidEnum.notValid;
            forms[2].formValid = etiDataModel.formValidEnum.notValid;
            // 不适用的表不计
            forms[3].formSelection = etiDataModel.formSelectionEnum.mustNotSelect;
            f.numShow();
            // Four forms leave the unfilled count: one saved, two ignored and one marked
            // mustNotSelect; with 40 forms, 36 would show as unfilled.
            Assert.Equal(string.Format("已保存 1 张    未填写 {0} 张    已忽略 2 张", forms.Count - 4), f.lblNum.Text);
        }

        [Fact]
        public void CheckSoftdogRefusesWithoutTheKey()
        {
            // No key is attached in the test run, so the check returns false.
            Assert.False(f.checkSoftdog());
        }

        [Fact]
        public void DataImportWithoutAccountingFileTellsAndImportsNothing()
        {
            f.panelDataImport.showMain();
            var ok = new Timer { Interval = 50 };
            ok.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal).ToArray()) m.DialogResult = DialogResult.OK; };
            ok.Start();
            // With no accounting file present, the import shows a notice, which the timer answers
            // OK; nothing is written, and dgvRisk stays unbound.
            f.panelDataImport.importAndEval();
            ok.Stop();
            Assert.Equal(0L, Scalar("select count(*) from eti_user_data_entry where dataset_id=1"));
            Assert.Null(f.panelDataImport.dgvRisk.DataSource);
        }

        [Fact]
        public void DataImportFillsEntriesAndListsFindings()
        {
            // 账套文件（SQLite 上的 Access 表）：主营业务收入 3月较2月下降 50%
            string book = Path.Combine(cfg, "TaxAssist", "KMDY", "Files", "-2016.LanraniaInc");
            using (var con = new SQLiteConnection("Data Source=" + book))
            {
                con.Open();
                // Builds J1…J12 and D1…D12 as pairs of REAL columns; vals gives each month 0 in J
                // and its amount in D.
                string jd = string.Join(",", Enumerable.Range(1, 12).Select(i => "J" + i + " REAL,D" + i + " REAL"));
                // The monthly amounts are 100, 100 and then ten of 50, which sum to 700, the
                // closing balance and the accumulated credit below; month 3 is half of month 2.
                string vals = string.Join(",", new[] { 100, 100, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50 }.Select(d => "0," + d));
                new SQLiteCommand("CREATE TABLE cw_余额发生额表(科目编码 TEXT,科目名称 TEXT,方向 TEXT,期初余额 REAL,期末余额 REAL,累计借方 REAL,累计贷方 REAL," + jd + ",有数据 INTEGER,科目或项目 TEXT,数据类别 TEXT);" +
                    "CREATE TABLE cw_科目对应表(科目编码 TEXT,科目名称 TEXT,方向 TEXT,标准科目编码 TEXT,标准科目名称 TEXT,一级科目名称 TEXT,级次 INTEGER,税法科目编码 TEXT);" +
                    "CREATE TABLE 单位信息(name TEXT,ddate TEXT);INSERT INTO 单位信息 VALUES('甲公司','2016-12-31');" +
                    "INSERT INTO cw_余额发生额表 VALUES('6001','主营业务收入','贷',0,700,0,700," + vals + ",1,'科目','金额');" +
                    "INSERT INTO cw_科目对应表 VALUES('6001','主营业务收入','贷','6001','主营业务收入','主营业务收入',1,'6001')", con).ExecuteNonQuery();
            }
            // Closes the pooled connection, so the panel can open the book file afresh.
            SQLiteConnection.ClearAllPools();

            f.panelDataImport.showMain();
            // showMain finds the book on its own; backslashes are normalised, so the comparison
            // holds with either separator.
            Assert.Equal(book, f.panelDataImport.txtFile.Text.Replace('\\', '/'));
            f.panelDataImport.importAndEval();

            // The rows with retrieve_type 3 are the imported ones; there is exactly one, with the
            // value 700.
            Assert.Equal("700", Scalar("select group_concat(item_value) from eti_user_data_entry where dataset_id=1 and retrieve_type=3"));
            var item = f.formDM.getItemDataEntryByItemID(Convert.ToInt32(Scalar("select item_id from eti_user_data_entry where retrieve_type=3")));
            Assert.Equal(700m, item.valueReal);
            Assert.Equal(3, item.retrieveType);
            // 收到数据的 A101010 已计算并保存：行1 营业收入
            Assert.Equal(700m, f.formDM.getItemDataEntryByItemID(128).valueReal);
            Assert.Equal(700m, Convert.ToDecimal(Scalar("select item_value from eti_user_data_entry where dataset_id=1 and item_id=128")));
            Assert.Equal("A101010", ((DataTable)f.panelDataImport.dgvImport.DataSource).Rows[0]["form_code"]);
            // Rule 1 reports the 50% month-on-month drop from month 2 to month 3, which exceeds
            // its 30% limit.
            DataRow finding = ((DataTable)f.panelDataImport.dgvRisk.DataSource).Rows.Cast<DataRow>().Single(r => r["规则"].ToString() == "1");
            Assert.StartsWith("3月主营业务收入与其他业务收入合计较上月下降超过30%", finding["风险提示"].ToString());
            Assert.Equal("A101010", finding["表单"]);
        }
    }
}

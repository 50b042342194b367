/*
 * Drives the fill screen's helper dialogs through the real main window. Each test opens a form
 * with Open, sets act to what the user should do in the next dialog, then raises a cell click that
 * shows that dialog. While the click waits, the answer timer's ticks find modal forms: they run
 * act on a helper dialog, close it, and answer each message box with reply while recording its
 * text in said. Once the click returns, the test reads the grid through Cell and the installed
 * database through Scalar. act is cleared before it runs, so a test that opens a second dialog
 * must assign act again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using ValdaTor.Forms;
using ValdaTor.Panels;
using Xunit;

namespace ValdaTor.Tests
{
    /// <summary>The helper dialogs of the fill screen, reached from the main window on a fresh dbtax.db where
    /// GetURL looks for it. A timer plays the user: inside the next helper dialog it runs act, and it answers
    /// every message box with reply, keeping its text in said.</summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Install returns the configuration root held in cfg; the restart test finds the installed
        /// dbtax.db under its TaxAssist/Sources subfolder.
        /// </summary>
        readonly TestDb db = new TestDb();
        readonly string cfg;
        readonly mainForm main;
        /// <summary>
        /// Ticks every 50 ms. They still arrive while a modal dialog runs its own message loop,
        /// which is how the timer reaches dialogs that the test code itself is blocked on.
        /// </summary>
        readonly Timer answer = new Timer { Interval = 50 };
        readonly List<string> said = new List<string>();
        /// <summary>
        /// One-shot action for the next non-message-box modal form; null means such forms are left
        /// alone.
        /// </summary>
        Action<Form> act;
        /// <summary>
        /// Default answer for message boxes. xUnit builds a new instance for each test, so a test
        /// that switches it to No affects only itself.
        /// </summary>
        DialogResult reply = DialogResult.Yes;

        public DialogTests()
        {
            cfg = db.Install();
            answer.Tick += (s, e) =>
            {
                // The snapshot with ToArray is needed because answering or closing a form changes
                // OpenForms while the loop runs.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The text comes from a private field read by reflection. If the field is
                        // absent, the null from ?. becomes an empty string, so said still gets one
                        // entry per message box.
                        said.Add(Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)));
                        f.DialogResult = reply;
                    }
                    else if (act != null)
                    {
                        // Run outside the tick, so that the dialog's own question is answered meanwhile.
                        var a = act;
                        // act is cleared before the call is queued, so a later tick cannot run the
                        // same action a second time on the same dialog.
                        act = null;
                        // Closing the dialog after act ends its ShowDialog, which lets the blocked
                        // Click in the test return.
                        f.BeginInvoke((Action)(() => { a(f); f.Close(); }));
                    }
            };
            // The timer starts before mainForm is built, so any modal form raised during startup
            // is answered as well.
            answer.Start();
            main = new mainForm();
            main.Show();
            // Pumps pending messages so the main window finishes loading before a test touches it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The timer is disposed first so no tick reaches forms that are being closed.
            answer.Dispose();
            main.Close();
            main.Dispose();
            // Drops pooled SQLite connections, so no pooled handle keeps the database file open
            // when db is disposed.
            SQLiteConnection.ClearAllPools();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            db.Dispose();
        }

        /// <summary>
        /// Queries the installed dbtax.db that the main window uses, not the TestDb's own file.
        /// </summary>
        object Scalar(string sql) => db.InstalledScalar(sql);

        /// <summary>
        /// Searches all nested controls. Single throws when the name is missing or occurs twice, so
        /// a renamed or duplicated control fails the test at once.
        /// </summary>
        static T Find<T>(Control c, string name) where T : Control => (T)c.Controls.Find(name, true).Single();

        /// <summary>Opens a form from the main window's navigation entry and the fill screen.</summary>
        DataGridView Open(int menu, string code)
        {
            // Goes to the main window's navigation entry first, then selects the form by its code
            // in the fill screen's tree; DoEvents lets the grid fill before it is returned.
            main.menuClick(menu);
            main.formFillinUC.tvFormCatNodeSelected(code);
            Application.DoEvents();
            return Find<DataGridView>(main.formFillinUC, "dgvFormFillin");
        }

        /// <summary>A click (or double click) on a cell, as the grid raises it.</summary>
        static void Click(DataGridView g, int row, int col, string how = "OnCellClick") =>
            typeof(DataGridView).GetMethod(how, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new DataGridViewCellEventArgs(col, row) });

        /// <summary>Types into a cell; unless told to stay, leaves it for the first cell of the row.</summary>
        static void Type(DataGridView g, int row, int col, string text, bool stay = false)
        {
            // BeginEdit(true) selects the cell's text, so setting EditingControl.Text replaces the
            // old value. Moving the current cell to column 0 commits the edit. With stay the
            // editor stays open, which tests whether a dialog saves a value still being edited.
            g.CurrentCell = g[col, row];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            if (!stay) g.CurrentCell = g[0, row];
        }

        string Cell(DataGridView g, int itemID)
        {
            // gridViewRow and gridViewCol are 1-based, hence the -1s. For example, an item at
            // gridViewRow 1 and gridViewCol 3 is read from g[2, 0].
            etiForm.itemDataEntry it = main.formDM.getItemDataEntryByItemID(itemID);
            return Convert.ToString(g[it.gridViewCol - 1, it.gridViewRow - 1].Value);
        }

        [Fact]
        public void WageTableResultsComeBackIntoA105050()
        {
            // Column 1 of row 0 in A105050 opens the wage table dialog that act fills.
            DataGridView g = Open(1, "A105050");
            act = f =>
            {
                var book = Find<DataGridView>(f, "dgvBookSum");
                // Rows 0 and 4 are committed and row 1 is left in its editor. The total is 1000 +
                // 400 + 77 = 1477, which comes back as "1,477.00".
                Type(book, 0, 2, "1000");
                Type(book, 4, 2, "400");
                Type(book, 1, 2, "77", stay: true);
            };
            Click(g, 0, 1);
            // The book total (item 5306) and the first tax adjustment (item 5310) of form 44 come back
            // into A105050's items 872 and 875.
            Assert.Equal("1,477.00", Cell(g, 872));
            // The expected value is taken from the model's item 5310, formatted N2 like the grid,
            // rather than from a fixed number.
            Assert.Equal(main.formDM.getItemDataEntryByItemID(5310).valueReal.ToString("N2"), Cell(g, 875));
            // The cell still being edited when the dialog closed is saved too, and so is the total.
            Assert.Equal(77m, Convert.ToDecimal(Scalar("select item_value from eti_user_data_entry where dataset_id=1 and item_id=5301")));
            Assert.Equal(1477m, Convert.ToDecimal(Scalar("select item_value from eti_user_data_entry where dataset_id=1 and item_id=5306")));

            // No leaves A105050 as it was.
            string before = Cell(g, 872);
            // From here the dialog's question is answered No, so the "5" typed in the book must
            // not reach item 872.
            reply = DialogResult.No;
            act = f => Type(Find<DataGridView>(f, "dgvBookSum"), 0, 2, "5");
            Click(g, 0, 1);
            Assert.Equal(before, Cell(g, 872));
        }

        [Fact]
        public void SettlementTablesOpenFromA100000SaveTheirEntriesAndReturnTheirTotals()
        {
            // A100000 opens from navigation entry 0. Its row 37 opens form 49's table, and row 36
            // (second half of the test) opens form 50's.
            DataGridView g = Open(0, "A100000");
            string[] amounts = null;
            act = f =>
            {
                var t = Find<DataGridView>(f, "dgvSupForm");
                // The amounts are captured before anything is typed, so the check below sees what
                // the table loaded with.
                amounts = t.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[2].Value)).ToArray();
                Type(t, 0, 2, "300");
                Type(t, 1, 2, "200", stay: true);
            };
            Click(g, 37, 1);
            // Form 49 keeps its descriptions out of the amount column.
            Assert.All(amounts, a => Assert.Equal("0.00", a));
            // group_concat returning just "300" shows that item 6284 is stored as a single row,
            // not duplicated.
            Assert.Equal("300", Convert.ToString(Scalar("select group_concat(item_value) from eti_user_data_entry where dataset_id=1 and item_id=6284")));
            Assert.Equal(200m, Convert.ToDecimal(Scalar("select item_value from eti_user_data_entry where dataset_id=1 and item_id=6289")));
            // Item 6304 holds the table total: 300 + 200 = 500, the row-1 value counting although
            // it was still in its editor.
            Assert.Equal(500m, Convert.ToDecimal(Scalar("select item_value from eti_user_data_entry where dataset_id=1 and item_id=6304")));

            string title = null, caption = null, header = null;
            act = f =>
            {
                title = Find<Label>(f, "lblFormTitle").Text;
                caption = Find<Label>(f, "label1").Text;
                header = Find<DataGridView>(f, "dgvSupForm").Columns[2].HeaderText;
                Type(Find<DataGridView>(f, "dgvSupForm"), 0, 2, "70", stay: true);
            };
            Click(g, 36, 1);
            Assert.Equal(main.formDM.etiFormCat[9].etiForms.Single(x => x.formID == 50).formTitle, title);
            Assert.Equal("", caption);   // not form 49's
            // The column titles stay once the dialog is shown (Mono binds the grid again at that point).
            Assert.Equal(main.formDM.etiFormCat[9].etiForms.Single(x => x.formID == 50).userDataEntryGridViewDT.Columns[2].Caption, header);
            // On Yes each table's total comes back into its line: 38 for form 49, 37 for form 50.
            Assert.Equal("500.00", Cell(g, 38));
            Assert.Equal("70.00", Cell(g, 37));
        }

        [Fact]
        public void MemoRowsAreSavedReopenedAndTheirTotalLandsInTheCell()
        {
            // Double-clicking column 2 of row 15 in A105000 opens the memo dialog for item 979.
            // Memo amounts are typed in column 8.
            DataGridView g = Open(1, "A105000");
            act = f =>
            {
                var m = Find<DataGridView>(f, "dgvSupForm");
                Find<Button>(f, "btnAddMemo").PerformClick();
                Type(m, 0, 8, "100");
                Type(m, 1, 8, "23.5");
            };
            Click(g, 15, 2, "OnCellDoubleClick");
            // Two memo rows, 100 + 23.5, give the cell its 123.50.
            Assert.Equal("123.50", Cell(g, 979));

            int rows = 0;
            act = f =>
            {
                var m = Find<DataGridView>(f, "dgvSupForm");
                // The reopened dialog shows three rows for the two saved entries, so it reloaded
                // them rather than starting empty.
                rows = m.Rows.Count;
                m.CurrentCell = m[8, 0];
                // Removing the row at index 0 (the 100 entry) asks a confirmation question. The
                // timer answers it Yes and records its text, which the assert below checks.
                Find<Button>(f, "btnRemoveMemo").PerformClick();
            };
            Click(g, 15, 2, "OnCellDoubleClick");
            Assert.Equal(3, rows);
            Assert.Equal("23.50", Cell(g, 979));
            // Only the 23.5 entry is left in eti_user_item_memo for item 979, and the cell shows
            // the same total.
            Assert.Equal(23.5m, Convert.ToDecimal(Scalar("select group_concat(amount) from eti_user_item_memo where dataset_id=1 and item_id=979")));
            Assert.Contains("是否确认移除第1行记录？", said);

            // A category-7 item opens Form_7015.
            g = Open(3, "A107015");
            Form shown = null;
            act = f => { shown = f; Type(Find<DataGridView>(f, "dgvSupForm"), 0, 8, "88"); };
            // Row 25 of A107015 is item 6459. The type check on shown proves that the category-7
            // path picks Form_7015 rather than the general memo dialog.
            Click(g, 25, 2, "OnCellDoubleClick");
            Assert.IsType<Form_7015>(shown);
            Assert.Equal("88.00", Cell(g, 6459));
            Assert.Equal(88m, Convert.ToDecimal(Scalar("select amount from eti_user_item_memo where item_id=6459")));
        }

        [Fact]
        public void MemoTotalOpenedInTheEditedCellIsKeptSavedAndThereAfterARestart()
        {
            DataGridView g = Open(1, "A105000");
            g.CurrentCell = g[2, 15];   // EditOnEnter: the cell's editor is open
            act = f => Type(Find<DataGridView>(f, "dgvSupForm"), 0, 8, "1600");
            // The second click of a double click lands in that editor.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(g.EditingControl, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
            // Leaving the cell ends the edit; the cell must then hold the memo total and not the
            // text that was in its editor.
            g.CurrentCell = g[2, 16];
            Assert.Equal("1,600.00", Cell(g, 979));
            // The update button writes the entries to the installed database. A fresh etiDataModel
            // built on that file for dataset 1 then plays the part of a restarted program.
            Find<Button>(main.formFillinUC, "btnDataEntryUpdate").PerformClick();
            var restarted = new etiDataModel(Path.Combine(cfg, "TaxAssist", "Sources", "dbtax.db"), 1);
            Assert.Equal(1600m, restarted.getItemDataEntryByItemID(979).valueReal);
        }

        [Fact]
        public void SmallProfitReliefFromA100000Line23IntoA107040()
        {
            // 300000 is the upper limit and still qualifies.
            main.formDM.setItemValueByItemID(300000m, 23);
            DataGridView g = Open(3, "A107040");
            // The action does nothing and the dialog is simply closed, so the relief comes only
            // from opening it. Per the asserts, 45000 is 15% of 300000, and it fills items 5956
            // and 5957 and the first two grid rows.
            act = f => { };
            Click(g, 0, 1);
            Assert.Equal(45000m, main.formDM.getItemDataEntryByItemID(5956).valueReal);
            Assert.Equal(45000m, main.formDM.getItemDataEntryByItemID(5957).valueReal);
            Assert.Equal(45000m, Convert.ToDecimal(g[2, 0].Value));
            Assert.Equal(45000m, Convert.ToDecimal(g[2, 1].Value));
        }

        [Fact]
        public void PreviewIsReadOnlyAndFormattedOnEveryOpening()
        {
            // A single FormPreview is reused for all openings. A107041 comes first and last, so
            // its banner must be built again on a later opening and not only the first time.
            var p = new FormPreview();
            p.setDataModel(main.formDM);
            var g = Find<DataGridView>(p, "dgvFormFillin");
            var top = Find<Panel>(p, "pnlTopBanner");
            var bottom = Find<Panel>(p, "pnlBottomBanner");
            foreach (string code in new[] { "A107041", "A105050", "A100000", "A107050", "A107015", "A107041" })
            {
                p.loadFormSelected(code);
                p.Show();
                Application.DoEvents();
                // Every opening must leave the grid disabled and its column-1 cells read-only,
                // whatever form was loaded before.
                Assert.False(g.Enabled);
                Assert.True(g[1, 0].ReadOnly);
                if (code == "A107041") Assert.IsType<Panel_A107041T>(top.Controls.Cast<Control>().Single());
                if (code == "A105050") Assert.IsType<DataGridViewComboBoxCell>(g[3, 4]);
                // Row 38 of A100000 stays hidden in the preview.
                if (code == "A100000") Assert.False(g.Rows[38].Visible);
                if (code == "A107015") { Assert.Empty(bottom.Controls); Assert.Equal(0, bottom.Height); }
                // The loop shows the same form again, so OK must only hide it; a closed, disposed
                // form could not be shown again.
                Find<Button>(p, "btnOK").PerformClick();
                Assert.False(p.Visible);
            }
        }

        [Fact]
        public void BalancesButtonRefusesWithoutTheKey()
        {
            Open(0, "A100000");
            // Without the key, the calculate button shows exactly one message box and opens no
            // balances window.
            Find<Button>(main.formFillinUC, "btnDataEntryCalculate").PerformClick();
            Assert.Equal(new[] { "此功能为增值版专用,请访问www.taxhelper.example购买增值版!" }, said);
            Assert.Null(Application.OpenForms["Form_KMYE"]);
        }

        [Fact]
        public void BalancesWindowShowsTheAccountingFileAndCopiesACell()
        {
            // Builds a small SQLite accounting file with the balance table the reader expects.
            // Account 1122 is inserted before 1001 so that the sort by account code is tested.
            string book = Path.Combine(db.Dir, "book.LanraniaInc");
            using (var con = new SQLiteConnection("Data Source=" + book))
            {
                con.Open();
                new SQLiteCommand("CREATE TABLE cw_余额发生额表(科目编码 TEXT,科目名称 TEXT,方向 TEXT,期初余额 REAL,期末余额 REAL,累计借方 REAL,累计贷方 REAL);" +
                    "INSERT INTO cw_余额发生额表 VALUES('1122','应收账款','借',500,572,120,48),('1001','库存现金','借',10,12,2,0)", con).ExecuteNonQuery();
            }
            // Clears the pooled connection so the file is not held open when the DAL opens it.
            SQLiteConnection.ClearAllPools();
            var k = new Form_KMYE(new DAL.AccsGetKmyeDAL().GetKmye(book, "auditdas.mdw"));
            k.Show();
            Application.DoEvents();
            // The rows are read from the DataGridView that the GridControl hosts.
            var grid = k.Controls.OfType<GridControl>().Single();
            var dgv = grid.Controls.OfType<DataGridView>().Single();
            // Sorted by account code; debit, credit and closing balance follow the opening balance.
            Assert.Equal(new object[] { "1001", "库存现金", "借" }, dgv.Rows[0].Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value));
            // Row 1 is account 1122. The order is opening, debit, credit, closing, and closing =
            // 500 + 120 − 48 = 572.
            Assert.Equal(new[] { 500.0, 120.0, 48.0, 572.0 }, dgv.Rows[1].Cells.Cast<DataGridViewCell>().Skip(3).Select(c => Convert.ToDouble(c.Value)));
            dgv.CurrentCell = dgv[1, 1];
            // The first context-menu item copies the current cell, here the account name in row 1,
            // to the clipboard.
            grid.ContextMenuStrip.Items[0].PerformClick();
            Assert.Equal("应收账款", Clipboard.GetText());
            k.Close();
        }
    }
}

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValdaTor.Forms;
using ValdaTor.Panels;
using Xunit;

namespace ValdaTor.Tests
{
    /// <summary>Helper dialogs opened from the fill screen of the main window, on a fresh dbtax.db under a
    /// temporary application-data root. A timer plays the user inside each modal dialog (act) and answers
    /// its closing question (reply).</summary>
    public class DialogTests : IDisposable
    {
        readonly TestDb db = new TestDb();
        readonly string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        readonly Timer answer = new Timer { Interval = 50 };
        readonly Form main = new Form();
        etiDataModel dm;
        Action<Form> act = f => f.Close();
        DialogResult reply = DialogResult.Yes;

        public DialogTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", db.Dir);
            string sources = Path.Combine(db.Dir, "TaxAssist", "Sources");
            Directory.CreateDirectory(sources);
            File.Copy(db.Path_, Path.Combine(sources, "dbtax.db"));
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    if (f is Form_Sup_T1 || f is Form_Sup_T2 || f is Form_Memo || f is Form_MiniCorp) { var a = act; act = x => { }; f.BeginInvoke((Action)(() => { try { a(f); } catch (Exception x) { Console.WriteLine(x); f.Close(); } })); }
                    else f.DialogResult = reply;
            };
            answer.Start();
            dm = new etiDataModel(Path.Combine(sources, "dbtax.db"), 1);
            main.Show();
        }

        public void Dispose()
        {
            answer.Dispose();
            main.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
            db.Dispose();
        }

        static T Find<T>(Control c, string name) where T : Control => (T)c.Controls.Find(name, true).Single();

        static void Click(DataGridView g, int row, int col, string what = "OnCellClick") =>
            typeof(DataGridView).GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new DataGridViewCellEventArgs(col, row) });

        /// <summary>Types a value into a cell and leaves it, as the user does.</summary>
        static void Type(DataGridView g, int row, int col, string text)
        {
            g.CurrentCell = g[col, row];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            g.CurrentCell = g[0, row];
        }

        static void Dump(DataGridView d) { foreach (DataGridViewRow r in d.Rows) Console.WriteLine(d.Name + ": " + string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))); }

        [Fact]
        public void WageTable()
        {
            var t1 = new Form_Sup_T1();
            t1.setDataModel(dm);
            t1.loadFormItemsDTbyFormIdx(45);
            act = f =>
            {
                var book = Find<DataGridView>(f, "dgvBookSum");
                var sal = Find<DataGridView>(f, "dgvSalary");
                Type(book, 0, 2, "1000");
                Type(book, 1, 2, "500");
                Type(sal, 0, 2, "1200");
                book.CurrentCell = book[2, 2]; book.BeginEdit(true); book.EditingControl.Text = "77";
                foreach (DataGridView d in new[] { book, sal, Find<DataGridView>(f, "dgvTaxAdjust") }) Dump(d);
                f.Close();
            };
            Console.WriteLine(t1.ShowDialog());
            foreach (var it in dm.etiFormCat[9].etiForms[1].dataEntryList) Console.Write(it.itemID + "=" + it.valueReal + " ");
        }

        [Fact]
        public void SupT2()
        {
            var t2 = new Form_Sup_T2();
            t2.setDataModel(dm);
            t2.loadFormItemsDTbyFormIdx(49);
            act = f =>
            {
                var g = Find<DataGridView>(f, "dgvSupForm");
                Dump(g);
                Type(g, 0, 2, "1000");
                Type(g, 1, 2, "500");
                g.CurrentCell = g[2, 2]; g.BeginEdit(true); g.EditingControl.Text = "77";
                Dump(g);
                f.Close();
            };
            Console.WriteLine(t2.ShowDialog());
            foreach (var it in dm.etiFormCat[9].etiForms[5].dataEntryList) Console.Write(it.itemID + "=" + it.valueReal + " ");
        }

        [Fact]
        public void Memo()
        {
            var m = new Form_Memo();
            m.setDataModel(dm);
            m.setMemoItemID(4, 0, 979);
            act = f =>
            {
                var g = Find<DataGridView>(f, "dgvSupForm");
                Dump(g);
                Find<Button>(f, "btnAddMemo").PerformClick();
                Dump(g);
                foreach (DataRow r in ((DataTable)g.DataSource).Rows) Console.WriteLine("DT: " + string.Join("|", r.ItemArray));
                foreach (DataGridViewRow r in g.Rows) Console.WriteLine("RO: " + string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.ReadOnly)));
                Type(g, 0, 8, "100");
                Type(g, 1, 8, "23.5");
                Dump(g);
                f.Close();
            };
            Console.WriteLine(m.ShowDialog() + " " + m.itemValue);
            using (var c = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(db.Dir, "TaxAssist", "Sources", "dbtax.db"))) { c.Open(); Console.WriteLine("DB " + new System.Data.SQLite.SQLiteCommand("select group_concat(amount) from eti_user_item_memo", c).ExecuteScalar()); }
            act = f =>
            {
                var g = Find<DataGridView>(f, "dgvSupForm");
                Dump(g);
                g.CurrentCell = g[8, 0];
                Find<Button>(f, "btnRemoveMemo").PerformClick();
                Console.WriteLine("edit " + g.IsCurrentCellInEditMode + " " + g.EditingControl?.Text);
                Dump(g);
                foreach (DataRow r in ((DataTable)g.DataSource).Rows) Console.WriteLine("DT: " + string.Join("|", r.ItemArray));
                Console.WriteLine("cur " + g.CurrentCellAddress);
                f.Close();
                Console.WriteLine("closed " + ((Form_Memo)f).itemValue + " " + f.Visible);
            };
            Console.WriteLine(m.ShowDialog() + " " + m.itemValue);
            using (var c = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(db.Dir, "TaxAssist", "Sources", "dbtax.db"))) { c.Open(); Console.WriteLine("DB " + new System.Data.SQLite.SQLiteCommand("select group_concat(amount) from eti_user_item_memo", c).ExecuteScalar()); }
        }

        [Fact]
        public void Mini()
        {
            dm.setItemValueByItemID(300000m, 23);
            var m = new Form_MiniCorp();
            m.setDataModel(dm);
            act = f => { foreach (var t in f.Controls.Find("TB_A107040C4", true).Concat(f.Controls.Find("TB_A107040C5", true)).Concat(f.Controls.Find("lblWarning", true))) Console.WriteLine(t.Name + "=" + t.Text + " " + t.Visible); Console.WriteLine(Find<DateTimePicker>(f, "dtp").Text); f.Close(); };
            Console.WriteLine(m.ShowDialog() + " " + dm.getItemDataEntryByItemID(5956).valueReal + " " + dm.getItemDataEntryByItemID(5957).valueReal);
        }

        [Fact]
        public void Preview()
        {
            var p = new FormPreview();
            p.setDataModel(dm);
            foreach (string code in new[] { "A107041", "A105050", "A107041", "A100000" })
            {
                p.loadFormSelected(code);
                p.Show();
                Application.DoEvents();
                var g = Find<DataGridView>(p, "dgvFormFillin");
                var top = Find<Panel>(p, "pnlTopBanner");
                Console.WriteLine(code + " enabled=" + g.Enabled + " top=" + string.Join(",", top.Controls.Cast<Control>().Select(c => c.GetType().Name)) + " h=" + top.Height
                    + " r0=" + string.Join("|", g.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value + (c.ReadOnly ? "*" : "") + c.GetType().Name.Substring(12, 3)))
                    + " r4=" + string.Join("|", g.Rows[Math.Min(4, g.Rows.Count - 1)].Cells.Cast<DataGridViewCell>().Select(c => c.Value + (c.ReadOnly ? "*" : "") + c.GetType().Name.Substring(12, 3)))
                    + " hidden=" + g.Rows.Cast<DataGridViewRow>().Count(r => !r.Visible));
                Find<Button>(p, "btnOK").PerformClick();
            }
        }

        [Fact]
        public void Kmye()
        {
            string book = Path.Combine(db.Dir, "b.LanraniaInc");
            using (var con = new System.Data.SQLite.SQLiteConnection("Data Source=" + book))
            {
                con.Open();
                new System.Data.SQLite.SQLiteCommand("CREATE TABLE cw_余额发生额表(科目编码 TEXT,科目名称 TEXT,方向 TEXT,期初余额 REAL,期末余额 REAL,累计借方 REAL,累计贷方 REAL);INSERT INTO cw_余额发生额表 VALUES('1122','应收账款','借',500,572,120,48),('1001','库存现金','借',10,12,2,0)", con).ExecuteNonQuery();
            }
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            DataTable t = new DAL.AccsGetKmyeDAL().GetKmye(book, "auditdas.mdw");
            var k = new Form_KMYE(t);
            k.Show();
            Application.DoEvents();
            var grid = k.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single();
            var dgv = grid.Controls.OfType<DataGridView>().First();
            Dump(dgv);
            dgv.CurrentCell = dgv[1, 0];
            grid.ContextMenuStrip.Items[0].PerformClick();
            Console.WriteLine("clip=" + Clipboard.GetText());
        }
    }
}

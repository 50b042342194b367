/*
 * Runs FormUpload, the supporting-document window, against a private copy of the application data.
 * The constructor points XDG_CONFIG_HOME at the test folder, copies the shipped template tree and
 * dbtax.db under TaxAssist/Sources, and writes a 1536-byte file for the file dialog to pick. A
 * timer answers every modal form: one with an editable combo box is treated as the file dialog and
 * given that file, and any other gets Yes. Tests press row buttons through Press, then read the
 * grid's DataTable, the upload folder or the database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using ValdaTor.FileManager;
using ValdaTor.Panels;
using Xunit;

namespace ValdaTor.Tests
{
    /// <summary>Supporting documents: FormUpload on a fresh dbtax.db and template folder under a temporary
    /// application-data root; its dialogs are answered Yes, and the file dialog with a prepared file.</summary>
    public class FileManagerTests : IDisposable
    {
        readonly TestDb db = new TestDb();
        readonly string sources, upload;
        string pick;
        /// <summary>
        /// Saved before the constructor changes the variable, so Dispose can put back the caller's
        /// value.
        /// </summary>
        readonly string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        readonly Timer answer = new Timer { Interval = 50 };

        public FileManagerTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", db.Dir);
            sources = Path.Combine(db.Dir, "TaxAssist", "Sources");
            // The trailing "/" lets tests build paths by concatenation, such as upload +
            // "SDS01/...".
            upload = Path.Combine(db.Dir, "up") + "/";
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sources");
            foreach (string f in Directory.GetFiles(Path.Combine(shipped, "template"), "*", SearchOption.AllDirectories))
            {
                // Substring removes the shipped root and its separator, so each file keeps its
                // relative path under the new Sources folder.
                string to = Path.Combine(sources, f.Substring(shipped.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            File.Copy(db.Path_, Path.Combine(sources, "dbtax.db"));
            pick = Path.Combine(db.Dir, "审计报告.pdf");
            // The file content is 1536 zero bytes; the uploaded row reports its size as "1", and a
            // later check uses the length to see the content survive.
            File.WriteAllBytes(pick, new byte[1536]);
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // A drop-down combo box with editable text marks the file dialog; any other
                    // modal form is answered Yes and skipped.
                    var name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name == null) { f.DialogResult = DialogResult.Yes; continue; }
                    // As a user does: to the file's folder first, since Mono's dialog opens in the folder
                    // of its last use and refuses every file while that folder is gone.
                    Button open = All(f).OfType<Button>().First(b => b.Text == "Open");
                    name.Text = Path.GetDirectoryName(pick);
                    open.PerformClick();
                    name.Text = pick;
                    open.PerformClick();
                }
            };
            answer.Start();
        }

        public void Dispose()
        {
            answer.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
            db.Dispose();
        }

        /// <summary>
        /// Yields every nested control depth-first, each one before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        FormUpload Open(string folder)
        {
            var f = new FormUpload(folder, upload, 7);
            f.Show();
            return f;
        }

        /// <summary>
        /// FormUpload hosts a single data grid: Rows is the DataTable bound to it, and Button is
        /// the i-th button of its first repository item.
        /// </summary>
        static GridControl Grid(FormUpload f) => f.Controls.OfType<GridControl>().First();
        static DataTable Rows(FormUpload f) => (DataTable)Grid(f).DataSource;
        static EditorButton Button(FormUpload f, int i) => ((RepositoryItemButtonEdit)Grid(f).RepositoryItems[0]).Buttons[i];

        /// <summary>Clicks a row's button as the grid does: focus the row, then the item's ButtonClick.</summary>
        static void Press(FormUpload f, int row, int button)
        {
            var dgv = Grid(f).Controls.OfType<DataGridView>().First();
            dgv.CurrentCell = dgv[0, row];
            // The handler is called directly with a new ButtonEdit as sender, so only the focused
            // row and the pressed button identify what to act on.
            f.repositoryItemButtonEdit1_ButtonClick(new ButtonEdit(), new ButtonPressedEventArgs(Button(f, button)));
        }

        [Fact]
        public void UploadFillsTheRequiredDocumentRow()
        {
            var f = Open("SDS01");
            Assert.Equal(new object[] { "资产负债表", "利润表" }, Rows(f).Rows.Cast<DataRow>().Select(r => r["subcat_code"]));
            // Button 0 is the upload button; row 1 is the second required row.
            Press(f, 1, 0);
            DataRow r = Rows(f).Rows[1];
            Assert.Equal(new object[] { "利润表", "审计报告.pdf", "1" }, new[] { r["subcat_code"], r["file_name"], r["file_size"] });
            Assert.True(File.Exists(upload + "SDS01/审计报告.pdf"));
            // A newly opened window for the same folder still lists two rows, so the upload filled
            // the row instead of adding one.
            Assert.Equal(2, Rows(Open("SDS01")).Rows.Count);
            // the stored copy itself picked again keeps its content
            pick = upload + "SDS01/审计报告.pdf";
            Press(f, 1, 0);
            Assert.Equal(1536, new FileInfo(pick).Length);
        }

        [Fact]
        public void UploadExtraAddsARowOfThisDataset()
        {
            var f = Open("SDS02");
            f.Controls.OfType<SimpleButton>().First(b => b.Text == "上传补充资料").PerformClick();
            // The extra document gets a third row, named after the picked file, and a reopened
            // window shows it as well.
            Assert.Equal(3, Rows(f).Rows.Count);
            Assert.Equal("审计报告.pdf", Rows(f).Rows[2]["subcat_code"]);
            Assert.Equal(3, Rows(Open("SDS02")).Rows.Count);
            using (var con = new SqliteCon().GetConnection(Path.Combine(sources, "dbtax.db")))
                Assert.Equal(2, new UserFileDAL().QueryHasFinish2(con, "SDS02", 8).Rows.Count);
        }

        [Fact]
        public void TemplateIsCopiedOnlyWhereTheFolderHasOne()
        {
            var f = Open("SDS02");
            // Button 3 copies a template. SDS02 has one only for the first row, so row 1 keeps an
            // empty file_path.
            Press(f, 0, 3);
            Press(f, 1, 3);
            Assert.Equal("优惠事项备案表.doc", Rows(f).Rows[0]["file_name"]);
            Assert.Equal(File.ReadAllText(sources + "/template/SDS02/优惠事项备案表.doc"), File.ReadAllText(upload + "SDS02/优惠事项备案表.doc"));
            Assert.Equal("", Rows(f).Rows[1]["file_path"]);
        }

        [Fact]
        public void DeleteResetsARequiredRowAndDropsAnExtraOne()
        {
            var f = Open("SDS01");
            // Row 0 gets a template and an extra row 2 is added. Button 2 then deletes the extra
            // row and clears row 0, leaving two rows and an empty upload folder.
            Press(f, 0, 3);
            f.Controls.OfType<SimpleButton>().First(b => b.Text == "上传补充资料").PerformClick();
            Press(f, 2, 2);
            Press(f, 0, 2);
            Assert.Equal(2, Rows(f).Rows.Count);
            Assert.Equal("", Rows(f).Rows[0]["file_path"]);
            Assert.Empty(Directory.GetFiles(upload + "SDS01"));
        }

        [Fact]
        public void BcFoldersHaveNoTemplateButton()
        {
            // Button 3 shows for an SDS folder but is hidden for the BC01 folder.
            Assert.True(Button(Open("SDS01"), 3).Visible);
            var f = Open("BC01");
            Assert.False(Button(f, 3).Visible);
            Assert.Equal("补充说明", Rows(f).Rows[0]["subcat_code"]);
        }
    }
}

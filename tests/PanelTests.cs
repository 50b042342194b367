/*
 * Drives the form-filling control, the preview window, the item-detail dialog and the guide window
 * inside real Windows Forms hosts over fresh test databases. The tests check where helper panels
 * are placed and how their text boxes pass values to and from the model. Rows inserted into
 * eti_user_data_entry before the model is built are what the model loads. Box needs exactly one
 * text box with the given text, so each call is also an assertion on what is shown. RunDialog uses
 * a timer to act inside a modal dialog's message loop: the first tick edits the grid and queues
 * Close, and later ticks answer any other open window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaTor.Forms;
using ValdaTor.Panels;
using ValdaTor.Panels.FormFillin;
using Xunit;

namespace ValdaTor.Tests
{
    public class PanelTests
    {
        /// <summary>
        /// Every control below c, in depth-first order.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Single throws when no text box, or more than one, shows the text.
        /// </summary>
        static TextBox Box(Control panel, string text) => All(panel).OfType<TextBox>().Single(t => t.Text == text);

        [Fact]
        public void FillinShowsTheHelperPanelsAndReadsTheirValuesBack()
        {
            using (var db = new TestDb())
            {
                // Seeds three values with retrieve_type 1 before the model is created, so they
                // load as saved data.
                db.Exec("insert into eti_user_data_entry(dataset_id,item_id,item_value,retrieve_type) values(1,5101,'1234.5',1),(1,4794,'7',1),(1,5106,'91110000X',1)");
                etiDataModel dm = new etiDataModel(db.Path_, 1);
                using (Form host = new Form { Width = 1200, Height = 800 })
                {
                    FormFillinUC uc = new FormFillinUC { Dock = DockStyle.Fill };
                    uc.setDataModel(dm);
                    host.Controls.Add(uc);
                    host.Show();
                    // Each form selection is preceded by iniPanelLayout with that form's number, 7
                    // here, 9 for A109010 and 5 for A105080.
                    uc.iniPanelLayout(7);
                    uc.tvFormCatNodeSelected("A107050");
                    // K15 sits in the bottom panel, the column captions above the grid, row 1 in the grid
                    Panel_A107050_B bottom = All(uc).OfType<Panel_A107050_B>().Single();
                    // The seeded 1234.5 shows formatted as "1,234.50".
                    TextBox k15 = Box(bottom, "1,234.50");
                    // A non-null Parent shows that the caption panel was placed in the control.
                    Assert.NotNull(All(uc).OfType<Panel_A107050_BA>().Single().Parent);
                    DataGridView dgv = All(uc).OfType<DataGridView>().Single(d => d.Name == "dgvFormFillin");
                    Assert.Equal("7.00", dgv.Rows[0].Cells[3].Value);

                    // an edit in the panel reaches the model at the next recalculation (leaving a grid cell)
                    k15.Text = "2,000.00";
                    // Two moves make sure a cell is left, whatever cell was current before.
                    dgv.CurrentCell = dgv.Rows[0].Cells[4];
                    dgv.CurrentCell = dgv.Rows[1].Cells[4];
                    etiForm.itemDataEntry item = dm.getItemDataEntryByItemID(5101);
                    Assert.Equal(2000m, item.valueReal);
                    // The value taken from the panel also sets the item's updated flag.
                    Assert.True(item.updated);
                    // text that is no number leaves the value as it was, and the box shows it again
                    Box(bottom, "2,000.00").Text = "abc";
                    dgv.CurrentCell = dgv.Rows[0].Cells[4];
                    Assert.Equal(2000m, item.valueReal);
                    // Box throws unless the panel shows "2,000.00" again, so this call is the
                    // assertion.
                    Box(bottom, "2,000.00");

                    uc.iniPanelLayout(9);
                    uc.tvFormCatNodeSelected("A109010");
                    // Switching to another form takes the bottom panel out of the control tree.
                    Assert.Null(bottom.Parent);
                    Box(All(uc).OfType<Panel_A109010>().Single(), "91110000X");
                }
            }
        }

        [Fact]
        public void AFormOpenedAfterAnotherLaysOutItsGridUnderItsOwnBanner()
        {
            using (var db = new TestDb())
            using (Form host = new Form { Width = 1200, Height = 800 })
            {
                FormFillinUC uc = new FormFillinUC { Dock = DockStyle.Fill };
                uc.setDataModel(new etiDataModel(db.Path_, 1));
                host.Controls.Add(uc);
                host.Show();
                uc.iniPanelLayout(7);
                // Opening A107015 first checks that its layout does not carry over to the next
                // form.
                uc.tvFormCatNodeSelected("A107015");
                uc.iniPanelLayout(5);
                uc.tvFormCatNodeSelected("A105080");
                Control banner = All(uc).OfType<Panel_A105080T>().Single().Parent;
                DataGridView dgv = All(uc).OfType<DataGridView>().Single(d => d.Name == "dgvFormFillin");
                // The grid must start directly under the banner and at its left edge.
                Assert.Equal(banner.Bottom, dgv.Top);
                Assert.Equal(banner.Left, dgv.Left);
            }
        }

        [Fact]
        public void PreviewShowsThePanelItemsInThePanelAndTheRestInTheGrid()
        {
            using (var db = new TestDb())
            {
                db.Exec("insert into eti_user_data_entry(dataset_id,item_id,item_value,retrieve_type) values(1,5106,'91110000X',1),(1,5824,'12',1)");
                using (FormPreview preview = new FormPreview())
                {
                    preview.setDataModel(new etiDataModel(db.Path_, 1));
                    preview.loadFormSelected("A109010");
                    preview.Show();
                    Box(All(preview).OfType<Panel_A109010>().Single(), "91110000X");
                    DataGridView dgv = All(preview).OfType<DataGridView>().Single();
                    // The seeded 12 shows in the preview grid as "12.00".
                    Assert.Equal("12.00", dgv.Rows[0].Cells[4].Value);
                }
            }
        }

        /// <summary>Shows the dialog, lets edit work on its grid, closes it and answers the question with answer.</summary>
        static DialogResult RunDialog(Form_7015 dlg, Action<DataGridView> edit, DialogResult answer)
        {
            // Counts ticks, so the edit runs only once.
            int step = 0;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if (step++ == 0)
                    {
                        edit(All(dlg).OfType<DataGridView>().Single());
                        // BeginInvoke runs Close after this tick handler returns, inside the
                        // dialog's own message loop.
                        dlg.BeginInvoke((Action)dlg.Close);
                    }
                    else
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != dlg).ToList())
                            f.DialogResult = answer;
                };
                timer.Start();
                // Blocks until the dialog closes; the result returned is the one the dialog
                // reports.
                return dlg.ShowDialog();
            }
        }

        [Fact]
        public void ItemDetailDialogSavesItsRowsAndReturnsTheTotal()
        {
            using (var db = new TestDb())
            using (Form_7015 dlg = new Form_7015())
            {
                dlg.setDataModel(new etiDataModel(db.Path_, 1));
                dlg.setMemoItemID(6, 11, 6384);
                bool whole = false;
                // one row more, amounts 10 and 20.5; Yes hands back the total
                Assert.Equal(DialogResult.Yes, RunDialog(dlg, grid =>
                {
                    // Checked during the first tick, while the dialog is visible and laid out.
                    whole = All(dlg).OfType<Button>().All(b => dlg.ClientRectangle.Contains(b.Bounds));
                    All(dlg).OfType<Button>().Single(b => b.Name == "btnAddMemo").PerformClick();
                    grid.Rows[0].Cells["amount"].Value = "10";
                    grid.Rows[1].Cells["amount"].Value = "20.5";
                }, DialogResult.Yes));
                // both buttons stand whole in the dialog
                Assert.True(whole);
                // The total 10 + 20.5 comes back formatted as "30.50".
                Assert.Equal("30.50", dlg.itemValue);
                // Only the two amount rows are stored; the total row is not.
                Assert.Equal(2L, db.Scalar("select count(*) from eti_user_item_memo where item_id=6384 and dataset_id=1"));

                // the reused dialog shows the saved rows and their total again; No returns nothing
                int rows = 0;
                object total = null;
                Assert.Equal(DialogResult.No, RunDialog(dlg, grid => { rows = grid.Rows.Count; total = grid.Rows[2].Cells["amount"].Value; }, DialogResult.No));
                // Reopened, the grid holds the two saved rows plus a total row at index 2.
                Assert.Equal(3, rows);
                Assert.Equal(30.5m, Convert.ToDecimal(total));
                Assert.Equal("", dlg.itemValue);
            }
        }

        [Fact]
        public void GuideWindowHidesOnCloseAndShowsAgain()
        {
            using (FormGuide guide = new FormGuide())
            {
                guide.setText("填报说明全文");
                guide.Show();
                guide.Close();
                // Closing hides the guide instead of disposing it, so the same instance can be
                // shown again.
                Assert.False(guide.IsDisposed);
                Assert.False(guide.Visible);
                guide.Show();
                Assert.True(guide.Visible);
                Assert.Contains(All(guide).OfType<TextBox>(), t => t.Text == "填报说明全文");
            }
        }
    }
}

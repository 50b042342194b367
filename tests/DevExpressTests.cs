using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace ValdaTor.Tests
{
    /// <summary>
    /// The DevExpress stand-in through Form_KMYE, and driven the way the FormUpload and FormFillinUC
    /// designer files set it up.
    /// </summary>
    public class DevExpressTests
    {
        static DataTable Table(string cols, params object[][] rows)
        {
            var dt = new DataTable();
            foreach (var c in cols.Split(' ')) dt.Columns.Add(c.TrimEnd('#'), c.EndsWith("#") ? typeof(decimal) : typeof(string));
            foreach (var r in rows) dt.Rows.Add(r);
            return dt;
        }

        static (Form form, GridControl gc, GridView gv, DataGridView dgv) Grid(Action<GridView> setup = null)
        {
            var f = new Form { ClientSize = new Size(800, 300) };
            var gc = new GridControl { Dock = DockStyle.Fill };
            var gv = new GridView();
            ((System.ComponentModel.ISupportInitialize)gc).BeginInit();
            gc.MainView = gv;
            gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gv });
            gv.GridControl = gc;
            setup?.Invoke(gv);
            f.Controls.Add(gc);
            ((System.ComponentModel.ISupportInitialize)gc).EndInit();
            return (f, gc, gv, (DataGridView)gc.Controls[0]);
        }

        // Form_KMYE: one column per data column, sorted by the first, n2 on numbers only.
        [Fact]
        public void KmyeGridShowsTheTableSortedAndFormatted()
        {
            var f = new ValdaTor.Forms.Form_KMYE(Table("code name amt#", new object[] { "1002", "bank", 1234.5m }, new object[] { "1001", "cash", 2m }));
            var gc = f.Controls.OfType<GridControl>().First();
            var gv = (GridView)gc.MainView;
            var dgv = (DataGridView)gc.Controls[0];
            f.Show(); Application.DoEvents();
            Assert.Equal(3, gv.Columns.Count);
            Assert.Equal(2, gv.RowCount);
            Assert.Equal("1001", gv.GetRowCellValue(0, gv.Columns[0]));
            Assert.Equal("1002", dgv.Rows[1].Cells[0].FormattedValue);
            Assert.Equal("1,234.50", dgv.Rows[1].Cells[2].FormattedValue);
            Assert.Null(gv.GetRowCellValue(5, gv.Columns[0]));
            f.Close();
        }

        [Fact]
        public void EmptyKmyeGridRaisesCustomDrawEmptyForeground()
        {
            var f = new ValdaTor.Forms.Form_KMYE(Table("code name"));
            var gc = f.Controls.OfType<GridControl>().First();
            var gv = (GridView)gc.MainView;
            Rectangle bounds = Rectangle.Empty;
            gv.CustomDrawEmptyForeground += (s, e) => bounds = e.Bounds;
            f.Show(); gc.Controls[0].Refresh(); Application.DoEvents();
            Assert.Equal(int.MinValue, gv.FocusedRowHandle);
            Assert.True(bounds.Width > 0 && bounds.Height > 0);
            f.Close();
        }

        // FormUpload: designer columns, a button editor in the unbound column; a click focuses the row.
        [Fact]
        public void CellButtonClickFocusesItsRowAndNamesTheButton()
        {
            var item = new RepositoryItemButtonEdit();
            var buttons = new[] { "上传资料", "查看上传资料", "删除", "使用模板" }.Select(c => new EditorButton(ButtonPredefines.Glyph, c, -1, true, true, false,
                ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true));
            item.Buttons.AddRange(buttons.ToArray());
            var (f, gc, gv, dgv) = Grid(v => v.Columns.AddRange(new[] {
                new GridColumn { FieldName = "file_name", Visible = true, VisibleIndex = 0 },
                new GridColumn { Caption = "操作", ColumnEdit = item, Visible = true, VisibleIndex = 1 },
                new GridColumn { FieldName = "id" } }));
            gc.RepositoryItems.AddRange(new RepositoryItem[] { item });
            var dt = Table("file_name id", new object[] { "a.xls", "7" }, new object[] { "b.xls", "8" });
            gc.DataSource = dt;
            item.Buttons[3].Visible = false;
            int edits = 0;
            gv.CustomRowCellEdit += (s, e) => edits++;
            string got = null;
            item.ButtonClick += (s, e) =>
            {
                got = e.Button.Caption + "/" + gv.GetDataRow(gv.FocusedRowHandle)["id"] + "/" + (s is ButtonEdit);
                e.Button.Visible = false;
                gc.DataSource = dt.Clone();
                gv.CloseEditor();
            };
            f.Show(); Application.DoEvents();
            Assert.Equal(2, dgv.Columns.Count);   // "id" is not shown

            Rectangle r = dgv.GetCellDisplayRectangle(1, 1, false);   // the rightmost shown button of row 1
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] {
                new DataGridViewCellMouseEventArgs(1, 1, r.Width - 5, r.Height / 2, new MouseEventArgs(MouseButtons.Left, 1, r.Right - 5, r.Y + r.Height / 2, 0)) });
            Assert.Equal("删除/8/True", got);
            Assert.True(item.Buttons[2].Visible);   // the change was made on the editor's copy
            Assert.Equal(0, gv.RowCount);
            Assert.True(edits > 0);
            f.Close();
        }

        // FormFillinUC: guide column on the right, the tabbed documents in the rest with a 3-px margin,
        // one of them in front; the layout of dpGridForm runs only at that exact width.
        [Fact]
        public void FillinDocksItsPanelsAsItsLayoutExpects()
        {
            using (var db = new TestDb())
            using (var f = new Form { AutoScaleMode = AutoScaleMode.None })
            {
                var host = new Panel { Size = new Size(904, 598) };
                var uc = new ValdaTor.Panels.FormFillinUC { Dock = DockStyle.Fill };
                uc.setDataModel(new etiDataModel(db.Path_, 1));
                f.Controls.Add(host);
                host.Controls.Add(uc);
                f.Show();
                Control C(string name) => uc.Controls.Find(name, true).Single();
                Control grid = C("dpGridForm"), list = C("dpFormList"), guide = C("panelContainer1");

                uc.iniPanelLayout(7); Application.DoEvents();
                Assert.True(list.Visible && !grid.Visible);
                Assert.Equal(host.Width - guide.Width - 6, list.Width);
                Assert.Equal(23, C("dockPanel2_Container").Top);   // below the caption of 填报提示
                var front = All(list).OfType<ValdaTor.Panels.FormFillinFrontPanelUC>().Single();
                Assert.True(front.Visible && front.Width > 0);

                uc.tvFormCatNodeSelected("A107050"); Application.DoEvents();
                Assert.True(grid.Visible && !list.Visible);
                Assert.Equal(host.Width - guide.Width - 6, grid.Width);

                ((DevExpress.XtraBars.Docking.DockPanel)guide).Visibility = DockVisibility.Hidden; Application.DoEvents();
                Assert.Equal(host.Width - 6, grid.Width);
            }
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}

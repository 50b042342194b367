/*
 * Base control for panels shown beside a form's grid. It has two modes. setColumnCaptions builds a
 * multi-level caption header sized to the grid's column widths. setItems sets up a flow area where
 * the items chosen by a predicate appear as label and text box pairs. loadUserData,
 * loadExtraUserData and dataEntryUpdate send each item either to this panel or back to the grid
 * through FormFillinUC. Text boxes are created the first time an item is shown and kept by item
 * ID, so later loads and reads reuse them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdaTor.DALs;

namespace ValdaTor.Forms
{
    /// <summary>
    /// 表单辅助面板。表头栏：表格列标题，按 etiDataModel.dgvColumnWidth 与表格列对齐（样式同
    /// Panel_A109010_BT）。数据面板：本面板的数据项显示在文本框中，其余数据项交给表格。
    /// </summary>
    public class Panel_Base : UserControl
    {
        /// <summary>
        /// 所属表单在 etiFormCat / etiForms 中的位置（从0开始），loadUserData 转交表格时使用
        /// </summary>
        protected int catIdx, frmIdx;
        /// <summary>
        /// 属于本面板的数据项；其余数据项由表格显示
        /// </summary>
        Func<etiForm.itemDataEntry, bool> ownItem = x => false;
        /// <summary>
        /// Created only by setItems. Panels that only have a caption header leave it null, and
        /// their ownItem never claims an item, so it is never reached.
        /// </summary>
        FlowLayoutPanel flpItems;
        /// <summary>
        /// Holds one text box per owned item ID, filled by loadExtraUserData. dataEntryUpdate and
        /// setItemStyle skip any item not yet present.
        /// </summary>
        Dictionary<int, TextBox> itemBoxes = new Dictionary<int, TextBox>();

        public Panel_Base()
        {
            this.BackColor = CColor.backgroudWhite;
            this.Margin = new Padding(0);
        }

        /// <summary>
        /// 多层列标题。每列一个"上层/下层"路径，相邻列的相同上层合并为一格；
        /// 列宽取 dgvColumnWidth[formID-1][i+1]（Inset 边框占2像素），左侧空出表格的行头
        /// </summary>
        protected void setColumnCaptions(int formID, params string[] cols)
        {
            // Caption i takes width[i + 1], so the entry at index 0 is skipped and the width array
            // needs one entry more than cols.
            int[] width = etiDataModel.dgvColumnWidth[formID - 1];
            string[][] path = cols.Select(c => c.Split('/')).ToArray();
            // The deepest path sets the number of caption rows. For example, "A/B" and "C" give
            // two rows.
            int rowCount = path.Max(p => p.Length);
            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.BackColor = CColor.LableBlack;
            tlp.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            tlp.Margin = new Padding(0);
            tlp.ColumnCount = cols.Length;
            tlp.RowCount = rowCount;
            for (int i = 0; i < cols.Length; i++)
                tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width[i + 1] - 2));
            // 末层行放较长的标题，高一些
            for (int r = 0; r < rowCount; r++)
                tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, r == rowCount - 1 ? 50F : 28F));
            for (int r = 0; r < rowCount; r++)
            {
                // i is advanced inside the loop: by one when column i has no caption at level r,
                // otherwise past every column merged with it.
                for (int i = 0; i < cols.Length; )
                {
                    if (path[i].Length <= r) { i++; continue; }
                    string prefix = string.Join("/", path[i].Take(r + 1));
                    int j = i + 1;
                    // Only a level that is not the column's last can merge. At level 0,
                    // "公益性捐赠/账载金额" and "公益性捐赠/税收金额" share the prefix "公益性捐赠" and become one cell.
                    // At level 1 each caption stands alone.
                    if (path[i].Length > r + 1)
                        while (j < cols.Length && path[j].Length > r + 1 && string.Join("/", path[j].Take(r + 1)) == prefix) j++;
                    Label lbl = new Label();
                    lbl.Dock = DockStyle.Fill;
                    lbl.Margin = new Padding(0);
                    lbl.Text = path[i][r];
                    lbl.TextAlign = ContentAlignment.MiddleCenter;
                    tlp.Controls.Add(lbl, i, r);
                    tlp.SetColumnSpan(lbl, j - i);
                    // 末层标题向下占满其余各行
                    if (path[i].Length == r + 1) tlp.SetRowSpan(lbl, rowCount - r);
                    i = j;
                }
            }
            // Example for two levels: the height is 28×1 + 50 + 2×2 + 2 = 84. The width is the sum
            // of the used grid widths plus 2.
            tlp.Size = new Size(cols.Select((c, i) => width[i + 1]).Sum() + 2,
                                28 * (rowCount - 1) + 50 + 2 * rowCount + 2);
            tlp.Location = new Point(24, 0);
            this.Controls.Add(tlp);
            this.Size = new Size(tlp.Right + 4, tlp.Bottom);
        }

        /// <summary>
        /// 数据面板：本面板的数据项在 area 内排列，每项一个说明和一个文本框
        /// </summary>
        protected void setItems(Func<etiForm.itemDataEntry, bool> own, Rectangle area)
        {
            // Replaces the default predicate, which claims nothing. The flow area scrolls when the
            // items do not fit in area.
            ownItem = own;
            flpItems = new FlowLayoutPanel();
            flpItems.AutoScroll = true;
            flpItems.Bounds = area;
            this.Controls.Add(flpItems);
        }

        /// <summary>
        /// 显示数据项：本面板的数据项写入文本框，其余交给表格
        /// </summary>
        public void loadUserData(ValdaTor.Panels.FormFillinUC uc, etiForm.itemDataEntry item)
        {
            // loadExtraUserData both decides ownership and fills the box. Only items it rejects go
            // to the grid, using this panel's catIdx and frmIdx.
            if (!loadExtraUserData(item)) uc.loadGridViewDataByFrmIndex(catIdx, frmIdx, item);
        }

        /// <summary>
        /// 读回数据项：本面板的数据项从文本框读回（改动时置 updated），其余由表格读回
        /// </summary>
        public void dataEntryUpdate(ValdaTor.Panels.FormFillinUC uc, etiForm.itemDataEntry item)
        {
            if (!ownItem(item))
            {
                uc.dataEntryUpdate(item);
                return;
            }
            TextBox tb;
            // An owned item whose box was never created is left unchanged.
            if (!itemBoxes.TryGetValue(item.itemID, out tb)) return;
            try
            {
                // The old values are kept so that updated is set only when the real or string
                // value actually changes. A parse error is printed, or rethrown when the debug
                // flag is set.
                decimal oldReal = item.valueReal;
                string oldStr = item.valueStr;
                switch (item.dataType)
                {
                    case etiForm.itemDataTypeEnum.valueReal:
                        item.valueReal = Convert.ToDecimal(tb.Text);
                        break;
                    case etiForm.itemDataTypeEnum.valuePercent:
                        // "12.5%" is stored as 0.125. The % sign is optional, because TrimEnd
                        // removes it only if present.
                        item.valueReal = Convert.ToDecimal(tb.Text.TrimEnd('%')) / 100;
                        break;
                    case etiForm.itemDataTypeEnum.valueStr:
                        item.valueStr = tb.Text;
                        break;
                    case etiForm.itemDataTypeEnum.valueBool:
                        item.valueBool = Convert.ToBoolean(tb.Text);
                        break;
                }
                if (oldReal != item.valueReal || oldStr != item.valueStr) item.updated = true;
            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                Console.WriteLine("Panel_Base:dataEntryUpdate:" + err.ToString());
            }
        }

        /// <summary>
        /// 只读预览：本面板的数据项显示在文本框中并返回 true；其余返回 false，由调用方写入表格
        /// </summary>
        public bool loadExtraUserData(etiForm.itemDataEntry item)
        {
            if (!ownItem(item)) return false;
            TextBox tb;
            if (!itemBoxes.TryGetValue(item.itemID, out tb))
            {
                Label lbl = new Label();
                lbl.Size = new Size(230, 24);
                // 无说明时以单元格地址（如 M13）为标题
                lbl.Text = string.IsNullOrEmpty(item.itemDesc) ? (char)('A' + item.excelCol - 1) + item.excelRow.ToString() : item.itemDesc;
                lbl.TextAlign = ContentAlignment.MiddleRight;
                tb = new TextBox();
                tb.Width = 130;
                tb.TextAlign = HorizontalAlignment.Right;
                flpItems.Controls.Add(lbl);
                flpItems.Controls.Add(tb);
                itemBoxes[item.itemID] = tb;
                // A new box gets the read-only calculated style when the item has a formula.
                setItemStyle(item.itemID, item.typeEquation);
            }
            switch (item.dataType)
            {
                case etiForm.itemDataTypeEnum.valueReal:
                    // Real values are shown as N2, with two decimals and group separators.
                    // Percents are shown multiplied by 100 with a % sign, so 0.125 becomes
                    // "12.50%", the form dataEntryUpdate parses back.
                    tb.Text = item.valueReal.ToString("N2");
                    break;
                case etiForm.itemDataTypeEnum.valuePercent:
                    tb.Text = (item.valueReal * 100).ToString("N2") + "%";
                    break;
                case etiForm.itemDataTypeEnum.valueBool:
                    tb.Text = Convert.ToString(item.valueBool);
                    break;
                default:
                    tb.Text = item.valueStr;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 计算项显示为只读、计算色
        /// </summary>
        protected void setItemStyle(int itemID, bool equation)
        {
            TextBox tb;
            if (!itemBoxes.TryGetValue(itemID, out tb)) return;
            // Formula items are read-only and light blue. Other items are editable and white.
            tb.ReadOnly = equation;
            tb.BackColor = equation ? Color.FromArgb(228, 228, 255) : Color.White;
        }
    }
}

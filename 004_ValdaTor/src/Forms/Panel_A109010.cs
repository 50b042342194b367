using System.Drawing;

namespace ValdaTor.Forms
{
    /// <summary>
    /// A109010 企业所得税汇总纳税分支机构所得税分配表的表头：总机构数据 A6、C6、D6、F6、H6（项目
    /// 5106-5110，即 DataEntryCal 的 str_9010_*_TB 文本框），下接分支机构列标题 Panel_A109010_BT；
    /// 其余在表格中
    /// </summary>
    public class Panel_A109010 : Panel_Base
    {
        public Panel_A109010()
        {
            catIdx = 8;
            frmIdx = 1;
            setItems(x => x.itemID >= 5106 && x.itemID <= 5110, new Rectangle(0, 0, 814, 94));
            Panel_A109010_BT bt = new Panel_A109010_BT();
            bt.Location = new Point(0, 94);
            this.Controls.Add(bt);
            this.Size = new Size(bt.Right + 4, bt.Bottom);
        }
    }
}

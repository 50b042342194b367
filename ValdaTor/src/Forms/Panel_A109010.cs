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
            // Mono 按其默认字体缩放列标题条的设计布局（标题格宽不缩放），此处还原为设计尺寸：
            // 标题自 x = 48 + 2 起，对准表格第3列，即表格边框 1、行头 25 与行次、项目两列之后
            bt.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            bt.Controls[0].Bounds = new Rectangle(48, 0, 766, 67);
            int[] w = etiDataModel.dgvColumnWidth[42];
            bt.Bounds = new Rectangle(1 + 25 + w[1] + w[2] - 50, 94, 814, 67);
            this.Controls.Add(bt);
            this.Size = new Size(bt.Right + 4, bt.Bottom);
        }
    }
}

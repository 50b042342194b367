using System.Drawing;
using System.Windows.Forms;

namespace ValdaTor.Forms
{
    /// <summary>
    /// A107015 表格上方的说明栏；本表数据项都在表格中
    /// </summary>
    public class Panel_A107015 : Panel_Base
    {
        public Panel_A107015()
        {
            catIdx = 6;
            frmIdx = 11;
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(24, 6);
            lbl.Text = "双击蓝色下划线的单元格，打开其辅助计算表。";
            this.Controls.Add(lbl);
            this.Size = new Size(600, 26);
        }
    }
}

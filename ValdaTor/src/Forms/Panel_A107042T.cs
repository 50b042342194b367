/*
 * Data panel for category 6, form 9. Items with gridViewRow below 1 get text boxes in a 760×124
 * area, and every other item goes to the grid.
 */
using System.Drawing;

namespace ValdaTor.Forms
{
    /// <summary>
    /// A107042 软件、集成电路企业优惠情况及明细表的表头部分：不在表格中的数据项（gridViewRow 小于 1），
    /// 其余在表格中
    /// </summary>
    public class Panel_A107042T : Panel_Base
    {
        public Panel_A107042T()
        {
            catIdx = 6;
            frmIdx = 9;
            setItems(x => x.gridViewRow < 1, new Rectangle(0, 0, 760, 124));
            this.Size = new Size(764, 128);
        }
    }
}

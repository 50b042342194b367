using System.Drawing;

namespace ValdaTor.Forms
{
    /// <summary>
    /// A107041 高新技术企业优惠情况及明细表的表头部分（Excel第9行以上），其余在表格中
    /// </summary>
    public class Panel_A107041T : Panel_Base
    {
        public Panel_A107041T()
        {
            catIdx = 6;
            frmIdx = 8;
            setItems(x => x.excelRow < 9, new Rectangle(0, 0, 760, 124));
            this.Size = new Size(764, 128);
        }
    }
}

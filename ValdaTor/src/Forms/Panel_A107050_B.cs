using System.Drawing;

namespace ValdaTor.Forms
{
    /// <summary>
    /// A107050 税额抵免优惠明细表的表下部分：M13、N14、K15-K17（项目5098、5100-5103，即
    /// DataEntryCal 的 str_7050_*_TB 文本框），其余在表格中
    /// </summary>
    public class Panel_A107050_B : Panel_Base
    {
        public Panel_A107050_B()
        {
            catIdx = 6;
            frmIdx = 10;
            // The predicate means 5098 or 5100-5103, because && binds tighter than ||. Item 5099
            // is therefore left to the grid.
            setItems(x => x.itemID == 5098 || x.itemID >= 5100 && x.itemID <= 5103, new Rectangle(0, 0, 760, 94));
            this.Size = new Size(764, 98);
        }

        /// <summary>
        /// M13（项目5098）重新计算后显示为计算项
        /// </summary>
        public void set_M13_Style(bool on)
        {
            // setItemStyle does nothing until the item's box exists, which happens on the first
            // loadUserData or loadExtraUserData call for that item.
            setItemStyle(5098, on);
        }

        /// <summary>
        /// N14（项目5100）重新计算后显示为计算项
        /// </summary>
        public void set_N14_Style(bool on)
        {
            setItemStyle(5100, on);
        }
    }
}

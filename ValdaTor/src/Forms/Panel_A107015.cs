/*
 * Thin strip for category 6, form 11. setItems is never called, so the panel owns no item and
 * loadUserData sends every item to the grid.
 */
using System.Drawing;

namespace ValdaTor.Forms
{
    /// <summary>
    /// A107015 表格上方的栏；本表数据项都在表格中（有表头），故面板不显示数据项
    /// </summary>
    public class Panel_A107015 : Panel_Base
    {
        public Panel_A107015()
        {
            catIdx = 6;
            frmIdx = 11;
            this.Size = new Size(600, 4);
        }
    }
}

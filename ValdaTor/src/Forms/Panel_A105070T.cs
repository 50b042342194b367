/*
 * Caption header for form 18's grid. It has nine columns, and setColumnCaptions merges the four
 * adjacent 公益性捐赠 columns under one top cell.
 */
namespace ValdaTor.Forms
{
    /// <summary>
    /// A105070 捐赠支出纳税调整明细表的列标题（表格自身的列标题隐藏）
    /// </summary>
    public class Panel_A105070T : Panel_Base
    {
        public Panel_A105070T()
        {
            setColumnCaptions(18,
                "行次", "项目", "受赠单位名称", "公益性捐赠/账载金额", "公益性捐赠/按税收规定计算的扣除限额", "公益性捐赠/税收金额", "公益性捐赠/纳税调整金额",
                "非公益性捐赠/账载金额", "纳税调整金额");
        }
    }
}

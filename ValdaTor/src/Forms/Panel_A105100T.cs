/*
 * Caption header for form 23's grid. It has nine columns, and each run of three 一般性税务处理 and
 * 特殊性税务处理 columns shares one merged top cell.
 */
namespace ValdaTor.Forms
{
    /// <summary>
    /// A105100 企业重组纳税调整明细表的列标题（表格自身的列标题隐藏）
    /// </summary>
    public class Panel_A105100T : Panel_Base
    {
        public Panel_A105100T()
        {
            setColumnCaptions(23,
                "行次", "项目", "一般性税务处理/账载金额", "一般性税务处理/税收金额", "一般性税务处理/纳税调整金额", "特殊性税务处理/账载金额",
                "特殊性税务处理/税收金额", "特殊性税务处理/纳税调整金额", "纳税调整金额");
        }
    }
}

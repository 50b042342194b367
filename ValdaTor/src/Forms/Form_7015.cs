namespace ValdaTor.Forms
{
    /// <summary>
    /// 税收优惠（第7类）表单数据项的辅助计算表：与 Form_Memo 相同，按数据项保存明细行，
    /// 确认时以合计数更新数据项
    /// </summary>
    public class Form_7015 : Form_Memo
    {
    }
}

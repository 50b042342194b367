/*
 * Holds a rule record. Bit1 serves plain month hits and case 1, while Bit2 and Bit3 serve cases 2
 * and 3 of the elastic rules.
 */
namespace DAL
{
    /// <summary>
    /// 预警规则：规则编号与提示模板，模板中的"$"由命中的月份或金额替换。
    /// </summary>
    public class EvalEntry
    {
        public int Eval_id { get; set; }
        public string Bit1 { get; set; }
        public string Bit2 { get; set; }
        public string Bit3 { get; set; }
    }
}

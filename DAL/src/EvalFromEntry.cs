/*
 * Holds one rule hit. In the rules shown, Evaldt comes from the elastic-coefficient rules, and
 * Months comes from monthsFinding.
 */
using System.Data;

namespace DAL
{
    /// <summary>
    /// 预警结果：命中的月份（以"、"连接）、所属规则、三种情况的提示文字，以及按月的系数表。
    /// </summary>
    public class EvalFromEntry
    {
        public string Months { get; set; }
        public EvalEntry Entry { get; set; }
        public string Bita { get; set; }
        public string Bitb { get; set; }
        public string Bitc { get; set; }
        public DataTable Evaldt { get; set; }
    }
}

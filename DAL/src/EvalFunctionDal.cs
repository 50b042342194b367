/*
 * Static helpers that deduplicate month lists and format amount snippets for warning texts,
 * printing every amount with two decimals.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 预警提示文字的公用方法。每个金额片段以"、"结尾，调用处截去最后一个"、"。
    /// </summary>
    public class EvalFunctionDal
    {
        //去重，保持原有顺序
        public static List<string> distinctList(List<string> list)
        {
            // Returns a new list and leaves the input list unchanged.
            return list.Distinct().ToList();
        }

        /// <summary>
        /// kind=1：期初、期末余额；kind=0：period（如"本年"）借方、贷方发生额。金额为0的一方不列出。
        /// </summary>
        public static string getJOSAndDOS(int kind, string kmName, string period, double a, double b, string fx)
        {
            string str = "";
            // Zero amounts are skipped, so two zeros return "". Example: kind 0, 营业外收入, 本年, a 0
            // and b 1234.5 give "营业外收入本年贷方发生额1234.50元、".
            if (a != 0)
                str += kmName + period + (kind == 1 ? "期初余额(" + fx + ")" : "借方发生额") + a.ToString("0.00") + "元、";
            if (b != 0)
                str += kmName + period + (kind == 1 ? "期末余额(" + fx + ")" : "贷方发生额") + b.ToString("0.00") + "元、";
            return str;
        }

        /// <summary>
        /// 1月取期初余额、12月取期末余额；其他月份返回空串。
        /// </summary>
        public static string getQcyeAndQmyeFor1And12(string kmName, string month, double amount, string fx)
        {
            if (month == "1")
                return kmName + "期初余额(" + fx + ")" + amount.ToString("0.00") + "元、";
            if (month == "12")
                return kmName + "期末余额(" + fx + ")" + amount.ToString("0.00") + "元、";
            return "";
        }
    }
}

/*
 * Implements warning rules 017 to 048 as thin wrappers: each public EvalNNN picks account names
 * and hands them to one shared helper. The helpers read entries through level1 or child, both of
 * which call accessDAL.QueryAccessValues, and test amounts month by month or over the whole year.
 * Results are built by monthsFinding or elasticFinding, and a null return means the rule did not
 * fire. Hit months are joined with "、" and replace "$" in Bit1; helpers that report amounts then
 * overwrite Bita with amount text from EvalFunctionDal. Rules 046 to 048 also rewrite the
 * data46–data48 arrays and the dt46–dt48 tables, which persist between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 规则017-019、023-025、027、029-034、036-038、041-048：各按同形的现有规则，在所列科目上逐月判断。
    /// </summary>
    public partial class EvalDecisionDAL
    {
        #region 成本费用逐月变动（同016）
        //主营业务成本+其他业务成本：本月对全年月平均超过30%（getRatioEval16_1，规则17）
        public EvalFromEntry Eval017(EvalEntry entry, string diviItem)
        {
            return monthsOfTwo(entry, "主营业务成本", "其他业务成本", getRatioEval16_1);
        }

        //销售费用+管理费用：本月比上月超过30%
        public EvalFromEntry Eval018(EvalEntry entry, string diviItem)
        {
            return monthsOfTwo(entry, "销售费用", "管理费用", getRatioEval16_0);
        }

        //销售费用+管理费用：本月对全年月平均超过30%
        public EvalFromEntry Eval019(EvalEntry entry, string diviItem)
        {
            return monthsOfTwo(entry, "销售费用", "管理费用", getRatioEval16_1);
        }

        /// <summary>
        /// Calls ratio for every month in the months field, passing both accounts. The rule is
        /// skipped only when neither account exists, so one existing account is enough to evaluate
        /// it.
        /// </summary>
        private EvalFromEntry monthsOfTwo(EvalEntry entry, string km1, string km2, Func<string, EvalAccessEntry, EvalAccessEntry, string> ratio)
        {
            EvalAccessEntry e1 = level1(km1);
            EvalAccessEntry e2 = level1(km2);
            if (e1.Kmname == null && e2.Kmname == null)
                return null;
            List<string> list = new List<string>();
            foreach (string m in months)
            {
                // ratio returns null when the month does not hit. Any "情况1" marker in its text is
                // stripped so that only the month text remains.
                string str = ratio(m, e1, e2);
                if (str != null)
                    list.Add(str.Replace("情况1", ""));
            }
            // Identical month texts are merged before joining. If nothing hit, the joined string
            // is "" and monthsFinding returns null.
            return monthsFinding(entry, string.Join("、", EvalFunctionDal.distinctList(list)));
        }
        #endregion

        #region 销售费用、管理费用明细逐月变动（同020）
        /// <summary>
        /// Rules 023 to 025 reuse Eval020_21_28 and pass only the detail account name; diviItem is
        /// ignored.
        /// </summary>
        public EvalFromEntry Eval023(EvalEntry entry, string diviItem)
        {
            return Eval020_21_28(entry, "业务招待费");
        }

        public EvalFromEntry Eval024(EvalEntry entry, string diviItem)
        {
            return Eval020_21_28(entry, "广告费和业务宣传费");
        }

        public EvalFromEntry Eval025(EvalEntry entry, string diviItem)
        {
            return Eval020_21_28(entry, "职工福利费");
        }
        #endregion

        #region 应付职工薪酬[职工教育经费]跨年（同026）
        public EvalFromEntry Eval027(EvalEntry entry, string diviItem)
        {
            EvalAccessEntry st = child("应付职工薪酬", "职工教育经费");
            // Fires when either balance lies on the Fx side: positive under 贷, or negative under
            // 借, which is tested by negating. For example, Fx 借 with Qcye -200 gives 200 > 0, so
            // the rule fires.
            if ((st.Fx == "贷" && (st.Qcye > 0 || st.Qmye > 0)) || (st.Fx == "借" && (st.Qcye * -1 > 0 || st.Qmye * -1 > 0)))
            {
                // kind 1 lists Qcye and Qmye as the two balances and skips a zero one. The test
                // above guarantees one is nonzero, so str is not empty and its trailing "、" can be
                // cut.
                string str = EvalFunctionDal.getJOSAndDOS(1, "应付职工薪酬-职工教育经费", "", st.Qcye, st.Qmye, st.Fx);
                // The literal month list is never empty, so a result is always produced here; its
                // Bita is then replaced with the balance text instead of the months.
                EvalFromEntry r = monthsFinding(entry, "1月、12月");
                r.Bita = entry.Bit1.Replace("$", str.Substring(0, str.LastIndexOf("、")));
                return r;
            }
            return null;
        }
        #endregion

        #region 年初年末余额（同009）
        public EvalFromEntry Eval029(EvalEntry entry, string diviItem)
        {
            // Rules 029 to 031 differ only in the account code, name and direction passed to
            // balance1And12.
            return balance1And12(entry, "1604", "在建工程", "借");
        }

        public EvalFromEntry Eval030(EvalEntry entry, string diviItem)
        {
            return balance1And12(entry, "1605", "工程物资", "借");
        }

        public EvalFromEntry Eval031(EvalEntry entry, string diviItem)
        {
            return balance1And12(entry, "1801", "长期待摊费用", "借");
        }

        //1月期初、12月期末余额大于0则提示
        private EvalFromEntry balance1And12(EvalEntry entry, string kmCode, string kmName, string fx)
        {
            DataTable qcyeTable, fxTable;
            // getQcyeAndQmye fills qcyeTable for the single code in the given direction; fxTable
            // is not read afterwards.
            accessDAL.getQcyeAndQmye(out qcyeTable, out fxTable, new string[] { kmCode }, fx);
            // qc comes from row 1 and qm from row 24 of the first column; the code reports qc as
            // 1月 and qm as 12月, so these indexes must match that table's layout.
            double qc = Convert.ToDouble(qcyeTable.Rows[1][0]);
            double qm = Convert.ToDouble(qcyeTable.Rows[24][0]);
            List<string> list = new List<string>();
            string result = "";
            // Only positive amounts count; a zero or negative balance adds neither a month nor any
            // text.
            if (qc > 0)
            {
                list.Add("1月");
                result += EvalFunctionDal.getQcyeAndQmyeFor1And12(kmName, "1", qc, fx);
            }
            if (qm > 0)
            {
                list.Add("12月");
                result += EvalFunctionDal.getQcyeAndQmyeFor1And12(kmName, "12", qm, fx);
            }
            // If neither amount is positive, list is empty and monthsFinding returns null, so
            // result is never cut while it is empty.
            EvalFromEntry r = monthsFinding(entry, string.Join("、", list));
            if (r == null)
                return null;
            // Example: qc 0 and qm 5000 for 在建工程 gives Months "12月" and Bita filled with
            // "在建工程期末余额(借)5000.00元" once the final "、" is removed.
            r.Bita = entry.Bit1.Replace("$", result.Substring(0, result.LastIndexOf("、")));
            return r;
        }
        #endregion

        #region 本年发生额（同057）
        public EvalFromEntry Eval032(EvalEntry entry, string diviItem)
        {
            return yearMovement(entry, "营业外收入");
        }

        public EvalFromEntry Eval033(EvalEntry entry, string diviItem)
        {
            return yearMovement(entry, "营业外支出");
        }

        private EvalFromEntry yearMovement(EvalEntry entry, string kmname)
        {
            EvalAccessEntry st = level1(kmname);
            // Skips an absent account or one where neither yearly total is positive. Passing this
            // test means Ljjffse or Ljdffse is nonzero, so str below ends with "、".
            if (st.Kmname == null || (st.Ljjffse <= 0 && st.Ljdffse <= 0))
                return null;
            string str = EvalFunctionDal.getJOSAndDOS(0, kmname, "本年", st.Ljjffse, st.Ljdffse, st.Fx);
            // Yearly totals are reported against 12月.
            EvalFromEntry r = monthsFinding(entry, "12月");
            r.Bita = entry.Bit1.Replace("$", str.Substring(0, str.LastIndexOf("、")));
            return r;
        }
        #endregion

        #region 资产与累计折旧（摊销、折耗）对应（同035）
        public EvalFromEntry Eval034(EvalEntry entry, string diviItem)
        {
            // diviItem becomes the second account, which is compared with the asset month by
            // month.
            return depreciationTrend(entry, "投资性房地产", diviItem);
        }

        public EvalFromEntry Eval036(EvalEntry entry, string diviItem)
        {
            return depreciationTrend(entry, "无形资产", diviItem);
        }

        public EvalFromEntry Eval037(EvalEntry entry, string diviItem)
        {
            return depreciationTrend(entry, "生产性生物资产", diviItem);
        }

        public EvalFromEntry Eval038(EvalEntry entry, string diviItem)
        {
            return depreciationTrend(entry, "油气资产", diviItem);
        }

        private EvalFromEntry depreciationTrend(EvalEntry entry, string assetName, string accumName)
        {
            EvalAccessEntry st1 = level1(assetName);
            EvalAccessEntry st2 = level1(accumName);
            if (st1.Kmname == null || st2.Kmname == null)
                return null;
            List<string> list = new List<string>();
            foreach (string m in months)
            {
                // getRatioEval035 decides each month. Null and empty results are dropped, and
                // unlike monthsOfTwo this list is not deduplicated.
                string r = getRatioEval035(m, st1, st2);
                if (r != null && !r.Equals(""))
                    list.Add(r);
            }
            return monthsFinding(entry, string.Join("、", list));
        }
        #endregion

        #region 本年大额增减（同039、040）
        public EvalFromEntry Eval041(EvalEntry entry, string diviItem)
        {
            return yearTotal(entry, "无形资产", true);
        }

        public EvalFromEntry Eval042(EvalEntry entry, string diviItem)
        {
            return yearTotal(entry, "无形资产", false);
        }

        public EvalFromEntry Eval043(EvalEntry entry, string diviItem)
        {
            return yearTotal(entry, "投资性房地产", true);
        }

        public EvalFromEntry Eval044(EvalEntry entry, string diviItem)
        {
            return yearTotal(entry, "投资性房地产", false);
        }

        public EvalFromEntry Eval045(EvalEntry entry, string diviItem)
        {
            return yearTotal(entry, "长期待摊费用", true);
        }

        //借方本年增加不少于100000，或贷方本年减少不少于50000
        private EvalFromEntry yearTotal(EvalEntry entry, string kmname, bool debit)
        {
            EvalAccessEntry st = level1(kmname);
            // debit selects the test: with true, Ljjffse below 100000 skips the rule; with false,
            // Ljdffse below 50000 does. For example, Ljjffse 150000 with debit true fires.
            if (st.Kmname == null || (debit ? st.Ljjffse < 100000 : st.Ljdffse < 50000))
                return null;
            // Only the tested side's total is passed and the other is 0, so getJOSAndDOS omits it.
            // Example result after cutting the last "、": "无形资产本年借方发生额150000.00元".
            string str = EvalFunctionDal.getJOSAndDOS(0, kmname, "本年", debit ? st.Ljjffse : 0, debit ? 0 : st.Ljdffse, st.Fx);
            EvalFromEntry r = monthsFinding(entry, "12月");
            r.Bita = entry.Bit1.Replace("$", str.Substring(0, str.LastIndexOf("、")));
            return r;
        }
        #endregion

        #region 收入与成本、税金弹性系数（同049）
        //其他业务收入与其他业务成本：弹性系数1(上月)、弹性系数2(年均)
        public EvalFromEntry Eval046(EvalEntry entry, string diviItem)
        {
            // The income account is diviItem's level-1 entry, so the caller decides which revenue
            // account is compared.
            EvalAccessEntry inc = level1(diviItem);
            EvalAccessEntry cost = level1("其他业务成本");
            if (inc.Kmname == null || cost.Kmname == null)
                return null;
            // Column 0 holds the row labels, and columns 1 to 12 receive each month's value,
            // overwriting the previous call's contents.
            data46[0, 0] = "弹性系数1(上月)";
            data46[1, 0] = "弹性系数2(年均)";
            List<string> hits = new List<string>();
            for (int i = 1; i <= 12; i++)
            {
                // r0 compares each month with the previous one and is null for month 1. r1
                // compares each month with the twelve-month average, so it exists for every month.
                double[] r0 = elastic(monthlyCredits(inc), monthlyDebits(cost), i, false);
                double[] r1 = elastic(monthlyCredits(inc), monthlyDebits(cost), i, true);
                data46[0, i] = cell(r0);
                data46[1, i] = cell(r1);
                // Both results go into hits; the average result is judged with the 1.2/0.8 limits.
                // elasticFinding later groups the hits by case.
                hits.Add(elasticCase(i, r0));
                hits.Add(elasticCase(i, r1, true));
            }
            return elasticFinding(entry, hits, data46, dt46);
        }

        //其他业务收入与营业税金及附加：收入变动率、税金变动率、弹性系数1(上月)
        public EvalFromEntry Eval047(EvalEntry entry, string diviItem)
        {
            EvalAccessEntry inc = level1(diviItem);
            EvalAccessEntry tax = level1("营业税金及附加");
            if (inc.Kmname == null || tax.Kmname == null)
                return null;
            data47[0, 0] = "收入变动率(上月)";
            data47[1, 0] = "税金变动率(上月)";
            data47[2, 0] = "弹性系数1(上月)";
            List<string> hits = new List<string>();
            for (int i = 1; i <= 12; i++)
            {
                // A single previous-month result fills all three table rows: income rate, tax rate
                // and coefficient, at indexes 0, 1 and 2.
                double[] r = elastic(monthlyCredits(inc), monthlyDebits(tax), i, false);
                data47[0, i] = cell(r, 0);
                data47[1, i] = cell(r, 1);
                data47[2, i] = cell(r);
                hits.Add(elasticCase(i, r));
            }
            return elasticFinding(entry, hits, data47, dt47);
        }

        //主营业务收入与营业税金及附加：弹性系数1(上月)
        public EvalFromEntry Eval048(EvalEntry entry, string diviItem)
        {
            EvalAccessEntry inc = level1("主营业务收入");
            EvalAccessEntry tax = level1("营业税金及附加");
            if (inc.Kmname == null || tax.Kmname == null)
                return null;
            data48[0, 0] = "弹性系数1(上月)";
            List<string> hits = new List<string>();
            for (int i = 1; i <= 12; i++)
            {
                double[] r = elastic(monthlyCredits(inc), monthlyDebits(tax), i, false);
                data48[0, i] = cell(r);
                hits.Add(elasticCase(i, r));
            }
            return elasticFinding(entry, hits, data48, dt48);
        }

        /// <summary>
        /// 第i月的收入变动率、成本变动率及弹性系数（成本变动率/收入变动率），对上月或对全年月平均；1月无上月返回null。
        /// </summary>
        private double[] elastic(double[] inc, double[] cost, int i, bool avg)
        {
            // With avg false, month 1 has no previous month and gives null, which cell shows as
            // "-" and elasticCase ignores.
            if (!avg && i == 1)
                return null;
            // The base is either the prior month (index i-2) or the mean of all twelve months,
            // month i included.
            double incBase = avg ? inc.Average() : inc[i - 2];
            double costBase = avg ? cost.Average() : cost[i - 2];
            // Example: income 100 then 120 and cost 50 then 65 with i=2 give rates 0.2 and 0.3 and
            // a coefficient of 1.5. A zero base or a zero income rate gives NaN or infinity rather
            // than an exception, and callers filter those values.
            double math1 = (inc[i - 1] - incBase) / incBase;
            double math2 = (cost[i - 1] - costBase) / costBase;
            return new double[] { math1, math2, math2 / math1 };
        }

        //三种情况：对上月同getRatioEval490（1.3、0.7），对年均同getRatioEval491（1.2含、0.8）
        private string elasticCase(int i, double[] r, bool avg = false)
        {
            // Non-finite coefficients never match any case.
            if (r == null || double.IsNaN(r[2]) || double.IsInfinity(r[2]))
                return null;
            // Case 1: both rates rise and the coefficient exceeds 1.3 (against the previous month)
            // or reaches 1.2 (against the average). The 1.5 example above gives "2月情况1".
            if ((avg ? r[2] >= 1.2 : r[2] > 1.3) && r[0] > 0 && r[1] > 0)
                return i + "月情况1";
            // Case 2: both rates fall and the coefficient is positive but below 0.7, or below 0.8
            // against the average.
            if (r[2] > 0 && r[2] < (avg ? 0.8 : 0.7) && r[0] < 0 && r[1] < 0)
                return i + "月情况2";
            // Case 3: income rises while cost falls, which makes the coefficient negative. The
            // "情况k" marker is what elasticFinding matches on.
            if (r[2] < 0 && r[0] > 0 && r[1] < 0)
                return i + "月情况3";
            return null;
        }

        private string cell(double[] r, int k = 2)
        {
            // k picks the value: 0 is the income rate, 1 the cost rate, and 2 (the default) the
            // coefficient.
            if (r == null || double.IsNaN(r[k]) || double.IsInfinity(r[k]))
                return "-";
            // Rounds to four decimals with midpoints away from zero; for example, 0.123456 becomes
            // "0.1235".
            return Math.Round(r[k], 4, MidpointRounding.AwayFromZero).ToString("0.0000");
        }

        private EvalFromEntry elasticFinding(EvalEntry entry, List<string> hits, string[,] data, DataTable dt)
        {
            // dt is a field reused on every call, so its old rows are cleared before the new ones
            // are written.
            dt.Rows.Clear();
            for (int i = 0; i < data.GetLength(0); i++)
            {
                DataRow dr = dt.NewRow();
                // Each row copies 13 cells (the label plus twelve months), so both data and dt
                // need at least 13 columns.
                for (int j = 0; j < 13; j++)
                    dr[j] = data[i, j];
                dt.Rows.Add(dr);
            }
            string[] texts = new string[3];
            // For k from 1 to 3, hits containing "情况k" are collected with the marker removed, then
            // deduplicated and joined. For example, "3月情况1" and "5月情况1" give "3月、5月" for case 1.
            for (int k = 1; k <= 3; k++)
            {
                List<string> list = new List<string>();
                foreach (string h in hits)
                    if (h != null && h.IndexOf("情况" + k) > -1)
                        list.Add(h.Replace("情况" + k, ""));
                texts[k - 1] = string.Join("、", EvalFunctionDal.distinctList(list));
            }
            // If no case hit, the method returns null, although dt has already been refilled.
            if (texts[0] == "" && texts[1] == "" && texts[2] == "")
                return null;
            EvalFromEntry r = new EvalFromEntry();
            r.Entry = entry;
            // Each nonempty case fills its own template: case 1 uses Bit1 for Bita, case 2 uses
            // Bit2 for Bitb, and case 3 uses Bit3 for Bitc. Months is not set here.
            if (texts[0] != "")
                r.Bita = entry.Bit1.Replace("$", texts[0]);
            if (texts[1] != "")
                r.Bitb = entry.Bit2.Replace("$", texts[1]);
            if (texts[2] != "")
                r.Bitc = entry.Bit3.Replace("$", texts[2]);
            // A copy is returned so that the next call's Clear on dt does not change this result.
            r.Evaldt = dt.Copy();
            return r;
        }

        private static double[] monthlyCredits(EvalAccessEntry e)
        {
            // Returns D1 to D12 in month order; the elastic rules use these for the income side.
            return new double[] { e.D1, e.D2, e.D3, e.D4, e.D5, e.D6, e.D7, e.D8, e.D9, e.D10, e.D11, e.D12 };
        }

        private static double[] monthlyDebits(EvalAccessEntry e)
        {
            // Returns J1 to J12 in month order; the elastic rules use these for the cost or tax
            // side.
            return new double[] { e.J1, e.J2, e.J3, e.J4, e.J5, e.J6, e.J7, e.J8, e.J9, e.J10, e.J11, e.J12 };
        }
        #endregion

        #region 公用
        //一级科目，多个时取最后一个；没有时Kmname为null
        private EvalAccessEntry level1(string kmname)
        {
            EvalAccessEntry st = new EvalAccessEntry();
            foreach (EvalAccessEntry e in accessDAL.QueryAccessValues(kmname))
                if (e.Kmjc == 1)
                    st = e;
            return st;
        }

        //科目下标准科目名称为childname的明细，多个时取最后一个
        private EvalAccessEntry child(string kmname, string childname)
        {
            // Matches on Bzkmname, not Kmname, among the entries QueryAccessValues returns for
            // kmname.
            EvalAccessEntry st = new EvalAccessEntry();
            foreach (EvalAccessEntry e in accessDAL.QueryAccessValues(kmname))
                if (e.Bzkmname.Equals(childname))
                    st = e;
            return st;
        }

        //命中的月份（以"、"连接）代入Bit1；没有月份返回null
        private EvalFromEntry monthsFinding(EvalEntry entry, string months)
        {
            // Only the empty string counts as no hit. The parameter months shadows the months
            // field that the loops above iterate.
            if (months == "")
                return null;
            EvalFromEntry r = new EvalFromEntry();
            r.Months = months;
            r.Entry = entry;
            r.Bita = entry.Bit1.Replace("$", months);
            return r;
        }
        #endregion
    }
}

/*
 * Evaluates accounting warning rules over account data. Each Eval method loads rows through
 * accessDAL and picks one row per account: the last top-level row (Kmjc 1), or the last row whose
 * Bzkmname matches a sub-account name. It then either tests balances or totals directly, or walks
 * the shared months field through a getRatio helper that returns a label such as "5月" or null.
 * Flagged labels, or descriptive text from EvalFunctionDal.getJOSAndDOS, are trimmed of their
 * final "、" and substituted for "$" in the rule's template text. A hit comes back as an
 * EvalFromEntry and a miss as null. Eval002 also writes into the shared dt02 table and attaches a
 * copy of it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using System.Data.SQLite;

namespace DAL
{
    public partial class EvalDecisionDAL
    {

        /// <summary>
        /// Compares row 1 with row 0 of the debit-side matrix from QCQMforFX, at the column for the
        /// given month. Both cells must be positive; otherwise ratio stays 0 and the month is not
        /// flagged. The label is returned only when mathOperate yields more than 0.5, otherwise
        /// null.
        /// </summary>
        public string getRatioEvalCommon_6_7_8(string month,  EvalAccessEntry targetE)
        {
            string rs = null;

            double ratio = 0;

            // Read as [row, month - 1]: month "2" uses column 1 and "12" uses column 11; only rows
            // 0 and 1 are used here.
            double[,] mjes = QCQMforFX(targetE, "借"); 

            switch (month)
            {
                case "2":
                    if (mjes[1, 1] > 0 && mjes[0, 1] > 0)
                    {
                        // Example for "2": with mjes[0,1] = 200 and mjes[1,1] = 350, mathOperate
                        // receives 150 and 200.
                        ratio = mathOperate(mjes[1, 1] - mjes[0, 1], mjes[0, 1]);
                    }
                    break;
                case "3":
                    if (mjes[1, 2] > 0 && mjes[0, 2] > 0)
                    {
                        ratio = mathOperate(mjes[1, 2] - mjes[0, 2], mjes[0, 2]);
                    }
                    break;
                case "4":
                    if (mjes[1, 3] > 0 && mjes[0, 3] > 0)
                    {
                        ratio = mathOperate(mjes[1, 3] - mjes[0, 3], mjes[0, 3]);
                    }
                    break;
                case "5":
                    if (mjes[1, 4] > 0 && mjes[0, 4] > 0)
                    {
                        ratio = mathOperate(mjes[1, 4] - mjes[0, 4], mjes[0, 4]);
                    }
                    break;
                case "6":
                    if (mjes[1, 5] > 0 && mjes[0, 5] > 0)
                    {
                        ratio = mathOperate(mjes[1, 5] - mjes[0, 5], mjes[0, 5]);
                    }
                    break;
                case "7":
                    if (mjes[1, 6] > 0 && mjes[0, 6] > 0)
                    {
                        ratio = mathOperate(mjes[1, 6] - mjes[0, 6], mjes[0, 6]);
                    }
                    break;
                case "8":
                    if (mjes[1, 7] > 0 && mjes[0, 7] > 0)
                    {
                        ratio = mathOperate(mjes[1, 7] - mjes[0, 7], mjes[0, 7]);
                    }
                    break;
                case "9":
                    if (mjes[1, 8] > 0 && mjes[0, 8] > 0)
                    {
                        ratio = mathOperate(mjes[1, 8] - mjes[0, 8], mjes[0, 8]);
                    }
                    break;
                case "10":
                    if (mjes[1, 9] > 0 && mjes[0, 9] > 0)
                    {
                        ratio = mathOperate(mjes[1, 9] - mjes[0, 9], mjes[0, 9]);
                    }
                    break;
                case "11":
                    if (mjes[1, 10] > 0 && mjes[0, 10] > 0)
                    {
                        ratio = mathOperate(mjes[1, 10] - mjes[0, 10], mjes[0, 10]);
                    }
                    break;
                case "12":
                    if (mjes[1, 11] > 0 && mjes[0, 11] > 0)
                    {
                        ratio = mathOperate(mjes[1, 11] - mjes[0, 11], mjes[0, 11]);
                    }
                    break;
                // Reached for "1" and for any unexpected string, so such input is judged on column
                // 0 rather than rejected.
                default:
                    if (mjes[1, 0] > 0 && mjes[0, 0] > 0)
                    {
                        ratio = mathOperate(mjes[1, 0] - mjes[0, 0], mjes[0, 0]);
                    }
                    break;
            }
            // Strictly greater, so a result of exactly 0.5 is not flagged.
            if (ratio > 0.5)
            {
                rs = month + "月";
            }
            return rs;
        }


        /// <summary>
        /// Finds the sub-account named childkmname under both "销售费用" and "管理费用" and flags each
        /// month whose combined figures pass getRatioEval20_21_28. Finding it under only one parent
        /// is enough. The other side stays a freshly built EvalAccessEntry and contributes whatever
        /// such an entry holds to the sums.
        /// </summary>
        public EvalFromEntry Eval020_21_28(EvalEntry entry, string childkmname)
        {
           
            
            List<EvalAccessEntry> jlist_1 = accessDAL.QueryAccessValues("销售费用");
            List<EvalAccessEntry> jlist_2 = accessDAL.QueryAccessValues("管理费用");

            EvalAccessEntry st1 = new EvalAccessEntry();
            EvalAccessEntry st2 = new EvalAccessEntry();

            string str = "";

            // There is no break, so when several rows match, the last one wins; the same holds for
            // the loop below.
            for (int i = 0; i < jlist_1.Count; i++)
            {
                if (jlist_1[i].Bzkmname.Equals(childkmname))
                {
                    st1 = jlist_1[i];
                }
            }
            for (int i = 0; i < jlist_2.Count; i++)
            {
                if (jlist_2[i].Bzkmname.Equals(childkmname))
                {
                    st2 = jlist_2[i];
                }
            }
           
            // Bzkmname stays null only when no row matched, which is how a missing sub-account is
            // detected on each side.
            if (st1.Bzkmname != null || st2.Bzkmname != null)
            {
                //[begin]判断每个月是否符合

                foreach (string m in months)
                {
                    // months is a field of the class; its order sets the order of the labels in
                    // the result.
                    string r020 = getRatioEval20_21_28(m, st1, st2);

                    if (r020 != null)
                    {
                        // Labels build up as "2月、5月、"; the trailing separator is cut off below.
                        str += r020 + "、";
                    }

                }

                if (str != null && str.Trim().Length > 0)
                {
                    EvalFromEntry r = new EvalFromEntry();
                    // LastIndexOf finds the final "、", so "2月、5月、" becomes "2月、5月". The non-empty
                    // check above guarantees that at least one separator exists.
                    r.Months = str.Substring(0, str.LastIndexOf("、"));
                    r.Entry = entry;
                    // The same trimmed list replaces every "$" in the Bit1 template.
                    r.Bita = entry.Bit1.Replace("$", str.Substring(0, str.LastIndexOf("、")));
                    return r;
                }
                //[end]
            }
            return null;       
        }


        /// <summary>
        /// For months "2" to "12", takes the sum of both entries' J values for that month minus the
        /// sum for the month before. It passes that difference to mathOperate with the previous
        /// month's sum. Month "1" and any unlisted string match no case, so ratio stays 0 and null
        /// is returned.
        /// </summary>
        public string getRatioEval20_21_28(string month,  EvalAccessEntry targetE1, EvalAccessEntry targetE2)
        {
            string rs = null;


            double ratio = 0;

            double standard = (targetE1.Ljjffse + targetE2.Ljjffse) / 12;

            switch (month)
            {
                case "2":
                    // Example: J1 of 40 and 60 with J2 of 70 and 80 gives sums of 100 and 150, so
                    // mathOperate receives 50 and 100.
                    ratio = mathOperate(targetE1.J2 + targetE2.J2 - targetE1.J1 - targetE2.J1, targetE1.J1 + targetE2.J1);
                    break;
                case "3":
                    ratio = mathOperate(targetE1.J3 + targetE2.J3 - targetE1.J2 - targetE2.J2, targetE1.J2 + targetE2.J2);
                    break;
                case "4":
                    ratio = mathOperate(targetE1.J4 + targetE2.J4 - targetE1.J3 - targetE2.J3, targetE1.J3 + targetE2.J3);
                    break;
                case "5":
                    ratio = mathOperate(targetE1.J5 + targetE2.J5 - targetE1.J4 - targetE2.J4, targetE1.J4 + targetE2.J4);
                    break;
                case "6":
                    ratio = mathOperate(targetE1.J6 + targetE2.J6 - targetE1.J5 - targetE2.J5, targetE1.J5 + targetE2.J5);
                    break;
                case "7":
                    ratio = mathOperate(targetE1.J7 + targetE2.J7 - targetE1.J6 - targetE2.J6, targetE1.J6 + targetE2.J6);
                    break;
                case "8":
                    ratio = mathOperate(targetE1.J8 + targetE2.J8 - targetE1.J7 - targetE2.J7, targetE1.J7 + targetE2.J7);
                    break;
                case "9":
                    ratio = mathOperate(targetE1.J9 + targetE2.J9 - targetE1.J8 - targetE2.J8, targetE1.J8 + targetE2.J8);
                    break;
                case "10":
                    ratio = mathOperate(targetE1.J10 + targetE2.J10 - targetE1.J9 - targetE2.J9, targetE1.J9 + targetE2.J9);
                    break;
                case "11":
                    ratio = mathOperate(targetE1.J11 + targetE2.J11 - targetE1.J10 - targetE2.J10, targetE1.J10 + targetE2.J10);
                    break;
                case "12":
                    ratio = mathOperate(targetE1.J12 + targetE2.J12 - targetE1.J11 - targetE2.J11, targetE1.J11 + targetE2.J11);
                    break;
            }
            // Threshold 0.3, strictly greater; this is lower than the 0.5 used in
            // getRatioEvalCommon_6_7_8.
            if (ratio > 0.3)
            {
                rs = month + "月";
            }
            return rs;
        }

        #region 预提费用跨年

        /////只要预提费用的期初或者期末不是空的，就符合0022条预警警示
        public EvalFromEntry Eval022(EvalEntry entry)
        {
            //[begin]预提费用需要列入数据接口查看
            List<EvalAccessEntry> jlist = accessDAL.QueryAccessValues("预提费用");

            // Stays a blank entry when no top-level row exists; its Kmname then remains null and
            // the method returns null.
            EvalAccessEntry st = new EvalAccessEntry();

            // Kmjc == 1 selects a top-level row; if there are several, the last one is used.
            for (int i = 0; i < jlist.Count; i++)
            {
                if (jlist[i].Kmjc == 1)
                {
                    st = jlist[i];
                }
            }
            //[end]

            if (st.Kmname != null)
            {
                // The balance test depends on Fx. For "贷", positive Qcye or Qmye counts; for "借",
                // negative values count. Any other Fx value falls through to null.
                if (st.Fx == "贷")
                {
                    if (st.Qcye > 0 || st.Qmye > 0)
                    {
                        EvalFromEntry r = new EvalFromEntry();
                        // The month label is fixed, whichever of the two balances triggered the
                        // rule.
                        r.Months = "1月、12月";
                        r.Entry = entry;
                        // getJOSAndDOS builds the description from both balances and Fx. Its text
                        // must contain "、", because LastIndexOf would otherwise return -1 and the
                        // Substring below would throw.
                        string ss = EvalFunctionDal.getJOSAndDOS(1, "预提费用","", st.Qcye, st.Qmye, st.Fx);
                        r.Bita = entry.Bit1.ToString().Replace("$", ss.Substring(0, ss.LastIndexOf("、")));
                        return r;
                    }
                }
                else if (st.Fx == "借")
                {
                    // Multiplying by -1 makes this Qcye < 0 or Qmye < 0; a zero balance never
                    // triggers on either branch.
                    if (st.Qcye * -1 > 0 || st.Qmye * -1 > 0)
                    {
                        EvalFromEntry r = new EvalFromEntry();
                        r.Months = "1月、12月";
                        r.Entry = entry;
                        string ss = EvalFunctionDal.getJOSAndDOS(1, "预提费用", "", st.Qcye, st.Qmye, st.Fx);
                        r.Bita = entry.Bit1.ToString().Replace("$", ss.Substring(0, ss.LastIndexOf("、")));
                        return r;
                    }
                }
            }
            return null;
        }

        #endregion


        #region 应付职工薪酬[工资薪金]

        //应付职工薪酬科目下的工资薪金的期初或者期末不是空的，就符合0026条预警警示
        public EvalFromEntry Eval026(EvalEntry entry)
        {
            string str = "";
            //[begin]应付职工薪酬需要列入数据接口查看
            List<EvalAccessEntry> jlist = accessDAL.QueryAccessValues("应付职工薪酬");

            EvalAccessEntry st = new EvalAccessEntry();

            for (int i = 0; i < jlist.Count; i++)
            {
                // Rows are matched by the sub-account name "工资薪金" rather than by level; the last
                // match wins.
                if (jlist[i].Bzkmname.Equals("工资薪金"))
                {
                    st = jlist[i];
                }
            }
            //[end]

            if (st.Bzkmname != null)
            {
                // Same direction rule as Eval022: positive balances count for "贷", negative ones
                // for "借", and any other Fx value gives null.
                if (st.Fx == "贷")
                {
                    if (st.Qcye > 0 || st.Qmye > 0)
                    {
                        EvalFromEntry r = new EvalFromEntry();
                        r.Months = "1月、12月";
                        // The label passed joins parent and sub-account with "-", so the
                        // description names the sub-account. The other arguments follow the same
                        // pattern as in Eval022.
                        str = EvalFunctionDal.getJOSAndDOS(1, "应付职工薪酬-工资薪金",  "", st.Qcye, st.Qmye, st.Fx);
                        r.Bita = entry.Bit1.ToString().Replace("$", str.Substring(0, str.LastIndexOf("、")));
                        r.Entry = entry;
                        return r;
                    }
                }
                else if (st.Fx == "借")
                {
                    // Negating the balances means only values below zero trigger on the "借" side.
                    if (st.Qcye * -1 > 0 || st.Qmye * -1 > 0)
                    {
                        EvalFromEntry r = new EvalFromEntry();
                        r.Months = "1月、12月";
                        str= EvalFunctionDal.getJOSAndDOS(1, "应付职工薪酬-工资薪金",  "", st.Qcye, st.Qmye, st.Fx);
                        r.Bita = entry.Bit1.ToString().Replace("$", str.Substring(0, str.LastIndexOf("、")));
                        r.Entry = entry;
                        return r;
                    }
                }
            }
            // Reached when the sub-account is missing, neither balance fits the direction, or Fx
            // is neither value.
            return null;
        }

        #endregion


        #region 固定资产与累计折旧计提对应情况
        //当期折旧费用趋势严重偏离累计折旧计提趋势（以月份快照数据比较，10%阈值）则提示疑问。
        public EvalFromEntry Eval035(EvalEntry entry)
        {
            // st1 takes the top-level "固定资产" row and st2 the top-level "累计折旧" row; unlike
            // Eval020_21_28, both must exist.
            List<EvalAccessEntry> jlist_1 = accessDAL.QueryAccessValues("固定资产");
            List<EvalAccessEntry> jlist_2 = accessDAL.QueryAccessValues("累计折旧");

            EvalAccessEntry st1 = new EvalAccessEntry();
            EvalAccessEntry st2 = new EvalAccessEntry();

            string str = "";

            for (int i = 0; i < jlist_1.Count; i++)
            {
                if (jlist_1[i].Kmjc == 1)
                {
                    st1 = jlist_1[i];
                }
            }
            for (int i = 0; i < jlist_2.Count; i++)
            {
                if (jlist_2[i].Kmjc == 1)
                {
                    st2 = jlist_2[i];
                }
            }

            if (st1.Kmname != null && st2.Kmname != null)
            {

                //[begin]判断每个月是否符合

                foreach (string m in months)
                {
                    string r035 = getRatioEval035(m, st1, st2);

                    // A month counts only if the helper returned a non-empty label.
                    if (r035 != null && !r035.Equals(""))
                    {
                        str += r035 + "、";
                    }

                }

                if (str != null && str.Trim().Length > 0)
                {
                    EvalFromEntry r = new EvalFromEntry();
                    r.Months = str.Substring(0, str.LastIndexOf("、"));
                    r.Entry = entry;
                    r.Bita = entry.Bit1.Replace("$", str.Substring(0, str.LastIndexOf("、")));
                    return r;
                }
                //[end]
            }
            return null;
        }


        /// <summary>
        /// Compares a figure built for the given month with the same figure for the month before.
        /// Each figure is the month's D value from targetE2 passed to mathOperate with the mean of
        /// the two QCQMforFX rows of targetE1 for that month. ratio is mathOperate(d1 - d3, d3),
        /// and the month is flagged when it exceeds 0.1. Every D value and every cell for both
        /// months must be positive, otherwise ratio stays 0.
        /// </summary>
        public string getRatioEval035(string month, EvalAccessEntry targetE1, EvalAccessEntry targetE2)
        {
            string rs = null;

            double ratio = 0;

            double d1 = 0;
            double d3 = 0;
            double d5 = 0;

            // The matrix comes from the first entry, while the D amounts come only from the
            // second.
            double[,] mjes1 = QCQMforFX(targetE1, "借"); //取得借方列的期初 数           


            double jldjezc = 0d; //月平均账面值

            double jldjezc_temp = 0d;

            for (int i = 0; i < 12; i++)
            {
                jldjezc_temp += mjes1[0, i] + mjes1[1, i];
            }

            jldjezc = jldjezc_temp / 24;

            switch (month)
            {


                case "2":
                    // For "2", d1 uses D2 with the mean at column 1 and d3 uses D1 with the mean
                    // at column 0; all six values must be positive.
                    if (targetE2.D2 > 0 && mjes1[0, 1] > 0 && mjes1[1, 1] > 0 && targetE2.D1 > 0 && mjes1[0, 0] > 0 && mjes1[1, 0] > 0)
                    {
                        // Example: cells of 900 and 1100 give a mean of 1000, so mathOperate
                        // receives D2 and 1000.
                        d1 = mathOperate(targetE2.D2, ((mjes1[0, 1] + mjes1[1, 1]) / 2));
                        d3 = mathOperate(targetE2.D1, ((mjes1[0, 0] + mjes1[1, 0]) / 2));
                        ratio = mathOperate(d1 - d3, d3);
                    }

                    if (targetE2.D2 > 0 && mjes1[0, 1] > 0 && mjes1[1, 1] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D2, ((mjes1[0, 1] + mjes1[1, 1]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
               
                case "3":
                    if (targetE2.D3 > 0 && mjes1[0, 2] > 0 && mjes1[1, 2] > 0 && targetE2.D2 > 0 && mjes1[0, 1] > 0 && mjes1[1, 1] > 0)
                    {
                        d1 = mathOperate(targetE2.D3, ((mjes1[0, 2] + mjes1[1, 2]) / 2));
                        d3 = mathOperate(targetE2.D2, ((mjes1[0, 1] + mjes1[1, 1]) / 2));
                        ratio = mathOperate(d1 - d3, d3);
                    }

                    if (targetE2.D3 > 0 && mjes1[0, 2] > 0 && mjes1[1, 2] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D3, ((mjes1[0, 2] + mjes1[1, 2]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
                case "4":
                    if (targetE2.D4 > 0 && mjes1[0, 3] > 0 && mjes1[1, 3] > 0 && targetE2.D3 > 0 && mjes1[0, 2] > 0 && mjes1[1, 2] > 0)
                    {
                        d1 = mathOperate(targetE2.D4, ((mjes1[0, 3] + mjes1[1, 3]) / 2));
                        d3 = mathOperate(targetE2.D3, ((mjes1[0, 2] + mjes1[1, 2]) / 2));
                        ratio = mathOperate(d1 - d3, d3);

                    }
                    if (targetE2.D4 > 0 && mjes1[0, 3] > 0 && mjes1[1, 3] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D4, ((mjes1[0, 3] + mjes1[1, 3]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
                case "5":
                    if (targetE2.D5 > 0 && mjes1[0, 4] > 0 && mjes1[1, 4] > 0 && targetE2.D4 > 0 && mjes1[0, 3] > 0 && mjes1[1, 3] > 0)
                    {
                        d1 = mathOperate(targetE2.D5, ((mjes1[0, 4] + mjes1[1, 4]) / 2));
                        d3 = mathOperate(targetE2.D4, ((mjes1[0, 3] + mjes1[1, 3]) / 2));
                        ratio = mathOperate(d1 - d3, d3);
                    }
                    if (targetE2.D5 > 0 && mjes1[0, 4] > 0 && mjes1[1, 4] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D5, ((mjes1[0, 4] + mjes1[1, 4]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
                case "6":
                    if (targetE2.D6 > 0 && mjes1[0, 5] > 0 && mjes1[1, 5] > 0 && targetE2.D5 > 0 && mjes1[0, 4] > 0 && mjes1[1, 4] > 0)
                    {
                        d1 = mathOperate(targetE2.D6, ((mjes1[0, 5] + mjes1[1, 5]) / 2));
                        d3 = mathOperate(targetE2.D5, ((mjes1[0, 4] + mjes1[1, 4]) / 2));
                        ratio = mathOperate(d1 - d3, d3);
                    }
                    if (targetE2.D6 > 0 && mjes1[0, 5] > 0 && mjes1[1, 5] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D6, ((mjes1[0, 5] + mjes1[1, 5]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
                case "7":
                    if (targetE2.D7 > 0 && mjes1[0, 6] > 0 && mjes1[1, 6] > 0 && targetE2.D6 > 0 && mjes1[0, 5] > 0 && mjes1[1, 5] > 0)
                    {
                        d1 = mathOperate(targetE2.D7, ((mjes1[0, 6] + mjes1[1, 6]) / 2));
                        d3 = mathOperate(targetE2.D6, ((mjes1[0, 5] + mjes1[1, 5]) / 2));
                        ratio = mathOperate(d1 - d3, d3);
                    }
                    if (targetE2.D7 > 0 && mjes1[0, 6] > 0 && mjes1[1, 6] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D7, ((mjes1[0, 6] + mjes1[1, 6]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
                case "8":
                    if (targetE2.D8 > 0 && mjes1[0, 7] > 0 && mjes1[1, 7] > 0 && targetE2.D7 > 0 && mjes1[0, 6] > 0 && mjes1[1, 6] > 0)
                    {
                        d1 = mathOperate(targetE2.D8, ((mjes1[0, 7] + mjes1[1, 7]) / 2));
                        d3 = mathOperate(targetE2.D7, ((mjes1[0, 6] + mjes1[1, 6]) / 2));
                        ratio = mathOperate(d1 - d3, d3);
                    }
                    if (targetE2.D8 > 0 && mjes1[0, 7] > 0 && mjes1[1, 7] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D8, ((mjes1[0, 7] + mjes1[1, 7]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
                case "9":
                    if (targetE2.D9 > 0 && mjes1[0, 8] > 0 && mjes1[1, 8] > 0 && targetE2.D8 > 0 && mjes1[0, 7] > 0 && mjes1[1, 7] > 0)
                    {
                        d1 = mathOperate(targetE2.D9, ((mjes1[0, 8] + mjes1[1, 8]) / 2));
                        d3 = mathOperate(targetE2.D8, ((mjes1[0, 7] + mjes1[1, 7]) / 2));
                        ratio = mathOperate(d1 - d3, d3);
                    }
                    if (targetE2.D9 > 0 && mjes1[0, 8] > 0 && mjes1[1, 8] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D9, ((mjes1[0, 8] + mjes1[1, 8]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
                case "10":
                    if (targetE2.D10 > 0 && mjes1[0, 9] > 0 && mjes1[1, 9] > 0 && targetE2.D9 > 0 && mjes1[0, 8] > 0 && mjes1[1, 8] > 0)
                    {
                        d1 = mathOperate(targetE2.D10, ((mjes1[0, 9] + mjes1[1, 9]) / 2));
                        d3 = mathOperate(targetE2.D9, ((mjes1[0, 8] + mjes1[1, 8]) / 2));
                        ratio = mathOperate(d1 - d3, d3);
                    }
                    if (targetE2.D10 > 0 && mjes1[0, 9] > 0 && mjes1[1, 9] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D10, ((mjes1[0, 9] + mjes1[1, 9]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
                case "11":
                    if (targetE2.D11 > 0 && mjes1[0, 10] > 0 && mjes1[1, 10] > 0 && targetE2.D10 > 0 && mjes1[0, 9] > 0 && mjes1[1, 9] > 0)
                    {
                        d1 = mathOperate(targetE2.D11, ((mjes1[0, 10] + mjes1[1, 10]) / 2));
                        d3 = mathOperate(targetE2.D10, ((mjes1[0, 9] + mjes1[1, 9]) / 2));
                        ratio = mathOperate(d1 - d3, d3);
                    }

                    if (targetE2.D11 > 0 && mjes1[0, 10] > 0 && mjes1[1, 10] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D11, ((mjes1[0, 10] + mjes1[1, 10]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
                case "12":
                    if (targetE2.D12 > 0 && mjes1[0, 11] > 0 && mjes1[1, 11] > 0 && targetE2.D11 > 0 && mjes1[0, 10] > 0 && mjes1[1, 10] > 0)
                    {
                        d1 = mathOperate(targetE2.D12, ((mjes1[0, 11] + mjes1[1, 11]) / 2));
                        d3 = mathOperate(targetE2.D11, ((mjes1[0, 10] + mjes1[1, 10]) / 2));
                        ratio = mathOperate(d1 - d3, d3);
                    }

                    if (targetE2.D12 > 0 && mjes1[0, 11] > 0 && mjes1[1, 11] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D12, ((mjes1[0, 11] + mjes1[1, 11]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
                // Month "1" or any unexpected string: there is no previous month, ratio is never
                // assigned, and the month is never flagged.
                default:
                    if (targetE2.D1 > 0 && mjes1[0, 0] > 0 && mjes1[1, 0] > 0 && targetE2.Ljdffse > 0 && jldjezc > 0)
                    {
                        d1 = mathOperate(targetE2.D1, ((mjes1[0, 0] + mjes1[1, 0]) / 2));
                        d5 = mathOperate(targetE2.Ljdffse/12, jldjezc);
                    }
                    break;
            }

            // Threshold 0.1, strictly greater.
            if (ratio > 0.1)
            {
                rs = month + "月";
            }

            return rs;
        }
        #endregion 

        #region 周转率偏低

        /// <summary>
        /// Tests the top-level "固定资产" row against fixed amounts instead of monthly data. order
        /// picks the rule: 39 tests Ljjffse and 40 tests Ljdffse. Any other order value, or a
        /// missing row, returns null.
        /// </summary>
        public EvalFromEntry Eval039_40(EvalEntry entry, int order)
        {
            string str = "";

            //[begin]固定资产需要列入数据接口查看
            List<EvalAccessEntry> jlist = accessDAL.QueryAccessValues("固定资产");

            EvalAccessEntry st = new EvalAccessEntry();

            for (int i = 0; i < jlist.Count; i++)
            {
                if (jlist[i].Kmjc == 1)
                {
                    st = jlist[i];
                }
            }
            //[end]

            if (st.Kmname != null)
            {
                if (order == 39)
                {
                    // Inclusive, so exactly 100000 triggers.
                    if (st.Ljjffse >= 100000)
                    {
                        EvalFromEntry r = new EvalFromEntry();
                        // The label is always the last month, regardless of the data.
                        r.Months = "12月";
                        // Mode 0 with the label "本年"; only Ljjffse is passed, with 0 in the second
                        // amount slot.
                        str = EvalFunctionDal.getJOSAndDOS(0, "固定资产", "本年", st.Ljjffse, 0, st.Fx);
                        r.Bita = entry.Bit1.ToString().Replace("$", str.Substring(0, str.LastIndexOf("、")));
                        r.Entry = entry;
                        return r;
                    }
                }
                else if (order == 40)
                {
                     // Inclusive threshold of 50000; here the amount goes in the second amount
                     // slot and the first is 0.
                     if( st.Ljdffse >= 50000)
                    {
                        EvalFromEntry r = new EvalFromEntry();
                        r.Months = "12月";
                        str = EvalFunctionDal.getJOSAndDOS(0, "固定资产", "本年", 0, st.Ljdffse, st.Fx);
                        r.Bita = entry.Bit1.ToString().Replace("$", str.Substring(0, str.LastIndexOf("、")));
                        r.Entry = entry;
                        return r;
                    }
                }
            }
            return null;
        }
        #endregion


        #region 应交所得税与主营业务收入对应情况

        /// <summary>
        /// Pairs the "应交所得税" sub-account of "应交税费" with the top-level "主营业务收入" row and needs both.
        /// getRatioEval55 then tests each month in months; only "7" and "10" set the figures it
        /// compares.
        /// </summary>
        public EvalFromEntry Eval055(EvalEntry entry)
        {
            //[begin]应交税费需要列入数据接口查看
            List<EvalAccessEntry> jlist_1 = accessDAL.QueryAccessValues("应交税费");
            //[end]


            //[begin]主营业务收入需要列入数据接口查看
            List<EvalAccessEntry> jlist_2 = accessDAL.QueryAccessValues("主营业务收入");
            //[end]

            EvalAccessEntry st1 = new EvalAccessEntry();
            EvalAccessEntry st2 = new EvalAccessEntry();

            string str = "";
            for (int i = 0; i < jlist_1.Count; i++)
            {
                // Selected by sub-account name, while the revenue row below is selected by level;
                // the last match wins in both loops.
                if (jlist_1[i].Bzkmname.Equals("应交所得税"))
                {
                    st1 = jlist_1[i];
                }
            }
            for (int i = 0; i < jlist_2.Count; i++)
            {
                if (jlist_2[i].Kmjc == 1)
                {
                    st2 = jlist_2[i];
                }
            }

            // Each entry is checked on the name field that its loop matched on.
            if (st1.Bzkmname != null && st2.Kmname != null)
            {
                //[begin]判断每个月是否符合

                foreach (string m in months)
                {
                    string r055 = getRatioEval55(m, st1, st2);

                    if (r055 != null)
                    {
                        str += r055 + "、";
                    }

                }

                if (str != null && str.Trim().Length > 0)
                {
                    EvalFromEntry r = new EvalFromEntry();
                    r.Months = str.Substring(0, str.LastIndexOf("、"));
                    r.Bita = entry.Bit1.Replace("$", str.Substring(0, str.LastIndexOf("、")));
                    r.Entry = entry;
                    return r;
                }
                //[end]
            }
            return null;
        }


        /// <summary>
        /// Compares cumulative J amounts of targetE, related by mathOperate to cumulative D amounts
        /// of dividendE, at two successive quarter ends. For "7", d1 uses J4 + J7 against the
        /// half-year sum and d2 uses J4 against the first-quarter sum. For "10", both windows move
        /// one quarter later. A ratio at or below -0.2 flags the month before the one checked.
        /// </summary>
        public string getRatioEval55(string month, EvalAccessEntry targetE, EvalAccessEntry dividendE)
        {
            string rs = null;

            double ratio = 0;

            double d1 = 0;
            double d2 = 0;
            // The sums are cumulative: ded2 contains ded1 and ded3 contains ded2.
            double ded1 = dividendE.D1 + dividendE.D2 + dividendE.D3;//一季度主营业务收入的总和
            double ded2 = ded1 + dividendE.D4 + dividendE.D5 + dividendE.D6;//上半年主营业务收入的总和
            double ded3 = ded2 + dividendE.D7 + dividendE.D8 + dividendE.D9;//前三季度主营业务收入的总和

            switch (month)
            {
                case "7":
                    // Revenue sums must be positive, but J values may be zero. A negative J skips
                    // the case and leaves d1 and d2 at 0.
                    if (ded1 > 0 && ded2 > 0 && targetE.J4 >= 0 && targetE.J7 >= 0)
                    {

                        // Example: D1..D3 summing to 1000 and D4..D6 to 1000, with J4 = 50 and J7
                        // = 60, give mathOperate(110, 2000) for d1 and mathOperate(50, 1000) for
                        // d2.
                        d1 = mathOperate(targetE.J7 + targetE.J4, ded2);
                        d2 = mathOperate(targetE.J4, ded1);
                    }
                    break;
                case "10":
                    if (ded2 > 0 && ded3 > 0 && targetE.J4 >= 0 && targetE.J7 >= 0 && targetE.J10 >= 0)
                    {
                        d1 = mathOperate(targetE.J10 + targetE.J7 + targetE.J4, ded3);
                        d2 = mathOperate(targetE.J7 + targetE.J4, ded2);
                    }
                    break;

            }


            // Runs for every month, including those that set neither figure. In that case
            // mathOperate receives (0, 0), and the outcome depends only on what it returns for
            // that input.
            ratio = mathOperate(d1 - d2, d2);

            // Inclusive, so exactly -0.2 flags.
            if (ratio <= -0.2)
            {
                // The label is shifted back one month, so a hit on "7" reports "6月" and a hit on
                // "10" reports "9月"; month must parse as an integer here.
                rs = (Convert.ToInt32(month) - 1).ToString() + "月";
            }

            return rs;
        }

        #endregion

        #region 行业毛利率波动破坏预测

        /// <summary>
        /// 行业毛利率波动破坏预测
        /// </summary>
        public EvalFromEntry Eval002(EvalEntry entry, string diviItem)
        {           
            // listtemp1 collects the raw strings from getRatioEval02_0. list1 to list3 receive
            // them sorted by the markers "情况1", "情况2" and "情况3", and feed Bita, Bitb and Bitc
            // respectively.
            List<string> listtemp1 = new List<string>();
            List<string> list1 = new List<string>();
            List<string> list2 = new List<string>();
            List<string> list3 = new List<string>();

            string str1 = "",str2 = "",str3 = "";

            #region Global_var
            // The fixed set of account codes whose balances getQcyeAndQmye loads on the "借" side.
            string[] kmscope = new string[] { "1401", "1402", "1403", "1404", "1405", "1406", "1407", "1408", "1409", "1411", "1412", "1421" };

            DataTable dttemp1 = new DataTable();
            DataTable dttemp2 = new DataTable();

            // Fills both tables through out parameters; dttemp1 is the one handed to
            // getRatioEval02_0 for each month.
            accessDAL.getQcyeAndQmye(out dttemp1, out dttemp2, kmscope, "借"); 

            //[begin]主营业务收入需要列入数据接口查看
            List<EvalAccessEntry> jlist1 = accessDAL.QueryAccessValues("主营业务收入");

            //[begin]其他业务收入需要列入数据接口查看
            List<EvalAccessEntry> jlist2 = accessDAL.QueryAccessValues("其他业务收入");

            //[begin]主营业务成本需要列入数据接口查看
            List<EvalAccessEntry> jlist3 = accessDAL.QueryAccessValues("主营业务成本");

            //[begin]其他业务成本需要列入数据接口查看
            List<EvalAccessEntry> jlist4 = accessDAL.QueryAccessValues("其他业务成本");

            EvalAccessEntry eae1 = new EvalAccessEntry();
            EvalAccessEntry eae2 = new EvalAccessEntry();
            EvalAccessEntry eae3 = new EvalAccessEntry();
            EvalAccessEntry eae4 = new EvalAccessEntry();
            // Each of the four loops keeps the last top-level row of its account, or a blank entry
            // if there is none.
            for (int i = 0; i < jlist1.Count; i++)
            {
                if (jlist1[i].Kmjc == 1)
                {
                    eae1 = jlist1[i];
                }
            }
            for (int i = 0; i < jlist2.Count; i++)
            {
                if (jlist2[i].Kmjc == 1)
                {
                    eae2 = jlist2[i];
                }
            }
            for (int i = 0; i < jlist3.Count; i++)
            {
                if (jlist3[i].Kmjc == 1)
                {
                    eae3 = jlist3[i];
                }
            }
            for (int i = 0; i < jlist4.Count; i++)
            {
                if (jlist4[i].Kmjc == 1)
                {
                    eae4 = jlist4[i];
                }
            }
            #endregion

            // Needs at least one of the two revenue rows and at least one of the two cost rows;
            // missing ones are passed on as blank entries.
            if ((eae1.Kmname != null || eae2.Kmname != null) && (eae3.Kmname != null || eae4.Kmname != null))
            {
                //[begin]判断每个月是否符合
                dt02.Rows[0][0] = "弹性系数1(上月)";

                foreach (string m in months)
                {
                    string result_1 = getRatioEval02_0(m, eae1, eae2, eae3, eae4, dttemp1);

                    if (result_1 != null)
                    {
                        listtemp1.Add(result_1);
                    }
                }

                if (listtemp1.Count>0)
                {
                    for (int i = 0; i < listtemp1.Count; i++)
                    {
                        // The three checks are independent. A string carrying more than one marker
                        // is added to each matching list with only that marker removed, and a
                        // string with no marker is dropped.
                        if (listtemp1[i].ToString().IndexOf("情况1") > -1)
                        {
                            list1.Add(listtemp1[i].ToString().Replace("情况1", ""));
                        }
                        if (listtemp1[i].ToString().IndexOf("情况2") > -1)
                        {
                            list2.Add(listtemp1[i].ToString().Replace("情况2", ""));
                        }
                        if (listtemp1[i].ToString().IndexOf("情况3") > -1)
                        {
                            list3.Add(listtemp1[i].ToString().Replace("情况3", ""));
                        }
                    }

                    #region 去重
                    // EvalFunctionDal.distinctList removes repeats, so the same label produced by
                    // several months appears once.
                    list1 = EvalFunctionDal.distinctList(list1);
                    list2 = EvalFunctionDal.distinctList(list2);
                    list3 = EvalFunctionDal.distinctList(list3);
                    #endregion


                    for (int i = 0; i < list1.Count; i++)
                    {
                        str1 += list1[i] + "、";
                    }
                    for (int i = 0; i < list2.Count; i++)
                    {
                        str2 += list2[i] + "、";
                    }
                    for (int i = 0; i < list3.Count; i++)
                    {
                        str3 += list3[i] + "、";
                    }

                    EvalFromEntry r = new EvalFromEntry();
                    // Each text is set only when its list is non-empty. If listtemp1 had entries
                    // but none carried a marker, the result is still returned, with Entry and
                    // Evaldt set and all three texts unset.
                    if (str1 != "")
                    {
                        r.Bita = entry.Bit1.ToString().Replace("$", str1.Substring(0, str1.LastIndexOf("、")));
                    }
                    if (str2 != "")
                    {
                        r.Bitb = entry.Bit2.ToString().Replace("$", str2.Substring(0, str2.LastIndexOf("、")));
                    }
                    if (str3 != "")
                    {
                        r.Bitc = entry.Bit3.ToString().Replace("$", str3.Substring(0, str3.LastIndexOf("、")));
                    }
                    
                    r.Entry = entry;
                    // DataTable.Copy gives the result its own table with dt02's schema and rows,
                    // so later writes to dt02 do not alter it.
                    r.Evaldt = dt02.Copy();

                    return r;
                }
                //[end]
            }
            // Reached when the account condition fails or no month produced a result.
            return null;
        }

        #endregion

    }
}

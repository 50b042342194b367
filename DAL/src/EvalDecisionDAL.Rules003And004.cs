/*
 * Runs two month-by-month checks on an EvalDecisionDAL instance. Eval003 and Eval004 each load
 * opening balances for a fixed set of account codes through accessDAL and take the Kmjc 1 records
 * from the "主营业务收入" and "其他业务收入" queries. When there is a revenue record and some non-zero
 * balance, they pass each month in months to a per-month ratio method. The ratio methods shown
 * here combine the balance table with the revenue entries' monthly D values, write the rounded
 * result into the shared dt03 table, and return a tag such as "5月情况1" when the value falls into
 * one of three sign-and-threshold cases. The Eval methods group the tags by case, join the months
 * with "、" and put that list in place of "$" in the entry's Bit texts. Because dt03 is an instance
 * field that every call writes, Eval003 hands back a copy of it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;

namespace DAL
{
    public partial class EvalDecisionDAL
    {
        #region 判断资金回收状态
        /// <summary>
        /// 判断资金回收状态
        /// </summary>
        /// <param name="entry">评价项</param>
        /// <param name="diviItem">被除数和除数选项</param>
        /// <returns>异常值</returns>
        public EvalFromEntry Eval003(EvalEntry entry, string diviItem)
        {
            // Returns null when there is no revenue record, no non-zero opening balance, or no
            // tagged month. Otherwise it returns an EvalFromEntry whose Bita, Bitb and Bitc are
            // set only for the cases that occurred. listRes receives the tags from
            // getRatioEval03_0, and listRes1, listRes20 and listRes30 then hold the month labels
            // for 情况1, 情况2 and 情况3.
            List<string> listRes = new List<string>();
            List<string> listRes2 = new List<string>();
            List<string> listRes1 = new List<string>();
            List<string> listRes20 = new List<string>();
            List<string> listRes30 = new List<string>();
            // res1, res2 and res3 start empty so that the later != "" checks show whether any
            // month fell into the matching case.
            string res1 = "";
            string res2 = "";
            string res3 = "";
            string[] kmcode = { "1121", "1122" };
            EvalFunctionDal func = new EvalFunctionDal();
            DataTable dtQc = new DataTable();
            DataTable dtQm = new DataTable();
            // getQcyeAndQmye assigns both tables through out parameters, so the empty DataTable
            // objects created above are replaced by the tables it returns; dtQc is the one read by
            // row and column below.
            accessDAL.getQcyeAndQmye(out dtQc, out dtQm, kmcode, "借");
            // Each query can return records at several Kmjc levels; the two loops below keep the
            // record whose Kmjc equals 1.
            List<EvalAccessEntry> lsZYSR = accessDAL.QueryAccessValues("主营业务收入");
            List<EvalAccessEntry> lsQTSR = accessDAL.QueryAccessValues("其他业务收入");
            // Both entries start as new objects, so the Kmname checks further down run on a real
            // object even when no record has Kmjc 1.
            EvalAccessEntry targetE = new EvalAccessEntry();
            EvalAccessEntry dividendE = new EvalAccessEntry();
            // If more than one record has Kmjc 1, the last one in list order is kept, because each
            // match overwrites targetE.
            for (int i = 0; i < lsZYSR.Count; i++)
            {
                if (lsZYSR[i].Kmjc == 1)
                {
                    targetE = lsZYSR[i];
                }
            }
            // Same selection for the other revenue list. dividendE is always added to targetE in
            // the ratios, so either record alone is enough to go on.
            for (int j = 0; j < lsQTSR.Count; j++)
            {
                if (lsQTSR[j].Kmjc == 1)
                {
                    dividendE = lsQTSR[j];
                }
            }
            bool kmdata = false;
            for (int k = 0; k < dtQc.Columns.Count; k++)
            {
                for (int l = 0; l < dtQc.Rows.Count; l++)
                {
                    if (Convert.ToDouble(dtQc.Rows[l][k].ToString()) != 0)
                    {
                        kmdata = true;
                    }
                }
            }
            // Both conditions must hold: a revenue record to supply D values, and at least one
            // non-zero balance. An all-zero balance table ends the check with null.
            if ((targetE.Kmname != null || dividendE.Kmname != null) && kmdata)
            {
                // Only the label cell of row 0 is set here; getRatioEval03_0 fills the month
                // columns of the same row.
                dt03.Rows[0][0] = "弹性系数1(上月)";
                #region 计算
                // months is walked in its own order. Each call writes its month's column of dt03
                // as a side effect and returns a tag only when the month hits a case.
                foreach (string month in months)
                {
                    string fiveRes = getRatioEval03_0(month, targetE, dividendE, dtQc);
                    if (fiveRes != null)
                    {
                        listRes.Add(fiveRes);
                    }
                    string oneRes = null;
                    if (oneRes != null)
                    {
                        listRes2.Add(oneRes);
                    }
                }
                #endregion
                if (listRes.Count > 0 || listRes2.Count > 0)
                {
                    // Each tag looks like "5月情况1". Removing the case suffix leaves the month label
                    // "5月" in the list for that case.
                    for (int i = 0; i < listRes.Count; i++)
                    {
                        // The three checks are separate ifs, but every tag from getRatioEval03_0
                        // carries exactly one case suffix, so each tag lands in exactly one list.
                        if (listRes[i].ToString().IndexOf("情况1") > -1)
                        {
                            listRes1.Add(listRes[i].ToString().Replace("情况1", ""));
                        }
                        if (listRes[i].ToString().IndexOf("情况2") > -1)
                        {
                            listRes20.Add(listRes[i].ToString().Replace("情况2", ""));
                        }
                        if (listRes[i].ToString().IndexOf("情况3") > -1)
                        {
                            listRes30.Add(listRes[i].ToString().Replace("情况3", ""));
                        }
                    }
                    for (int i1 = 0; i1 < listRes2.Count; i1++)
                    {
                        if (listRes2[i1].ToString().IndexOf("情况1") > -1)
                        {
                            listRes1.Add(listRes2[i1].ToString().Replace("情况1", ""));
                        }
                        if (listRes2[i1].ToString().IndexOf("情况2") > -1)
                        {
                            listRes20.Add(listRes2[i1].ToString().Replace("情况2", ""));
                        }
                        if (listRes2[i1].ToString().IndexOf("情况3") > -1)
                        {
                            listRes30.Add(listRes2[i1].ToString().Replace("情况3", ""));
                        }
                    }
                    listRes1 = EvalFunctionDal.distinctList(listRes1);
                    listRes20 = EvalFunctionDal.distinctList(listRes20);
                    listRes30 = EvalFunctionDal.distinctList(listRes30);
                    // Each label is followed by "、". For 情况1 months 2 and 5, res1 becomes
                    // "2月、5月、", and the Substring below cuts at the last separator to give
                    // "2月、5月".
                    for (int i = 0; i < listRes1.Count; i++)
                    {
                        res1 = res1 + listRes1[i] + "、";
                    }
                    for (int i = 0; i < listRes20.Count; i++)
                    {
                        res2 = res2 + listRes20[i] + "、";
                    }
                    for (int i = 0; i < listRes30.Count; i++)
                    {
                        res3 = res3 + listRes30[i] + "、";
                    }
                    EvalFromEntry resEntry = new EvalFromEntry();
                    // The "$" placeholder in a Bit text is replaced only when its case occurred;
                    // the Bit property for a case with no months stays unset on resEntry.
                    if (res1 != "")
                    {
                        resEntry.Bita = entry.Bit1.ToString().Replace("$", res1.Substring(0, res1.LastIndexOf("、")));
                    }
                    if (res2 != "")
                    {
                        resEntry.Bitb = entry.Bit2.ToString().Replace("$", res2.Substring(0, res2.LastIndexOf("、")));
                    }
                    if (res3 != "")
                    {
                        resEntry.Bitc = entry.Bit3.ToString().Replace("$", res3.Substring(0, res3.LastIndexOf("、")));
                    }
                    resEntry.Entry = entry;
                    // DataTable.Copy duplicates both structure and rows, so later evaluations that
                    // overwrite dt03 cells do not change the table attached to this result.
                    resEntry.Evaldt = dt03.Copy();
                    return resEntry;
                }
                else
                    return null;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取比率计算结果 
        /// </summary>
        /// <param name="month">月份</param>
        /// <param name="targetE">被除数实体</param>
        /// <param name="dividendE">除数实体</param>
        /// <param name="dt">期初、累计发生额</param>
        /// <returns>情况</returns>
        public string getRatioEval03_0(string month, EvalAccessEntry targetE, EvalAccessEntry dividendE, DataTable dt)
        {
            // For month m from 2 to 12, totals row 2m of dt over all columns as dividend; if that
            // total is positive, it also totals row 2m-1 as deviation. It passes the change
            // between the two totals, and the change in the combined revenue D values from month
            // m-1 to m, to mathOperate. The combined value goes into dt03 row 0, column m, or "-"
            // when the row 2m total is not positive. December reads row 24, so dt needs at least
            // 25 rows for every month to work.
            string str = null;
            // result1 and result2 stay 0 unless a month branch computes them, which keeps every
            // case test below false on the other paths.
            double qc_shijiEndY = 0;
            double result1 = 0;
            double result2 = 0;
            double dividend = 0;
            double deviation = 0;
            switch (month)
            {
                // Any month text other than "2" to "12", including "1", lands here. Column 1 of
                // row 0 gets "-", and with result1 and result2 still 0 none of the three case
                // tests can pass, so the method returns null.
                default:
                    qc_shijiEndY = mathOperate(result1, result2);
                    dt03.Rows[0][1] = "-";
                    break;
                case "2":
                    // Month 2 totals row 4 of dt across every column as dividend.
                    for (int i = 0; i < dt.Columns.Count; i++)//合计计算
                    {
                        dividend = dividend + Convert.ToDouble(dt.Rows[4][i].ToString());
                    }
                    // A zero or negative total skips the calculation, leaves both results at 0 and
                    // marks the cell "-". The case tests then return null.
                    if (dividend > 0)
                    {
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            // The running total for row 3 is kept across all columns before any
                            // ratio is formed.
                            deviation = deviation + Convert.ToDouble(dt.Rows[3][z].ToString());//期初

                        }
                        // result1 sets the row 4 total against the row 3 total: with totals 150
                        // and 100, mathOperate receives 50 and 100.
                        result1 = mathOperate(dividend - deviation, deviation);
                        // result2 does the same for the revenue side, using the sum of both
                        // entries' D2 against the sum of their D1, and the final value combines
                        // result1 with result2.
                        result2 = mathOperate((targetE.D2 + dividendE.D2) - (targetE.D1 + dividendE.D1), targetE.D1 + dividendE.D1);
                        qc_shijiEndY = mathOperate(result1, result2);
                        // Rounding away from zero followed by the "0.0000" format stores text such
                        // as "1.2346" for 1.23456. The case tests below use the unrounded
                        // qc_shijiEndY.
                        dt03.Rows[0][2] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));

                    }
                    else
                    {
                        dt03.Rows[0][2] = "-";
                    }
                    break;
                // Month 3 reads rows 6 and 5, compares D3 with D2, and writes column 3.
                case "3":
                    for (int i = 0; i < dt.Columns.Count; i++)//合计计算
                    {
                        dividend = dividend + Convert.ToDouble(dt.Rows[6][i].ToString());
                    }
                    if (dividend > 0)
                    {
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            deviation = deviation + Convert.ToDouble(dt.Rows[5][z].ToString());//期初

                        }
                        result1 = mathOperate(dividend - deviation, deviation);
                        result2 = mathOperate((targetE.D3 + dividendE.D3) - (targetE.D2 + dividendE.D2), targetE.D2 + dividendE.D2);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[0][3] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[0][3] = "-";
                    }
                    break;

                 
                // Month 4 reads rows 8 and 7, compares D4 with D3, and writes column 4.
                case "4":
                    for (int i = 0; i < dt.Columns.Count; i++)//合计计算
                    {
                        dividend = dividend + Convert.ToDouble(dt.Rows[8][i].ToString());
                    }
                    if (dividend > 0)
                    {
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            deviation = deviation + Convert.ToDouble(dt.Rows[7][z].ToString());//期初

                        }
                        result1 = mathOperate(dividend - deviation, deviation);
                        result2 = mathOperate((targetE.D4 + dividendE.D4) - (targetE.D3 + dividendE.D3), targetE.D3 + dividendE.D3);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[0][4] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[0][4] = "-";
                    }
                    break;

                // Month 5 reads rows 10 and 9, compares D5 with D4, and writes column 5.
                case "5":
                    for (int i = 0; i < dt.Columns.Count; i++)//合计计算
                    {
                        dividend = dividend + Convert.ToDouble(dt.Rows[10][i].ToString());
                    }
                    if (dividend > 0)
                    {
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            deviation = deviation + Convert.ToDouble(dt.Rows[9][z].ToString());//期初

                        }
                        result1 = mathOperate(dividend - deviation, deviation);
                        result2 = mathOperate((targetE.D5 + dividendE.D5) - (targetE.D4 + dividendE.D4), targetE.D4 + dividendE.D4);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[0][5] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[0][5] = "-";
                    }
                    break;

                // Month 6 reads rows 12 and 11, compares D6 with D5, and writes column 6.
                case "6":
                    for (int i = 0; i < dt.Columns.Count; i++)//合计计算
                    {
                        dividend = dividend + Convert.ToDouble(dt.Rows[12][i].ToString());
                    }
                    if (dividend > 0)
                    {
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            deviation = deviation + Convert.ToDouble(dt.Rows[11][z].ToString());//期初

                        }
                        result1 = mathOperate(dividend - deviation, deviation);
                        result2 = mathOperate((targetE.D6 + dividendE.D6) - (targetE.D5 + dividendE.D5), targetE.D5 + dividendE.D5);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[0][6] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[0][6] = "-";
                    }
                    break;
                // Month 7 reads rows 14 and 13, compares D7 with D6, and writes column 7.
                case "7":
                    for (int i = 0; i < dt.Columns.Count; i++)//合计计算
                    {
                        dividend = dividend + Convert.ToDouble(dt.Rows[14][i].ToString());
                    }
                    if (dividend > 0)
                    {
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            deviation = deviation + Convert.ToDouble(dt.Rows[13][z].ToString());//期初

                        }
                        result1 = mathOperate(dividend - deviation, deviation);
                        result2 = mathOperate((targetE.D7 + dividendE.D7) - (targetE.D6 + dividendE.D6), targetE.D6 + dividendE.D6);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[0][7] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[0][7] = "-";
                    }
                    break;
                // Month 8 reads rows 16 and 15, compares D8 with D7, and writes column 8.
                case "8":
                    for (int i = 0; i < dt.Columns.Count; i++)//合计计算
                    {
                        dividend = dividend + Convert.ToDouble(dt.Rows[16][i].ToString());
                    }
                    if (dividend > 0)
                    {
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            deviation = deviation + Convert.ToDouble(dt.Rows[15][z].ToString());//期初

                        }
                        result1 = mathOperate(dividend - deviation, deviation);
                        result2 = mathOperate((targetE.D8 + dividendE.D8) - (targetE.D7 + dividendE.D7), targetE.D7 + dividendE.D7);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[0][8] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[0][8] = "-";
                    }
                    break;
                // Month 9 reads rows 18 and 17, compares D9 with D8, and writes column 9.
                case "9":
                    for (int i = 0; i < dt.Columns.Count; i++)//合计计算
                    {
                        dividend = dividend + Convert.ToDouble(dt.Rows[18][i].ToString());
                    }
                    if (dividend > 0)
                    {
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            deviation = deviation + Convert.ToDouble(dt.Rows[17][z].ToString());//期初

                        }
                        result1 = mathOperate(dividend - deviation, deviation);
                        result2 = mathOperate((targetE.D9 + dividendE.D9) - (targetE.D8 + dividendE.D8), targetE.D8 + dividendE.D8);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[0][9] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[0][9] = "-";
                    }
                    break;
                // Month 10 reads rows 20 and 19, compares D10 with D9, and writes column 10.
                case "10":
                    for (int i = 0; i < dt.Columns.Count; i++)//合计计算
                    {
                        dividend = dividend + Convert.ToDouble(dt.Rows[20][i].ToString());
                    }
                    if (dividend > 0)
                    {
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            deviation = deviation + Convert.ToDouble(dt.Rows[19][z].ToString());//期初

                        }
                        result1 = mathOperate(dividend - deviation, deviation);
                        result2 = mathOperate((targetE.D10 + dividendE.D10) - (targetE.D9 + dividendE.D9), targetE.D9 + dividendE.D9);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[0][10] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[0][10] = "-";
                    }
                    break;
                // Month 11 reads rows 22 and 21, compares D11 with D10, and writes column 11.
                case "11":
                    for (int i = 0; i < dt.Columns.Count; i++)//合计计算
                    {
                        dividend = dividend + Convert.ToDouble(dt.Rows[22][i].ToString());
                    }
                    if (dividend > 0)
                    {
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            deviation = deviation + Convert.ToDouble(dt.Rows[21][z].ToString());//期初

                        }
                        result1 = mathOperate(dividend - deviation, deviation);
                        result2 = mathOperate((targetE.D11 + dividendE.D11) - (targetE.D10 + dividendE.D10), targetE.D10 + dividendE.D10);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[0][11] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[0][11] = "-";
                    }
                    break;
                // December reads rows 24 and 23, the highest rows this method touches, compares
                // D12 with D11, and writes column 12.
                case "12":
                    for (int i = 0; i < dt.Columns.Count; i++)//合计计算
                    {
                        dividend = dividend + Convert.ToDouble(dt.Rows[24][i].ToString());
                    }
                    if (dividend > 0)
                    {
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            deviation = deviation + Convert.ToDouble(dt.Rows[23][z].ToString());//期初

                        }
                        result1 = mathOperate(dividend - deviation, deviation);
                        result2 = mathOperate((targetE.D12 + dividendE.D12) - (targetE.D11 + dividendE.D11), targetE.D11 + dividendE.D11);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[0][12] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[0][12] = "-";
                    }
                    break;
            }

            // The three tests need different sign pairs for result1 and result2, so at most one
            // tag is set. For month "5", a value of 1.5 with result1 0.3 and result2 0.2 returns
            // "5月情况1". Any value from 0.7 up to, but not including, 1.3 returns null.
            if (qc_shijiEndY >= 1.3 && result1 > 0 && result2 > 0)
            {
                str = month + "月情况1";
            }
            // 情况2 also needs the value strictly between 0 and 0.7, so a value of exactly 0 never
            // produces a tag.
            if (qc_shijiEndY > 0 && qc_shijiEndY < 0.7 && result1 < 0 && result2 < 0)
            {
                str = month + "月情况2";
            }
            // 情况3 needs a negative value with result1 positive and result2 negative; a negative
            // value with any other sign pair gives null.
            if (qc_shijiEndY < 0 && result1 > 0 && result2 < 0)
            {
                str = month + "月情况3";
            }

            return str;
        }
        /// <summary>
        /// 获取比率计算结果 
        /// </summary>
        /// <param name="month">月份</param>
        /// <param name="targetE">被除数实体</param>
        /// <param name="dividendE">除数实体</param>
        /// <param name="dt">期初、累计发生额</param>
        /// <returns>情况</returns>
        public string getRatioEval03_1(string month, EvalAccessEntry targetE, EvalAccessEntry dividendE, DataTable dt)
        {
            // Computes a second ratio and writes it to row 1 of dt03. For month m, the average of
            // rows 2m-1 and 2m of dt is set against the average of rows 1 to 24, and the month's
            // combined revenue D value is set against one twelfth of the combined Ljdffse. Rows 1
            // to 24 are always read, so dt needs at least 25 rows; row 0 is never read. The
            // returned tag uses the same three tests as getRatioEval03_0.
            string str = null;
            double qc_shijiEndY = 0;
            double result1 = 0;
            double result2 = 0;
            double dividend = 0;
            double deviation = 0;
            // dividend is the total of rows 1 to 24 over every column. It is computed before the
            // switch, so it is the same for every month, and dividend / 24 below spreads it over
            // those 24 rows.
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                for (int i = 1; i <= 24; i++)
                {
                    dividend = dividend + Convert.ToDouble(dt.Rows[i][j].ToString());
                }
            }
            // There is no default branch. A month outside "1" to "12" writes nothing to dt03 and,
            // with both results still 0, returns null.
            switch (month)
            {
                case "1":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        // Month 1 adds rows 1 and 2 of every column into one running total.
                        deviation = deviation + Convert.ToDouble(dt.Rows[1][z].ToString()) + Convert.ToDouble(dt.Rows[2][z].ToString());//上月、当月
                    }
                    // If the two rows total 0 or less, the cell becomes "-" and no tag is
                    // returned.
                    if (deviation > 0)
                    {
                        // With rows 1 and 2 totalling 300 and rows 1 to 24 totalling 2400,
                        // deviation / 2 is 150 and dividend / 24 is 100, so mathOperate receives
                        // 50 and 100.
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        // The revenue side compares the combined D1 with one twelfth of the
                        // combined Ljdffse: with D1 sums of 120 and Ljdffse sums of 1200, the
                        // arguments are 20 and 100.
                        result2 = mathOperate(targetE.D1 + dividendE.D1 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        // Row 1, column 1 of dt03 takes the rounded text; row 0 is the row that
                        // getRatioEval03_0 writes.
                        dt03.Rows[1][1] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][1] = "-";
                    }
                    break;
                // Month 2 averages rows 3 and 4, compares D2 with the monthly share of Ljdffse,
                // and writes column 2.
                case "2":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        deviation = deviation + Convert.ToDouble(dt.Rows[3][z].ToString()) + Convert.ToDouble(dt.Rows[4][z].ToString());//上月、当月
                    }
                    if (deviation > 0)
                    {
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        result2 = mathOperate(targetE.D2 + dividendE.D2 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[1][2] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][2] = "-";
                    }
                    break;
                // Month 3 averages rows 5 and 6, uses D3, and writes column 3.
                case "3":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        deviation = deviation + Convert.ToDouble(dt.Rows[5][z].ToString()) + Convert.ToDouble(dt.Rows[6][z].ToString());//上月、当月
                    }
                    if (deviation > 0)
                    {
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        result2 = mathOperate(targetE.D3 + dividendE.D3 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[1][3] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][3] = "-";
                    }
                    break;
                // Month 4 averages rows 7 and 8, uses D4, and writes column 4.
                case "4":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        deviation = deviation + Convert.ToDouble(dt.Rows[7][z].ToString()) + Convert.ToDouble(dt.Rows[8][z].ToString());//上月、当月
                    }
                    if (deviation > 0)
                    {
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        result2 = mathOperate(targetE.D4 + dividendE.D4 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[1][4] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][4] = "-";
                    }
                    break;
                // Month 5 averages rows 9 and 10, uses D5, and writes column 5.
                case "5":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        deviation = deviation + Convert.ToDouble(dt.Rows[9][z].ToString()) + Convert.ToDouble(dt.Rows[10][z].ToString());//上月、当月
                    }
                    if (deviation > 0)
                    {
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        result2 = mathOperate(targetE.D5 + dividendE.D5 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[1][5] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][5] = "-";
                    }
                    break;
                // Month 6 averages rows 11 and 12, uses D6, and writes column 6.
                case "6":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        deviation = deviation + Convert.ToDouble(dt.Rows[11][z].ToString()) + Convert.ToDouble(dt.Rows[12][z].ToString());//上月、当月
                    }
                    if (deviation > 0)
                    {
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        result2 = mathOperate(targetE.D6 + dividendE.D6 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[1][6] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][6] = "-";
                    }
                    break;
                // Month 7 averages rows 13 and 14, uses D7, and writes column 7.
                case "7":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        deviation = deviation + Convert.ToDouble(dt.Rows[13][z].ToString()) + Convert.ToDouble(dt.Rows[14][z].ToString());//上月、当月
                    }
                    if (deviation > 0)
                    {
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        result2 = mathOperate(targetE.D7 + dividendE.D7 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[1][7] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][7] = "-";
                    }
                    break;
                // Month 8 averages rows 15 and 16, uses D8, and writes column 8.
                case "8":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        deviation = deviation + Convert.ToDouble(dt.Rows[15][z].ToString()) + Convert.ToDouble(dt.Rows[16][z].ToString());//上月、当月
                    }
                    if (deviation > 0)
                    {
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        result2 = mathOperate(targetE.D8 + dividendE.D8 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[1][8] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][8] = "-";
                    }
                    break;
                // Month 9 averages rows 17 and 18, uses D9, and writes column 9.
                case "9":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        deviation = deviation + Convert.ToDouble(dt.Rows[17][z].ToString()) + Convert.ToDouble(dt.Rows[18][z].ToString());//上月、当月
                    }
                    if (deviation > 0)
                    {
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        result2 = mathOperate(targetE.D9 + dividendE.D9 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[1][9] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][9] = "-";
                    }
                    break;
                // Month 10 averages rows 19 and 20, uses D10, and writes column 10.
                case "10":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        deviation = deviation + Convert.ToDouble(dt.Rows[19][z].ToString()) + Convert.ToDouble(dt.Rows[20][z].ToString());//上月、当月
                    }
                    if (deviation > 0)
                    {
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        result2 = mathOperate(targetE.D10 + dividendE.D10 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[1][10] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][10] = "-";
                    }
                    break;
                // Month 11 averages rows 21 and 22, uses D11, and writes column 11.
                case "11":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        deviation = deviation + Convert.ToDouble(dt.Rows[21][z].ToString()) + Convert.ToDouble(dt.Rows[22][z].ToString());//上月、当月
                    }
                    if (deviation > 0)
                    {
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        result2 = mathOperate(targetE.D11 + dividendE.D11 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[1][11] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][11] = "-";
                    }
                    break;
                // December averages rows 23 and 24, the last two rows in the 1 to 24 total, uses
                // D12, and writes column 12.
                case "12":
                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        deviation = deviation + Convert.ToDouble(dt.Rows[23][z].ToString()) + Convert.ToDouble(dt.Rows[24][z].ToString());//上月、当月
                    }
                    if (deviation > 0)
                    {
                        result1 = mathOperate(deviation / 2 - dividend / 24, dividend / 24);
                        result2 = mathOperate(targetE.D12 + dividendE.D12 - (targetE.Ljdffse + dividendE.Ljdffse) / 12, (targetE.Ljdffse + dividendE.Ljdffse) / 12);
                        qc_shijiEndY = mathOperate(result1, result2);
                        dt03.Rows[1][12] = Convert.ToString(Math.Round(qc_shijiEndY, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt03.Rows[1][12] = "-";
                    }
                    break;
            }

            // These are the same three disjoint tests as in getRatioEval03_0, applied to this
            // method's values, so values from 0.7 up to but not including 1.3 again give null.
            if (qc_shijiEndY >= 1.3 && result1 > 0 && result2 > 0)
            {
                str = month + "月情况1";
            }
            if (qc_shijiEndY > 0 && qc_shijiEndY < 0.7 && result1 < 0 && result2 < 0)
            {
                str = month + "月情况2";
            }
            if (qc_shijiEndY < 0 && result1 > 0 && result2 < 0)
            {
                str = month + "月情况3";
            }

            return str;
        }
        #endregion

        #region 判断销售回收状态
        /// <summary>
        /// 判断销售回收状态
        /// </summary>
        /// <param name="entry">评价项</param>
        /// <param name="diviItem">被除数和除数选项</param>
        /// <returns>异常值</returns>
        public EvalFromEntry Eval004(EvalEntry entry, string diviItem)
        {
            // Uses the same gate as Eval003, but over the twelve account codes below. Only 情况1
            // tags from getRatioEval04_0 are reported, through Bita. Returns null when there is no
            // revenue record, no non-zero opening balance, or no tag from any month.
            List<string> listRes = new List<string>();
            List<string> listResOne = new List<string>();
            string res1 = "";
            // Balances for all these codes are loaded into dtQc on the "借" side and passed whole
            // to getRatioEval04_0 for each month.
            string[] kmcode = { "1401", "1402", "1403", "1404", "1405", "1406", "1407", "1408", "1409", "1411", "1412", "1421" };
            EvalFunctionDal func = new EvalFunctionDal();
            DataTable dtQc = new DataTable();
            DataTable dtQm = new DataTable();
            accessDAL.getQcyeAndQmye(out dtQc, out dtQm, kmcode, "借");
            List<EvalAccessEntry> lsZYSR = accessDAL.QueryAccessValues("主营业务收入");
            List<EvalAccessEntry> lsQTSR = accessDAL.QueryAccessValues("其他业务收入");
            EvalAccessEntry targetE = new EvalAccessEntry();
            EvalAccessEntry dividendE = new EvalAccessEntry();
            // As in Eval003, the last record with Kmjc 1 in each list is kept.
            for (int i = 0; i < lsZYSR.Count; i++)
            {
                if (lsZYSR[i].Kmjc == 1)
                {
                    targetE = lsZYSR[i];
                }
            }
            for (int j = 0; j < lsQTSR.Count; j++)
            {
                if (lsQTSR[j].Kmjc == 1)
                {
                    dividendE = lsQTSR[j];
                }
            }
            bool kmdata = false;
            for (int k = 0; k < dtQc.Columns.Count; k++)
            {
                for (int l = 0; l < dtQc.Rows.Count; l++)
                {
                    if (Convert.ToDouble(dtQc.Rows[l][k]) != 0)
                    {
                        kmdata = true;
                    }
                }
            }
            if ((targetE.Kmname != null || dividendE.Kmname != null) && kmdata)
            {
                #region 计算
                foreach (string month in months)
                {
                    // Only non-null results are kept; the content of each tag comes from
                    // getRatioEval04_0.
                    string resOne = getRatioEval04_0(month, targetE, dividendE, dtQc);
                    if (resOne != null)
                    {
                        listRes.Add(resOne);
                    }
                }
                #endregion
                if (listRes.Count > 0)
                {
                    // Tags without "情况1" are dropped, so a run that yields only other tags still
                    // returns an entry, just with Bita not set.
                    for (int i = 0; i < listRes.Count; i++)
                    {
                        if (listRes[i].ToString().IndexOf("情况1") > -1)
                        {
                            listResOne.Add(listRes[i].ToString().Replace("情况1", ""));
                        }
                    }
                    listResOne = EvalFunctionDal.distinctList(listResOne);
                    // Month labels are joined with "、", and the trailing separator is cut off
                    // before replacing "$" in Bit1, as in Eval003.
                    for (int i = 0; i < listResOne.Count; i++)
                    {
                        res1 = res1 + listResOne[i] + "、";
                    }
                    EvalFromEntry resEntry = new EvalFromEntry();
                    if (res1 != "")
                    {
                        resEntry.Bita = entry.Bit1.ToString().Replace("$", res1.Substring(0, res1.LastIndexOf("、")));
                    }
                    // Unlike Eval003, no copy of dt03 is attached here; the returned entry carries
                    // only Entry and, when 情况1 occurred, Bita.
                    resEntry.Entry = entry;
                    return resEntry;
                }
                else
                    return null;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}

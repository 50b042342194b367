/*
 * Evaluates monthly ledger figures against three rules, each loading account entries through
 * accessDAL.QueryAccessValues, keeping one entry per account, and returning null when the required
 * accounts or any flagged month are missing. For each value in the class-level months array, a
 * per-month helper returns either null or a status string built as month + "月情况N". The caller
 * sorts these strings by their N marker and strips the marker. It then joins the remaining month
 * labels with "、" and puts that list in place of "$" in the EvalEntry's Bit1, Bit2 or Bit3
 * template. Eval049 also fills row 0 of the shared data49 grid through getRatioEval490 and appends
 * that row to dt49; getRatioEval491 writes the same kind of cells into row 1. Eval050 feeds
 * getRatioEval500 from the QCQMforFX matrix, and Eval056 feeds getRatioEval560.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace DAL
{
    public partial class EvalDecisionDAL
    {
        #region 49
        /// <summary>
        /// Compares month-over-month change in combined income against combined expenses for each
        /// month. It sorts the flagged months into up to three messages and returns them with a
        /// copy of dt49. It returns null when no income account or no expense account is found, or
        /// when no month is flagged.
        /// </summary>
        public EvalFromEntry Eval049(EvalEntry entry, string diviItem)
        {
            // Holds the raw status strings returned by getRatioEval490, one per flagged month, for
            // example "3月情况1".
            var beHandled = new System.Collections.Generic.List<string>();//保存待处理数据
            // bita, bitb and bitc receive the month labels for cases 1, 2 and 3 respectively, with
            // the marker removed; they end up in Bita, Bitb and Bitc.
            var bita = new System.Collections.Generic.List<string>();
            var bitb = new System.Collections.Generic.List<string>();
            var bitc = new System.Collections.Generic.List<string>();

            //get each value from list
            var a = "";
            // a, b and c become the "、"-joined month lists for cases 1, 2 and 3; an empty string
            // means the case never occurred, and its Bit field is then left unset.
            var b = "";
            var c = "";


            // The first two lists are the income accounts (D fields are read from them) and the
            // last three are the expense accounts (J fields are read from them), as the later
            // calculation shows.
            List<EvalAccessEntry> dataA;//主营业务收入
            List<EvalAccessEntry> dataB;//其他业务收入
            List<EvalAccessEntry> dataC;//销售费用
            List<EvalAccessEntry> dataD;//管理费用
            List<EvalAccessEntry> dataE;//财务费用

            dataA = accessDAL.QueryAccessValues("主营业务收入");
            dataB = accessDAL.QueryAccessValues("其他业务收入");
            dataC = accessDAL.QueryAccessValues("销售费用");
            dataD = accessDAL.QueryAccessValues("管理费用");
            dataE = accessDAL.QueryAccessValues("财务费用");

            // Starts from fresh entries so that an account with no matching row is still a
            // non-null object; the Kmname null checks below then decide whether the account was
            // found.
            EvalAccessEntry accA = new EvalAccessEntry();
            EvalAccessEntry accB = new EvalAccessEntry();
            EvalAccessEntry accC = new EvalAccessEntry();
            EvalAccessEntry accD = new EvalAccessEntry();
            EvalAccessEntry accE = new EvalAccessEntry();
            // The loop does not break, so if several entries have Kmjc equal to 1, the last one in
            // list order is kept. Each of the five loops below follows the same rule.
            for (int i = 0; i < dataA.Count; i++)
            {
                if (dataA[i].Kmjc == 1)
                {
                    accA = dataA[i];
                }
            }
            for (int i = 0; i < dataB.Count; i++)
            {
                if (dataB[i].Kmjc == 1)
                {
                    accB = dataB[i];
                }
            }
            for (int i = 0; i < dataC.Count; i++)
            {
                if (dataC[i].Kmjc == 1)
                {
                    accC = dataC[i];
                }
            }
            for (int i = 0; i < dataD.Count; i++)
            {
                if (dataD[i].Kmjc == 1)
                {
                    accD = dataD[i];
                }
            }
            for (int i = 0; i < dataE.Count; i++)
            {
                if (dataE[i].Kmjc == 1)
                {
                    accE = dataE[i];
                }
            }

            // Requires at least one income entry and at least one expense entry. For example,
            // having only the finance-expense account and no income account skips the rule and
            // returns null without touching data49 or dt49.
            if ((accA.Kmname != null || accB.Kmname != null) && (accC.Kmname != null || accD.Kmname != null || accE.Kmname != null))
            {
                // Column 0 of row 0 is the row label; columns 1 to 12 are filled per month by
                // getRatioEval490 as a side effect of the calls below.
                data49[0, 0] = "弹性系数1(上月)";
                // Each call writes its month's cell in data49 and separately returns a status or
                // null; only non-null statuses are kept.
                for (int i = 0; i < months.Length; i++)
                {
                    var e = getRatioEval490(months[i], accA, accB, accC, accD, accE);
                    if (e != null)
                    {
                        beHandled.Add(e);
                    }
                }
                //processing data49
                for (int i = 0; i < 1; i++)
                {
                    for (int j = 0; j < 13; j++)
                    {
                        // A ratio formatted as infinity or NaN shows up as the culture's symbol
                        // text (Chinese or invariant), so every such spelling in row 0 is replaced
                        // with "-" before the row is copied out.
                        if (data49[i, j] == "正无穷大" ||
                            data49[i, j] == "负无穷大" ||
                            data49[i, j] == "非数字" ||
                            data49[i, j] == "NaN" ||
                            data49[i, j] == "-∞" ||
                            data49[i, j] == "∞")
                        {
                            data49[i, j] = "-";
                        }
                    }
                }

                // Appends exactly one row (data49 row 0) to the class-level dt49 on every call
                // that passes the account check. This happens even when the method later returns
                // null because no month was flagged.
                for (int i = 0; i < 1; i++)
                {
                    DataRow dr = dt49.NewRow();
                    dr["name"] = data49[i, 0];
                    dr["1"] = data49[i, 1];
                    dr["2"] = data49[i, 2];
                    dr["3"] = data49[i, 3];
                    dr["4"] = data49[i, 4];
                    dr["5"] = data49[i, 5];
                    dr["6"] = data49[i, 6];
                    dr["7"] = data49[i, 7];
                    dr["8"] = data49[i, 8];
                    dr["9"] = data49[i, 9];
                    dr["10"] = data49[i, 10];
                    dr["11"] = data49[i, 11];
                    dr["12"] = data49[i, 12];
                    dt49.Rows.Add(dr);
                }

                // When no month met any case, null is returned even though data49 and dt49 were
                // already filled.
                if (beHandled.Count > 0)
                {
                    for (int i = 0; i < beHandled.Count; i++)
                    {
                        // Each status contains at most one case marker, so each entry goes into
                        // exactly one list. Removing the marker leaves the month label; for
                        // example, "5月情况2" becomes "5月" in bitb.
                        if (beHandled[i].ToString().IndexOf("情况1") > -1)
                        {
                            bita.Add(beHandled[i].ToString().Replace("情况1", ""));
                        }
                        if (beHandled[i].ToString().IndexOf("情况2") > -1)
                        {
                            bitb.Add(beHandled[i].ToString().Replace("情况2", ""));
                        }
                        if (beHandled[i].ToString().IndexOf("情况3") > -1)
                        {
                            bitc.Add(beHandled[i].ToString().Replace("情况3", ""));
                        }
                    }

                    // Passes each list through EvalFunctionDal.distinctList before joining; the
                    // joins below take the returned lists as they are.
                    bita = EvalFunctionDal.distinctList(bita);
                    bitb = EvalFunctionDal.distinctList(bitb);
                    bitc = EvalFunctionDal.distinctList(bitc);

                    // Each label is followed by "、", so two labels give a string like "3月、5月、"
                    // that still has a trailing separator.
                    for (int i = 0; i < bita.Count; i++)
                    {
                        a = a + bita[i] + "、";
                    }
                    for (int i = 0; i < bitb.Count; i++)
                    {
                        b = b + bitb[i] + "、";
                    }
                    for (int i = 0; i < bitc.Count; i++)
                    {
                        c = c + bitc[i] + "、";
                    }

                    EvalFromEntry eEntry = new EvalFromEntry();
                    if (a != "")
                    {
                        // Cuts the string at its last "、" to drop the trailing separator. For
                        // example, "3月、5月、" becomes "3月、5月", which then replaces every "$" in the
                        // Bit1 template.
                        eEntry.Bita = entry.Bit1.ToString().Replace("$", a.Substring(0, a.LastIndexOf("、")));
                    }
                    if (b != "")
                    {
                        eEntry.Bitb = entry.Bit2.ToString().Replace("$", b.Substring(0, b.LastIndexOf("、")));
                    }
                    if (c != "")
                    {
                        eEntry.Bitc = entry.Bit3.ToString().Replace("$", c.Substring(0, c.LastIndexOf("、")));
                    }
                    eEntry.Entry = entry;
                    // Returns a copy of dt49, so later changes to the shared table do not alter
                    // the returned entry's Evaldt.
                    eEntry.Evaldt = dt49.Copy();
                    return eEntry;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// Computes one month's figures from the previous month. math1 is mathNotChange applied to
        /// the combined income change (targetE plus dividendE D values) and the previous month's
        /// combined income. math2 does the same with the three expense entries' J values. The value
        /// stored in data49[0, month] and used for classification is mathNotChange(math2, math1).
        /// The method returns month + "月情况N" for a matching case, or null.
        /// </summary>
        public string getRatioEval490(string month, EvalAccessEntry targetE, EvalAccessEntry dividendE,
            EvalAccessEntry dividendE1, EvalAccessEntry dividendE2, EvalAccessEntry dividendE3)
        {
            string status = null;
            double ratio = 0;
            double math1 = 0;
            double math2 = 0;


            // Month "1" has no earlier month to compare with, so its cell is "-" and math1 and
            // math2 stay 0. Every case below requires math1 to be non-zero, so month 1 never
            // produces a status. The same holds for any month string outside "1" to "12".
            if (month == "1")
            {
                data49[0, 1] = "-";
            }
            else if (month == "2")
            {
                // Each branch pairs month n with month n−1 of the same fields, for example D2
                // against D1 and J2 against J1; only the index changes between branches.
                math1 = mathNotChange((targetE.D2 + dividendE.D2) -
                                (targetE.D1 + dividendE.D1), targetE.D1 + dividendE.D1);
                math2 = mathNotChange(
                    (dividendE1.J2 + dividendE2.J2 + dividendE3.J2) -
                     (dividendE1.J1 + dividendE2.J1 + dividendE3.J1), dividendE1.J1 + dividendE2.J1 + dividendE3.J1);
                // Rounds to 4 decimals with midpoint away from zero and then pads to four places;
                // for example, 1.23456 is stored as "1.2346". Infinity or NaN results come out as
                // culture symbols, which Eval049 later replaces.
                data49[0, 2] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
            }
            else if (month == "3")
            {
                math1 = mathNotChange((targetE.D3 + dividendE.D3) -
                            (targetE.D2 + dividendE.D2), targetE.D2 + dividendE.D2);
                math2 = mathNotChange(
                    (dividendE1.J3 + dividendE2.J3 + dividendE3.J3) -
                    (dividendE1.J2 + dividendE2.J2 + dividendE3.J2), dividendE1.J2 + dividendE2.J2 + dividendE3.J2);
                data49[0, 3] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
            }
            else if (month == "4")
            {
                math1 = mathNotChange((targetE.D4 + dividendE.D4) -
                            (targetE.D3 + dividendE.D3), targetE.D3 + dividendE.D3);
                math2 = mathNotChange(
                    (dividendE1.J4 + dividendE2.J4 + dividendE3.J4) -
                    (dividendE1.J3 + dividendE2.J3 + dividendE3.J3), dividendE1.J3 + dividendE2.J3 + dividendE3.J3);
                data49[0, 4] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
            }
            else if (month == "5")
            {
                math1 = mathNotChange((targetE.D5 + dividendE.D5) -
                            (targetE.D4 + dividendE.D4), targetE.D4 + dividendE.D4);
                math2 = mathNotChange(
                    (dividendE1.J5 + dividendE2.J5 + dividendE3.J5) -
                    (dividendE1.J4 + dividendE2.J4 + dividendE3.J4), dividendE1.J4 + dividendE2.J4 + dividendE3.J4);
                data49[0, 5] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
            }
            else if (month == "6")
            {
                math1 = mathNotChange((targetE.D6 + dividendE.D6) -
                            (targetE.D5 + dividendE.D5), targetE.D5 + dividendE.D5);
                math2 = mathNotChange(
                    (dividendE1.J6 + dividendE2.J6 + dividendE3.J6) -
                    (dividendE1.J5 + dividendE2.J5 + dividendE3.J5), dividendE1.J5 + dividendE2.J5 + dividendE3.J5);
                data49[0, 6] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
            }
            else if (month == "7")
            {
                math1 = mathNotChange((targetE.D7 + dividendE.D7) -
                            (targetE.D6 + dividendE.D6), targetE.D6 + dividendE.D6);
                math2 = mathNotChange(
                    (dividendE1.J7 + dividendE2.J7 + dividendE3.J7) -
                    (dividendE1.J6 + dividendE2.J6 + dividendE3.J6), dividendE1.J6 + dividendE2.J6 + dividendE3.J6);
                data49[0, 7] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
            }
            else if (month == "8")
            {
                math1 = mathNotChange((targetE.D8 + dividendE.D8) -
                            (targetE.D7 + dividendE.D7), targetE.D7 + dividendE.D7);
                math2 = mathNotChange(
                    (dividendE1.J8 + dividendE2.J8 + dividendE3.J8) -
                    (dividendE1.J7 + dividendE2.J7 + dividendE3.J7), dividendE1.J7 + dividendE2.J7 + dividendE3.J7);
                data49[0, 8] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
            }
            else if (month == "9")
            {
                math1 = mathNotChange((targetE.D9 + dividendE.D9) -
                            (targetE.D8 + dividendE.D8), targetE.D8 + dividendE.D8);
                math2 = mathNotChange(
                    (dividendE1.J9 + dividendE2.J9 + dividendE3.J9) -
                    (dividendE1.J8 + dividendE2.J8 + dividendE3.J8), dividendE1.J8 + dividendE2.J8 + dividendE3.J8);
                data49[0, 9] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
            }
            else if (month == "10")
            {
                math1 = mathNotChange((targetE.D10 + dividendE.D10) -
                            (targetE.D9 + dividendE.D9), targetE.D9 + dividendE.D9);
                math2 = mathNotChange(
                    (dividendE1.J10 + dividendE2.J10 + dividendE3.J10) -
                    (dividendE1.J9 + dividendE2.J9 + dividendE3.J9), dividendE1.J9 + dividendE2.J9 + dividendE3.J9);
                data49[0, 10] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
            }
            else if (month == "11")
            {
                math1 = mathNotChange((targetE.D11 + dividendE.D11) -
                            (targetE.D10 + dividendE.D10), targetE.D10 + dividendE.D10);
                math2 = mathNotChange(
                    (dividendE1.J11 + dividendE2.J11 + dividendE3.J11) -
                    (dividendE1.J10 + dividendE2.J10 + dividendE3.J10), dividendE1.J10 + dividendE2.J10 + dividendE3.J10);
                data49[0, 11] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
            }
            else if (month == "12")
            {
                math1 = mathNotChange((targetE.D12 + dividendE.D12) -
                                                    (targetE.D11 + dividendE.D11), targetE.D11 + dividendE.D11);
                math2 = mathNotChange(
                    ((dividendE1.J12 + dividendE2.J12 + dividendE3.J12) -
                                                    (dividendE1.J11 + dividendE2.J11 + dividendE3.J11)),
                                                            dividendE1.J11 + dividendE2.J11 + dividendE3.J11);
                data49[0, 12] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
            }

            // Recomputes the ratio without rounding, so the classification uses the full-precision
            // value rather than the 4-decimal text in data49.
            ratio = mathNotChange(math2, math1);
            // Compares the ratio's text form with infinity and NaN spellings from several
            // cultures. This check stops a positive infinity from passing the "ratio > 1.3" test
            // below.
            if (ratio.ToString() != "正无穷大" &&
                ratio.ToString() != "负无穷大" &&
                ratio.ToString() != "非数字" &&
                ratio.ToString() != "NaN" &&
                ratio.ToString() != "-∞" &&
                ratio.ToString() != "∞")
            {
                // The three cases need different sign pairs of math1 and math2, so at most one can
                // match. For example, math1 0.10, math2 0.15 and ratio 1.5 give case 1, such as
                // "4月情况1". A ratio of exactly 1.3 does not qualify.
                if (ratio > 1.3 && math1 > 0 && math2 > 0)
                {
                    status = month + "月情况1";
                }
                // Case 2 covers both measures negative with a ratio strictly between 0 and 0.7.
                // For example, math1 −0.2, math2 −0.1 and ratio 0.5 give case 2.
                if (ratio > 0 && ratio < 0.7 && math1 < 0 && math2 < 0)
                {
                    status = month + "月情况2";
                }
                // Case 3 covers a positive math1 together with a negative math2 and a negative
                // ratio. A positive math2 with a negative math1 matches none of the cases.
                if (ratio < 0 && math1 > 0 && math2 < 0)
                {
                    status = month + "月情况3";
                }
            }
            // Null means the month met no case or its ratio was infinite or NaN.
            return status;
        }
        /// <summary>
        /// Works like getRatioEval490 but measures each month against the yearly monthly average
        /// instead of the previous month. It writes row 1 of data49 and uses looser thresholds (1.2
        /// inclusive, and 0.8).
        /// </summary>
        public string getRatioEval491(string month, EvalAccessEntry targetE,
                                      EvalAccessEntry dividendE, EvalAccessEntry dividendE1,
                                      EvalAccessEntry dividendE2, EvalAccessEntry dividendE3)
        {
            string status = null;
            double ratio = 0;
            double math1 = 0;
            double math2 = 0;
            //收入月平均值
            double avgIncome = (dividendE.D1 + dividendE.D2 + dividendE.D3 + dividendE.D4 +
                                dividendE.D5 + dividendE.D6 + dividendE.D7 + dividendE.D8 +
                                dividendE.D9 + dividendE.D10 + dividendE.D11 + dividendE.D12 +
                                targetE.D1 + targetE.D2 + targetE.D3 + targetE.D4 +
                                targetE.D5 + targetE.D6 + targetE.D7 + targetE.D8 +
                                targetE.D9 + targetE.D10 + targetE.D11 + targetE.D12) / 12d;
            //费用月平均值
            double avgExpense = (dividendE1.J1 + dividendE1.J2 + dividendE1.J3 + dividendE1.J4 +
                                 dividendE1.J5 + dividendE1.J6 + dividendE1.J7 + dividendE1.J8 +
                                 dividendE1.J9 + dividendE1.J10 + dividendE1.J11 + dividendE1.J12 +
                                 dividendE2.J1 + dividendE2.J2 + dividendE2.J3 + dividendE2.J4 +
                                 dividendE2.J5 + dividendE2.J6 + dividendE2.J7 + dividendE2.J8 +
                                 dividendE2.J9 + dividendE2.J10 + dividendE2.J11 + dividendE2.J12 +
                                 dividendE3.J1 + dividendE3.J2 + dividendE3.J3 + dividendE3.J4 +
                                 dividendE3.J5 + dividendE3.J6 + dividendE3.J7 + dividendE3.J8 +
                                 dividendE3.J9 + dividendE3.J10 + dividendE3.J11 + dividendE3.J12) / 12d;

            // avgIncome is the sum of all 24 income D values divided by 12, and avgExpense is the
            // sum of all 36 expense J values divided by 12. Both are therefore monthly averages of
            // the combined accounts. For example, a combined yearly income of 1200 gives avgIncome
            // 100.
            switch (month)
            {
                case "1":
                    // Unlike getRatioEval490, month "1" is computed here too. Continuing the
                    // example, a combined January income of 130 gives first argument 30 and base
                    // 100 for math1.
                    math1 = mathNotChange((targetE.D1 + dividendE.D1) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J1 + dividendE2.J1 + dividendE3.J1) - avgExpense, avgExpense);
                    data49[1, 1] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
                case "2":
                    math1 = mathNotChange((targetE.D2 + dividendE.D2) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J2 + dividendE2.J2 + dividendE3.J2) - avgExpense, avgExpense);
                    data49[1, 2] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
                case "3":
                    math1 = mathNotChange((targetE.D3 + dividendE.D3) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J3 + dividendE2.J3 + dividendE3.J3) - avgExpense, avgExpense);
                    data49[1, 3] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
                case "4":
                    math1 = mathNotChange((targetE.D4 + dividendE.D4) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J4 + dividendE2.J4 + dividendE3.J4) - avgExpense, avgExpense);
                    data49[1, 4] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
                case "5":
                    math1 = mathNotChange((targetE.D5 + dividendE.D5) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J5 + dividendE2.J5 + dividendE3.J5) - avgExpense, avgExpense);
                    data49[1, 5] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
                case "6":
                    math1 = mathNotChange((targetE.D6 + dividendE.D6) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J6 + dividendE2.J6 + dividendE3.J6) - avgExpense, avgExpense);
                    data49[1, 6] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
                case "7":
                    math1 = mathNotChange((targetE.D7 + dividendE.D7) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J7 + dividendE2.J7 + dividendE3.J7) - avgExpense, avgExpense);
                    data49[1, 7] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
                case "8":
                    math1 = mathNotChange((targetE.D8 + dividendE.D8) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J8 + dividendE2.J8 + dividendE3.J8) - avgExpense, avgExpense);
                    data49[1, 8] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
                case "9":
                    math1 = mathNotChange((targetE.D9 + dividendE.D9) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J9 + dividendE2.J9 + dividendE3.J9) - avgExpense, avgExpense);
                    data49[1, 9] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
                case "10":
                    math1 = mathNotChange((targetE.D10 + dividendE.D10) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J10 + dividendE2.J10 + dividendE3.J10) - avgExpense, avgExpense);
                    data49[1, 10] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
                case "11":
                    math1 = mathNotChange((targetE.D11 + dividendE.D11) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J11 + dividendE2.J11 + dividendE3.J11) - avgExpense, avgExpense);
                    data49[1, 11] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
                case "12":
                    math1 = mathNotChange((targetE.D12 + dividendE.D12) - avgIncome, avgIncome);
                    math2 = mathNotChange((dividendE1.J12 + dividendE2.J12 + dividendE3.J12) - avgExpense, avgExpense);
                    data49[1, 12] = Convert.ToString(Math.Round(mathNotChange(math2, math1), 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    break;
            }

            // As in getRatioEval490, the unrounded ratio is used for classification; month strings
            // outside "1" to "12" leave math1 and math2 at 0, so no case can match.
            ratio = mathNotChange(math2, math1);
            if (ratio.ToString() != "正无穷大" &&
                ratio.ToString() != "负无穷大" &&
                ratio.ToString() != "非数字" &&
                ratio.ToString() != "NaN" &&
                ratio.ToString() != "-∞" &&
                ratio.ToString() != "∞")
            {
                // A ratio of exactly 1.2 qualifies for case 1 here. Case 2 now allows ratios up to
                // but not including 0.8. Case 3 is unchanged, and the cases still exclude each
                // other by sign.
                if (ratio >= 1.2 && math1 > 0 && math2 > 0)
                {
                    status = month + "月情况1";
                }
                if (ratio > 0 && ratio < 0.8 && math1 < 0 && math2 < 0)
                {
                    status = month + "月情况2";
                }
                if (ratio < 0 && math1 > 0 && math2 < 0)
                {
                    status = month + "月情况3";
                }
            }
            return status;
        }
        /// <summary>
        /// Flags months in which the figures QCQMforFX derives from the dispatched-goods account
        /// are negative, and returns Bit1 filled with those months. The result carries no Evaldt
        /// table, and the method returns null when the account is missing or nothing is flagged.
        /// </summary>
        public EvalFromEntry Eval050(EvalEntry entry, string diviItem)
        {
            var beHandled = new System.Collections.Generic.List<string>();//保存待处理数据
            var dealFinished = new System.Collections.Generic.List<string>();//保存处理完成的数据

            //get each value from list
            var a = "";

            //发出商品
            List<EvalAccessEntry> dataA;
            // Loads the entries for the dispatched-goods account; as in Eval049, the last entry
            // with Kmjc equal to 1 is the one used.
            dataA = accessDAL.QueryAccessValues("发出商品");
            EvalAccessEntry accA = new EvalAccessEntry();
            for (int i = 0; i < dataA.Count; i++)
            {
                if (dataA[i].Kmjc == 1)//得到发出商品
                {
                    accA = dataA[i];
                }
            }
            // A null Kmname means no entry matched, and the rule is skipped.
            if (accA.Kmname != null)
            {
                //累计借、贷方
                double[,] QCQM = QCQMforFX(accA, "借");
                // Builds the matrix once and reuses it for every month; getRatioEval500 only reads
                // it.
                for (int i = 0; i < months.Length; i++)
                {
                    var c = getRatioEval500(months[i], accA, QCQM);
                    if (c != null)
                    {
                        beHandled.Add(c);
                    }
                }
                // getRatioEval500 only produces case 1 strings, so every collected status passes
                // the marker test below. An empty list means no negative value was found, and null
                // is returned.
                if (beHandled.Count > 0)
                {
                    for (int i = 0; i < beHandled.Count; i++)
                    {
                        if (beHandled[i].ToString().IndexOf("情况1") > -1)
                        {
                            dealFinished.Add(beHandled[i].ToString().Replace("情况1", ""));
                        }
                    }

                    dealFinished = EvalFunctionDal.distinctList(dealFinished);
                    for (int i = 0; i < dealFinished.Count; i++)
                    {
                        a = a + dealFinished[i] + "、";
                    }

                    EvalFromEntry eEntry = new EvalFromEntry();
                    if (a != "")
                    {
                        // The join works as in Eval049. For example, flags for months 2 and 7 give
                        // "2月、7月" in place of "$" in Bit1.
                        eEntry.Bita = entry.Bit1.ToString().Replace("$", a.Substring(0, a.LastIndexOf("、")));
                    }
                    eEntry.Entry = entry;
                    // Only Entry and possibly Bita are set; Bitb, Bitc and Evaldt are left at
                    // their defaults.
                    return eEntry;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Picks the matrix value for the month and returns month + "月情况1" when it is negative,
        /// otherwise null. targetE is accepted but not read.
        /// </summary>
        public string getRatioEval500(string month,
                                      EvalAccessEntry targetE,
            double[,] qcQm)
        {
            string status = null;
            double num = 0;
            double num2 = 0;
            // Months "1" to "12" map to qcQm[1, 0] to qcQm[1, 11]; any other string leaves num and
            // num2 at 0 and is never flagged.
            switch (month)
            {
                case "1":
                    // Month 1 also checks qcQm[0, 0], so January is flagged if either of the two
                    // values is negative. For example, qcQm[0, 0] = −5 with qcQm[1, 0] = 10 still
                    // gives "1月情况1".
                    num = qcQm[1, 0];
                    num2 = qcQm[0, 0];
                    break;
                case "2":
                    num = qcQm[1, 1];
                    break;
                case "3":
                    num = qcQm[1, 2];
                    break;
                case "4":
                    num = qcQm[1, 3];
                    break;
                case "5":
                    num = qcQm[1, 4];
                    break;
                case "6":
                    num = qcQm[1, 5];
                    break;
                case "7":
                    num = qcQm[1, 6];
                    break;
                case "8":
                    num = qcQm[1, 7];
                    break;
                case "9":
                    num = qcQm[1, 8];
                    break;
                case "10":
                    num = qcQm[1, 9];
                    break;
                case "11":
                    num = qcQm[1, 10];
                    break;
                case "12":
                    num = qcQm[1, 11];
                    break;
            }
            // num2 stays 0 for every month except "1", so for the other months only num decides. A
            // value of exactly 0 is not flagged.
            if (num < 0 || num2 < 0)
            {
                status = month + "月情况1";
            }
            return status;
        }

        /// <summary>
        /// Checks income-tax payable against the income and expense accounts each month through
        /// getRatioEval560, and returns Bit1 filled with the months it reports as case 1. The
        /// method returns null when the accounts are missing or nothing is reported.
        /// </summary>
        public EvalFromEntry Eval056(EvalEntry entry, string diviItem)
        {
            var beHandled = new System.Collections.Generic.List<string>();//保存待处理数据
            var dealFinished = new System.Collections.Generic.List<string>();//保存处理完成的数据

            //get each value from list
            var a = "";

            // The first list is the tax-payable account; B to F are income accounts, and G to N
            // are cost, tax-surcharge, expense and loss accounts.
            List<EvalAccessEntry> dataA;//应交税费
            List<EvalAccessEntry> dataB;//主营业务收入
            List<EvalAccessEntry> dataC;//其他业务收入
            List<EvalAccessEntry> dataD;//公允价值变动损益
            List<EvalAccessEntry> dataE;//投资收益
            List<EvalAccessEntry> dataF;//营业外收入
            List<EvalAccessEntry> dataG;//主营业务成本
            List<EvalAccessEntry> dataH;//其他业务成本
            List<EvalAccessEntry> dataI;//营业税金及附加
            List<EvalAccessEntry> dataJ;//销售费用
            List<EvalAccessEntry> dataK;//管理费用
            List<EvalAccessEntry> dataL;//财务费用
            List<EvalAccessEntry> dataM;//营业外支出
            List<EvalAccessEntry> dataN;//资产减值损失


            // Runs fourteen separate queries, one per account name, before any check. All the
            // lists are loaded even if the rule is later skipped.
            dataA = accessDAL.QueryAccessValues("应交税费");
            dataB = accessDAL.QueryAccessValues("主营业务收入");
            dataC = accessDAL.QueryAccessValues("其他业务收入");
            dataD = accessDAL.QueryAccessValues("公允价值变动损益");
            dataE = accessDAL.QueryAccessValues("投资收益");
            dataF = accessDAL.QueryAccessValues("营业外收入");
            dataG = accessDAL.QueryAccessValues("主营业务成本");
            dataH = accessDAL.QueryAccessValues("其他业务成本");
            dataI = accessDAL.QueryAccessValues("营业税金及附加");
            dataJ = accessDAL.QueryAccessValues("销售费用");
            dataK = accessDAL.QueryAccessValues("管理费用");
            dataL = accessDAL.QueryAccessValues("财务费用");
            dataM = accessDAL.QueryAccessValues("营业外支出");
            dataN = accessDAL.QueryAccessValues("资产减值损失");


            EvalAccessEntry accA = new EvalAccessEntry();
            EvalAccessEntry accB = new EvalAccessEntry();
            EvalAccessEntry accC = new EvalAccessEntry();
            EvalAccessEntry accD = new EvalAccessEntry();
            EvalAccessEntry accE = new EvalAccessEntry();
            EvalAccessEntry accF = new EvalAccessEntry();
            EvalAccessEntry accG = new EvalAccessEntry();
            EvalAccessEntry accH = new EvalAccessEntry();
            EvalAccessEntry accI = new EvalAccessEntry();
            EvalAccessEntry accJ = new EvalAccessEntry();
            EvalAccessEntry accK = new EvalAccessEntry();
            EvalAccessEntry accL = new EvalAccessEntry();
            EvalAccessEntry accM = new EvalAccessEntry();
            EvalAccessEntry accN = new EvalAccessEntry();

            // The tax account is picked differently from the others: it is the last entry with
            // Kmjc equal to 2 whose Bzkmname is exactly "应交所得税". Other sub-accounts of tax payable
            // are ignored.
            for (int i = 0; i < dataA.Count; i++)
            {
                if (dataA[i].Kmjc == 2)
                {
                    if (dataA[i].Bzkmname == "应交所得税")//应交所得税
                    {
                        accA = dataA[i];
                    }
                }
            }
            // Each remaining account uses the last entry with Kmjc equal to 1, as in Eval049.
            for (int i = 0; i < dataB.Count; i++)
            {
                if (dataB[i].Kmjc == 1)
                {
                    accB = dataB[i];
                }
            }
            for (int i = 0; i < dataC.Count; i++)
            {
                if (dataC[i].Kmjc == 1)
                {
                    accC = dataC[i];
                }
            }
            for (int i = 0; i < dataD.Count; i++)
            {
                if (dataD[i].Kmjc == 1)
                {
                    accD = dataD[i];
                }
            }
            for (int i = 0; i < dataE.Count; i++)
            {
                if (dataE[i].Kmjc == 1)
                {
                    accE = dataE[i];
                }
            }
            for (int i = 0; i < dataF.Count; i++)
            {
                if (dataF[i].Kmjc == 1)
                {
                    accF = dataF[i];
                }
            }
            for (int i = 0; i < dataG.Count; i++)
            {
                if (dataG[i].Kmjc == 1)
                {
                    accG = dataG[i];
                }
            }
            for (int i = 0; i < dataH.Count; i++)
            {
                if (dataH[i].Kmjc == 1)
                {
                    accH = dataH[i];
                }
            }
            for (int i = 0; i < dataI.Count; i++)
            {
                if (dataI[i].Kmjc == 1)
                {
                    accI = dataI[i];
                }
            }
            for (int i = 0; i < dataJ.Count; i++)
            {
                if (dataJ[i].Kmjc == 1)
                {
                    accJ = dataJ[i];
                }
            }
            for (int i = 0; i < dataK.Count; i++)
            {
                if (dataK[i].Kmjc == 1)
                {
                    accK = dataK[i];
                }
            }
            for (int i = 0; i < dataL.Count; i++)
            {
                if (dataL[i].Kmjc == 1)
                {
                    accL = dataL[i];
                }
            }
            for (int i = 0; i < dataM.Count; i++)
            {
                if (dataM[i].Kmjc == 1)
                {
                    accM = dataM[i];
                }
            }
            for (int i = 0; i < dataN.Count; i++)
            {
                if (dataN[i].Kmjc == 1)
                {
                    accN = dataN[i];
                }
            }

            // Requires the income-tax entry, at least one of B to F, and at least one of G to M.
            // accN is not part of this check but is still passed to getRatioEval560.
            if (accA.Kmname != null && (accB.Kmname != null || accC.Kmname != null || accD.Kmname != null ||
                                    accE.Kmname != null || accF.Kmname != null) &&
                                    (accG.Kmname != null || accH.Kmname != null ||
                                    accI.Kmname != null || accJ.Kmname != null ||
                                    accK.Kmname != null || accL.Kmname != null ||
                                    accM.Kmname != null))
            {
                for (int i = 0; i < months.Length; i++)
                {
                    // Every month value goes to getRatioEval560 with all fourteen entries in a
                    // fixed order; a non-null return is kept as a status string.
                    var c = getRatioEval560(months[i], accA, accB, accC, accD, accE, accF, accG,
                        accH, accI, accJ, accK, accL, accM, accN);
                    if (c != null)
                    {
                        beHandled.Add(c);
                    }
                }
                if (beHandled.Count > 0)
                {
                    for (int i = 0; i < beHandled.Count; i++)
                    {
                        // Only case 1 statuses are collected; strings with other markers are
                        // dropped. Each kept string has its marker removed, leaving the month
                        // label.
                        if (beHandled[i].ToString().IndexOf("情况1") > -1)
                        {
                            dealFinished.Add(beHandled[i].ToString().Replace("情况1", ""));
                        }
                    }
                    dealFinished = EvalFunctionDal.distinctList(dealFinished);
                    for (int i = 0; i < dealFinished.Count; i++)
                    {
                        a = a + dealFinished[i] + "、";
                    }

                    EvalFromEntry eEntry = new EvalFromEntry();
                    // a is built only by concatenation from an empty string, so it is empty only
                    // when no case 1 status was collected. In that case Bita stays unset, but the
                    // entry is still returned.
                    if (a != "" && a != null)
                    {
                        eEntry.Bita = entry.Bit1.ToString().Replace("$", a.Substring(0, a.LastIndexOf("、")));
                    }
                    eEntry.Entry = entry;
                    return eEntry;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}

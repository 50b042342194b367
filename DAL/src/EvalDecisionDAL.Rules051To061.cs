/*
 * Rules that read ledger rows by account name through accessDAL and return either an EvalFromEntry
 * built from the passed EvalEntry or null. getRatioEval560 adds up the month columns of several
 * entries up to the given month (3, 6, 9 or 12) and forms a quarter-weighted difference. It
 * returns a text when mathOperate on the two totals gives 0.6 or less. Eval051 to Eval054 test the
 * Kmjc 1 row of an account and, if it fails, its Kmjc 2 rows, looking for no change between two
 * cells of the QCQMforFX matrix and zero accumulated amounts. Eval057 to Eval061 take the Kmjc 1
 * row and, when its accumulated amounts pass a limit, put text from EvalFunctionDal.getJOSAndDOS
 * in place of the $ in entry.Bit1.
 */
using System;
using System.Collections.Generic;
using Model;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.SS.Converter;
using System.Data.SQLite;


namespace DAL
{
    /// <summary>
    /// 判断决策  未用结果保留
    /// </summary>
    public partial class EvalDecisionDAL
    {
        /// <summary>
        /// 应收账款所有者权益百分比所有月情况1
        /// </summary>
        /// <param name="month">月</param>
        /// <param name="targetE">应收账款名字</param>
        /// <param name="dividendE">对应三个月一季度被除数</param>
        /// <param name="dividendE1">被除数扩展</param>
        /// <param name="dividendE2">被除数扩展</param>
        /// <param name="dividendE3">被除数扩展</param>
        /// <param name="dividendE4">被除数扩展</param>
        /// <param name="dividendE5">被除数扩展</param>
        /// <param name="dividendE6">被除数扩展</param>
        /// <param name="dividendE7">被除数扩展</param>
        /// <param name="dividendE8">被除数扩展</param>
        /// <param name="dividendE9">被除数扩展</param>
        /// <param name="dividendE10">被除数扩展</param>
        /// <param name="dividendE11">被除数扩展</param>
        /// <param name="dividendE12">被除数扩展</param>
        /// <returns>格式</returns>
        public string getRatioEval560(String month, EvalAccessEntry targetE, EvalAccessEntry dividendE, EvalAccessEntry dividendE1, EvalAccessEntry dividendE2, EvalAccessEntry dividendE3, EvalAccessEntry dividendE4, EvalAccessEntry dividendE5, EvalAccessEntry dividendE6, EvalAccessEntry dividendE7, EvalAccessEntry dividendE8, EvalAccessEntry dividendE9, EvalAccessEntry dividendE10, EvalAccessEntry dividendE11, EvalAccessEntry dividendE12)
        {
            // Stays null unless both totals are positive and the ratio test passes. A month other
            // than "3", "6", "9" or "12" falls to default, leaves both totals at 0 and so returns
            // null.
            string result = null;//返回结果
            double ratio = 0;//比例
            double denominator = 0, tem = 0;//除数，被除数
            // month is matched as an exact string, so "03" or " 3" fall to default. In each case N
            // is the case value: N D-columns of targetE form denominator, N D-columns of dividendE
            // through dividendE4 are added, and N J-columns of dividendE5 through dividendE12 are
            // subtracted.
            switch (month)
            {
                case "3"://第一个月是3月
                    // For "3", D1..D3 of 100, 200 and 300 give 600. If the five added entries
                    // total 4000 over D1..D3 and the eight subtracted entries total 1000 over
                    // J1..J3, tem is (4000 - 1000) * 0.25 = 750.
                    denominator = targetE.D1 + targetE.D2 + targetE.D3;//除数
                    // The 0.25 scales the whole difference, not just the subtracted group, because
                    // the outer parentheses close after the last J term.
                    tem = (dividendE4.D1 + dividendE.D1 + dividendE1.D1 + dividendE2.D1 + dividendE3.D1 +       //被除数
                        dividendE4.D2 + dividendE.D2 + dividendE1.D2 + dividendE2.D2 + dividendE3.D2 +
                        dividendE4.D3 + dividendE.D3 + dividendE1.D3 + dividendE2.D3 + dividendE3.D3 -
                        (dividendE5.J1 + dividendE6.J1 + dividendE7.J1 + dividendE8.J1 +
                        dividendE9.J1 + dividendE10.J1 + dividendE11.J1 +
                        dividendE5.J2 + dividendE6.J2 + dividendE7.J2 + dividendE8.J2 +
                        dividendE9.J2 + dividendE10.J2 + dividendE11.J2 +
                        dividendE5.J3 + dividendE6.J3 + dividendE7.J3 + dividendE8.J3 +
                        dividendE9.J3 + dividendE10.J3 + dividendE11.J3 +
                        dividendE12.J1 + dividendE12.J2 + dividendE12.J3)) * 0.25;
                    break;
                case "6"://第一个月是6月
                    // Six-month case, same pattern over columns 1 through 6. dividendE12 stays in
                    // the subtracted group here as in the other cases.
                    denominator = targetE.D1 + targetE.D2 + targetE.D3 + targetE.D4 + targetE.D5 + targetE.D6;
                    tem = (dividendE.D1 + dividendE1.D1 + dividendE2.D1 + dividendE3.D1 + dividendE4.D1 +
                        dividendE.D2 + dividendE1.D2 + dividendE2.D2 + dividendE3.D2 + dividendE4.D2 +
                        dividendE.D3 + dividendE1.D3 + dividendE2.D3 + dividendE3.D3 + dividendE4.D3 +
                        dividendE.D4 + dividendE1.D4 + dividendE2.D4 + dividendE3.D4 + dividendE4.D4 +
                        dividendE.D5 + dividendE1.D5 + dividendE2.D5 + dividendE3.D5 + dividendE4.D5 +
                        dividendE.D6 + dividendE1.D6 + dividendE2.D6 + dividendE3.D6 + dividendE4.D6 -
                        (dividendE5.J1 + dividendE6.J1 + dividendE7.J1 + dividendE8.J1 +
                        dividendE9.J1 + dividendE10.J1 + dividendE11.J1 +
                        dividendE5.J2 + dividendE6.J2 + dividendE7.J2 + dividendE8.J2 +
                        dividendE9.J2 + dividendE10.J2 + dividendE11.J2 +
                        dividendE5.J3 + dividendE6.J3 + dividendE7.J3 + dividendE8.J3 +
                        dividendE9.J3 + dividendE10.J3 + dividendE11.J3 +
                        dividendE5.J4 + dividendE6.J4 + dividendE7.J4 + dividendE8.J4 +
                        dividendE9.J4 + dividendE10.J4 + dividendE11.J4 +
                        dividendE5.J5 + dividendE6.J5 + dividendE7.J5 + dividendE8.J5 +
                        dividendE9.J5 + dividendE10.J5 + dividendE11.J5 +
                        dividendE5.J6 + dividendE6.J6 + dividendE7.J6 + dividendE8.J6 +
                        dividendE9.J6 + dividendE10.J6 + dividendE11.J6 +
                        dividendE12.J1 + dividendE12.J2 + dividendE12.J3 + dividendE12.J4 + dividendE12.J5 + dividendE12.J6)) * 0.25;
                    break;
                case "9"://第一个月是9月
                    // The D columns are listed out of order but each of D1 through D9 appears
                    // exactly once, so this is D1+…+D9.
                    denominator = targetE.D1 + targetE.D2 + targetE.D3 + targetE.D7 + targetE.D8 + targetE.D9 + targetE.D4 + targetE.D5 + targetE.D6;
                    tem = (dividendE.D1 + dividendE1.D1 + dividendE2.D1 + dividendE3.D1 + dividendE4.D1 + dividendE.D2 + dividendE1.D2 +
                        dividendE2.D2 + dividendE3.D2 + dividendE4.D2 +
                        dividendE.D3 + dividendE1.D3 + dividendE2.D3 + dividendE3.D3 + dividendE4.D3 +
                        dividendE.D4 + dividendE1.D4 + dividendE2.D4 + dividendE3.D4 + dividendE4.D4 +
                        dividendE.D5 + dividendE1.D5 + dividendE2.D5 + dividendE3.D5 + dividendE4.D5 +
                        dividendE.D6 + dividendE1.D6 + dividendE2.D6 + dividendE3.D6 + dividendE4.D6 +
                        dividendE.D7 + dividendE1.D7 + dividendE2.D7 + dividendE3.D7 + dividendE4.D7 +
                        dividendE.D8 + dividendE1.D8 + dividendE2.D8 + dividendE3.D8 + dividendE4.D8 +
                        dividendE.D9 + dividendE1.D9 + dividendE2.D9 + dividendE3.D9 + dividendE4.D9 -
                        (dividendE5.J1 + dividendE6.J1 + dividendE7.J1 + dividendE8.J1 +
                        dividendE9.J1 + dividendE10.J1 + dividendE11.J1 +
                        dividendE5.J2 + dividendE6.J2 + dividendE7.J2 + dividendE8.J2 +
                        dividendE9.J2 + dividendE10.J2 + dividendE11.J2 +
                        dividendE5.J3 + dividendE6.J3 + dividendE7.J3 + dividendE8.J3 +
                        dividendE9.J3 + dividendE10.J3 + dividendE11.J3 +
                        dividendE5.J4 + dividendE6.J4 + dividendE7.J4 + dividendE8.J4 +
                        dividendE9.J4 + dividendE10.J4 + dividendE11.J4 +
                        dividendE5.J5 + dividendE6.J5 + dividendE7.J5 + dividendE8.J5 +
                        dividendE9.J5 + dividendE10.J5 + dividendE11.J5 +
                        dividendE5.J6 + dividendE6.J6 + dividendE7.J6 + dividendE8.J6 +
                        dividendE9.J6 + dividendE10.J6 + dividendE11.J6 +
                        dividendE5.J7 + dividendE6.J7 + dividendE7.J7 + dividendE8.J7 +
                        dividendE9.J7 + dividendE10.J7 + dividendE11.J7 +
                        dividendE5.J8 + dividendE6.J8 + dividendE7.J8 + dividendE8.J8 +
                        dividendE9.J8 + dividendE10.J8 + dividendE11.J8 +
                        dividendE5.J9 + dividendE6.J9 + dividendE7.J9 + dividendE8.J9 +
                        dividendE9.J9 + dividendE10.J9 + dividendE11.J9 +
                        dividendE12.J1 + dividendE12.J2 + dividendE12.J3 + dividendE12.J4 + dividendE12.J5 +
                        dividendE12.J6 + dividendE12.J7 + dividendE12.J8 + dividendE12.J9)) * 0.25;
                    break;
                case "12"://第一个月是12月   12月考虑折旧和扣除
                    // The twelve-month case reads every column from 1 to 12 of each entry, so a
                    // year's worth of values is used. Columns left at 0 add nothing to either
                    // side.
                    denominator = targetE.D1 + targetE.D2 + targetE.D3 + targetE.D4 + targetE.D5 + targetE.D6 + targetE.D7 + targetE.D8 + targetE.D9 + targetE.D10 + targetE.D11 + targetE.D12;
                    tem = (dividendE.D1 + dividendE1.D1 + dividendE2.D1 + dividendE3.D1 + dividendE4.D1 + dividendE.D2 + dividendE1.D2 + dividendE2.D2 + dividendE3.D2 + dividendE4.D2 +
                          dividendE.D3 + dividendE1.D3 + dividendE2.D3 + dividendE3.D3 + dividendE4.D3 +
                          dividendE.D4 + dividendE1.D4 + dividendE2.D4 + dividendE3.D4 + dividendE4.D4 +
                          dividendE.D5 + dividendE1.D5 + dividendE2.D5 + dividendE3.D5 + dividendE4.D5 +
                          dividendE.D6 + dividendE1.D6 + dividendE2.D6 + dividendE3.D6 + dividendE4.D6 +
                          dividendE.D7 + dividendE1.D7 + dividendE2.D7 + dividendE3.D7 + dividendE4.D7 +
                          dividendE.D8 + dividendE1.D8 + dividendE2.D8 + dividendE3.D8 + dividendE4.D8 +
                          dividendE.D9 + dividendE1.D9 + dividendE2.D9 + dividendE3.D9 + dividendE4.D9 +
                          dividendE.D10 + dividendE1.D10 + dividendE2.D10 + dividendE3.D10 + dividendE4.D10 +
                          dividendE.D11 + dividendE1.D11 + dividendE2.D11 + dividendE3.D11 + dividendE4.D11 +
                          dividendE.D12 + dividendE1.D12 + dividendE2.D12 + dividendE3.D12 + dividendE4.D12 -
                        (dividendE5.J1 + dividendE6.J1 + dividendE7.J1 + dividendE8.J1 +
                        dividendE9.J1 + dividendE10.J1 + dividendE11.J1 +
                        dividendE5.J2 + dividendE6.J2 + dividendE7.J2 + dividendE8.J2 +
                        dividendE9.J2 + dividendE10.J2 + dividendE11.J2 +
                        dividendE5.J3 + dividendE6.J3 + dividendE7.J3 + dividendE8.J3 +
                        dividendE9.J3 + dividendE10.J3 + dividendE11.J3 +
                        dividendE5.J4 + dividendE6.J4 + dividendE7.J4 + dividendE8.J4 +
                        dividendE9.J4 + dividendE10.J4 + dividendE11.J4 +
                        dividendE5.J5 + dividendE6.J5 + dividendE7.J5 + dividendE8.J5 +
                        dividendE9.J5 + dividendE10.J5 + dividendE11.J5 +
                        dividendE5.J6 + dividendE6.J6 + dividendE7.J6 + dividendE8.J6 +
                        dividendE9.J6 + dividendE10.J6 + dividendE11.J6 +
                        dividendE5.J7 + dividendE6.J7 + dividendE7.J7 + dividendE8.J7 +
                        dividendE9.J7 + dividendE10.J7 + dividendE11.J7 +
                        dividendE5.J8 + dividendE6.J8 + dividendE7.J8 + dividendE8.J8 +
                        dividendE9.J8 + dividendE10.J8 + dividendE11.J8 +
                        dividendE5.J9 + dividendE6.J9 + dividendE7.J9 + dividendE8.J9 +
                        dividendE9.J9 + dividendE10.J9 + dividendE11.J9 +
                        dividendE5.J10 + dividendE6.J10 + dividendE7.J10 + dividendE8.J10 +
                        dividendE9.J10 + dividendE10.J10 + dividendE11.J10 +
                        dividendE5.J11 + dividendE6.J11 + dividendE7.J11 + dividendE8.J11 +
                        dividendE9.J11 + dividendE10.J11 + dividendE11.J11 +
                        dividendE5.J12 + dividendE6.J12 + dividendE7.J12 + dividendE8.J12 +
                        dividendE9.J12 + dividendE10.J12 + dividendE11.J12 +
                        dividendE12.J1 + dividendE12.J2 + dividendE12.J3 + dividendE12.J4 + dividendE12.J5 +
                        dividendE12.J6 + dividendE12.J7 + dividendE12.J8 + dividendE12.J9 + dividendE12.J10 +
                        dividendE12.J11 + dividendE12.J12)) * 0.25;
                    break;
                default:
                    break;
            }
            // Both totals must be strictly positive before mathOperate is called. With the example
            // above, 600 and 750 pass this gate, while a zero or negative tem returns null at
            // once.
            if (denominator > 0 && tem > 0)
            {
                // denominator is passed first and tem second, and the 0.6 test below reads the
                // value that comes back.
                ratio = mathOperate(denominator, tem);
                // The limit is inclusive: a ratio of exactly 0.6 still produces the text, for
                // example "3月情况1" for month "3".
                if (ratio <= 0.6 && tem > 0)
                {
                    result = month + "月情况1";
                }
            }
            // The result is either null or the month followed by 月情况1; the ratio value itself is
            // not returned.
            return result;
        }
        #region 051预收账款、 052应付账款、  053其他应付账款 
        /// <summary>
        /// 资产负债表051、52、53、54
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="diviItem"></param>
        /// <returns></returns>
        public EvalFromEntry Eval051(EvalEntry entry, string diviItem)
        {
            // The Kmjc 1 row is tested first. Rows with Kmjc 2 are only looked at when that row
            // fails the test.
            List<EvalAccessEntry> resultList = accessDAL.QueryAccessValues("预收账款");
            EvalAccessEntry tempEntry = new EvalAccessEntry();
            // The loop does not break, so when several rows have Kmjc 1 the last one is kept.
            for (int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i].Kmjc == 1)
                {
                    tempEntry = resultList[i];
                }
            }
            // When the kept entry has no Kmname, nothing is tested and the method goes straight to
            // the final return null.
            if (tempEntry.Kmname != null)
            {
                double[,] jsabs = new double[2, 12];
                // QCQMforFX is called with the 贷 direction, and its result takes the place of the
                // array just allocated. Only cells [0,0] and [1,11] are read from it.
                jsabs = QCQMforFX(tempEntry, "贷");
                // Passes only when cell [1,11] equals cell [0,0] and Ljjffse and Ljdffse are both
                // 0. These are exact double comparisons, so a leftover of 0.01 in any of them
                // fails the test.
                if ((jsabs[1, 11] - jsabs[0, 0]) == 0 && tempEntry.Ljjffse == 0 && tempEntry.Ljdffse == 0)
                {
                    EvalFromEntry result = new EvalFromEntry();
                    // On a match the output text is entry.Bit1 as it stands; no placeholder is
                    // filled in these balance-sheet rules.
                    result.Bita = entry.Bit1.ToString();
                    result.Entry = entry;
                    return result;
                }
                else
                {
                    // Reached only when the Kmjc 1 row fails. The first Kmjc 2 row that passes the
                    // same test is returned, and failing rows are skipped without ending the loop.
                    for (int i = 0; i < resultList.Count; i++)
                    {
                        if (resultList[i].Kmjc == 2)
                        {
                            tempEntry = resultList[i];
                            double[,] jsabs1 = new double[2, 12];
                            // Each Kmjc 2 row gets its own QCQMforFX call with the same 贷
                            // direction as the Kmjc 1 row.
                            jsabs1 = QCQMforFX(tempEntry, "贷");
                            if ((jsabs1[1, 11] - jsabs1[0, 0]) == 0 && tempEntry.Ljjffse == 0 && tempEntry.Ljdffse == 0)
                            {
                                EvalFromEntry result = new EvalFromEntry();
                                result.Bita = entry.Bit1.ToString();
                                result.Entry = entry;
                                return result;
                            }
                        }
                    }
                }
            }
            // Reached when no row passed, or when there was no named Kmjc 1 row; in that second
            // case the Kmjc 2 rows are never examined.
            return null;
        }

        /// <summary>
        /// 资产负债表052
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="diviItem"></param>
        /// <returns></returns>
        public EvalFromEntry Eval052(EvalEntry entry, string diviItem)
        {
            // Same steps as Eval051 applied to the 应付账款 rows: Kmjc 1 first, then Kmjc 2 rows, each
            // under the same exact-zero test.
            List<EvalAccessEntry> resultList = accessDAL.QueryAccessValues("应付账款");
            EvalAccessEntry tempEntry = new EvalAccessEntry();
            for (int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i].Kmjc == 1)
                {
                    tempEntry = resultList[i];
                }
            }
            if (tempEntry.Kmname != null)
            {
                double[,] jsabs = new double[2, 12];
                jsabs = QCQMforFX(tempEntry, "贷");
                if ((jsabs[1, 11] - jsabs[0, 0]) == 0 && tempEntry.Ljjffse == 0 && tempEntry.Ljdffse == 0)
                {
                    EvalFromEntry result = new EvalFromEntry();
                    result.Bita = entry.Bit1.ToString();
                    result.Entry = entry;
                    return result;
                }
                else
                {
                    for (int i = 0; i < resultList.Count; i++)
                    {
                        if (resultList[i].Kmjc == 2)
                        {
                            tempEntry = resultList[i];
                            double[,] jsabs1 = new double[2, 12];
                            jsabs1 = QCQMforFX(tempEntry, "贷");
                            if ((jsabs1[1, 11] - jsabs1[0, 0]) == 0 && tempEntry.Ljjffse == 0 && tempEntry.Ljdffse == 0)
                            {
                                EvalFromEntry result = new EvalFromEntry();
                                result.Bita = entry.Bit1.ToString();
                                result.Entry = entry;
                                return result;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 资产负债表053
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="diviItem"></param>
        /// <returns></returns>
        public EvalFromEntry Eval053(EvalEntry entry, string diviItem)
        {
            // Same steps as Eval051 for rows queried under 其他应付款.
            List<EvalAccessEntry> resultList = accessDAL.QueryAccessValues("其他应付款");
            EvalAccessEntry tempEntry = new EvalAccessEntry();
            for (int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i].Kmjc == 1)
                {
                    tempEntry = resultList[i];
                }
            }
            if (tempEntry.Kmname != null)
            {
                double[,] jsabs = new double[2, 12];
                jsabs = QCQMforFX(tempEntry, "贷");
                if ((jsabs[1, 11] - jsabs[0, 0]) == 0 && tempEntry.Ljjffse == 0 && tempEntry.Ljdffse == 0)
                {
                    EvalFromEntry result = new EvalFromEntry();
                    result.Bita = entry.Bit1.ToString();
                    result.Entry = entry;
                    return result;
                }
                else
                {
                    for (int i = 0; i < resultList.Count; i++)
                    {
                        if (resultList[i].Kmjc == 2)
                        {
                            tempEntry = resultList[i];
                            double[,] jsabs1 = new double[2, 12];
                            jsabs1 = QCQMforFX(tempEntry, "贷");
                            if ((jsabs1[1, 11] - jsabs1[0, 0]) == 0 && tempEntry.Ljjffse == 0 && tempEntry.Ljdffse == 0)
                            {
                                EvalFromEntry result = new EvalFromEntry();
                                result.Bita = entry.Bit1.ToString();
                                result.Entry = entry;
                                return result;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 资产负债表054
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="diviItem"></param>
        /// <returns></returns>
        public EvalFromEntry Eval054(EvalEntry entry, string diviItem)
        {
            // Same test and fallback to Kmjc 2 rows as Eval051, for the 长期应付款 rows.
            List<EvalAccessEntry> resultList = accessDAL.QueryAccessValues("长期应付款");
            EvalAccessEntry tempEntry = new EvalAccessEntry();
            for (int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i].Kmjc == 1)
                {
                    tempEntry = resultList[i];
                }
            }
            // A missing Kmname returns null up front here instead of at a final return. Each
            // outcome matches Eval051.
            if (tempEntry.Kmname == null)
            {
                return null;
            }
            else
            {
                double[,] jsabs = new double[2, 12];
                jsabs = QCQMforFX(tempEntry, "贷");
                if ((jsabs[1, 11] - jsabs[0, 0]) == 0 && tempEntry.Ljjffse == 0 && tempEntry.Ljdffse == 0)
                {
                    EvalFromEntry result = new EvalFromEntry();
                    result.Bita = entry.Bit1.ToString();
                    result.Entry = entry;
                    return result;
                }
                else
                {
                    for (int i = 0; i < resultList.Count; i++)
                    {
                        if (resultList[i].Kmjc == 2)
                        {
                            tempEntry = resultList[i];
                            double[,] jsabs1 = new double[2, 12];
                            jsabs1 = QCQMforFX(tempEntry, "贷");
                            if ((jsabs1[1, 11] - jsabs1[0, 0]) == 0 && tempEntry.Ljjffse == 0 && tempEntry.Ljdffse == 0)
                            {
                                EvalFromEntry result = new EvalFromEntry();
                                result.Bita = entry.Bit1.ToString();
                                result.Entry = entry;
                                return result;
                            }
                        }
                    }
                    return null;
                }

            }
        }
        #endregion
        #region  行业预警6项和  资产负债表科目+利润表科目
        /// <summary>
        /// 行业预警之行业预警六项和
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="diviItem"></param>
        /// <returns></returns>
        //投资收益
        public EvalFromEntry Eval057(EvalEntry entry, string diviItem)
        {
            // Only the last Kmjc 1 row is used; this group of rules does not look at Kmjc 2 rows.
            List<EvalAccessEntry> resultList = accessDAL.QueryAccessValues("投资收益");
            EvalAccessEntry tempEntry = new EvalAccessEntry();
            // Filled by getJOSAndDOS only in the branch that triggers; the empty start value never
            // reaches the output.
            String result = "";
            for (int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i].Kmjc == 1)
                {
                    tempEntry = resultList[i];
                }
            }
            if (tempEntry.Kmname == null)
            {
                return null;
            }
            else
            {
                // Triggers on any positive accumulated debit or credit. When both are 0 or
                // negative, the method returns null even though the row exists.
                if (tempEntry.Ljjffse > 0 || tempEntry.Ljdffse > 0)
                {
                    EvalFromEntry entryF = new EvalFromEntry();
                    // getJOSAndDOS gets 0, the account name, 本年, both accumulated amounts and the
                    // row's Fx. Its text is cut before its last 、 and put in place of every $ in
                    // Bit1.
                    result = EvalFunctionDal.getJOSAndDOS(0, "投资收益", "本年", tempEntry.Ljjffse, tempEntry.Ljdffse, tempEntry.Fx);
                    // The returned text must contain 、. Otherwise LastIndexOf gives -1 and
                    // Substring(0, -1) throws ArgumentOutOfRangeException. For example, text A、B、
                    // inserts A、B.
                    entryF.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、"))); ;
                    entryF.Entry = entry;
                    return entryF;
                }
                // A row whose accumulated amounts are both 0 or negative ends here with null.
                return null;
            } 
        }

        /// <summary>
        /// 以前年度损益调整  行业预警六项
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="diviItem"></param>
        /// <returns></returns>
        //以前年度损益调整  行业预警六项
        public EvalFromEntry Eval058(EvalEntry entry, string diviItem)
        {
            // Same steps as Eval057 for the 以前年度损益调整 rows, including the 、 requirement on the
            // returned text.
            List<EvalAccessEntry> resultList = accessDAL.QueryAccessValues("以前年度损益调整");
            EvalAccessEntry tempEntry = new EvalAccessEntry();
            string result = "";
            for (int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i].Kmjc == 1)
                {
                    tempEntry = resultList[i];
                }
            }
            if (tempEntry.Kmname == null)
            {
                return null;
            }
            else
            {
                if (tempEntry.Ljjffse > 0 || tempEntry.Ljdffse > 0)
                {
                    EvalFromEntry entryF = new EvalFromEntry();
                    result = EvalFunctionDal.getJOSAndDOS(0, "以前年度损益调整", "本年", tempEntry.Ljjffse, tempEntry.Ljdffse, tempEntry.Fx);
                    entryF.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    entryF.Entry = entry;
                    return entryF;
                }
                return null;
            } 
        }

        /// <summary>
        /// 商誉  行业预警六项
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="diviItem"></param>
        /// <returns></returns>
        public EvalFromEntry Eval059(EvalEntry entry, string diviItem)
        {
            // Same steps as Eval057 for the 商誉 rows: any positive accumulated debit or credit
            // produces the filled-in text.
            List<EvalAccessEntry> resultList = accessDAL.QueryAccessValues("商誉");
            EvalAccessEntry tempEntry = new EvalAccessEntry();
            string result = "";
            for (int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i].Kmjc == 1)
                {
                    tempEntry = resultList[i];
                }
            }
            if (tempEntry.Kmname == null)
            {
                return null;
            }
            else
            {
                if (tempEntry.Ljjffse > 0 || tempEntry.Ljdffse > 0)
                {
                    EvalFromEntry entryF = new EvalFromEntry();
                    result = EvalFunctionDal.getJOSAndDOS(0, "商誉", "本年", tempEntry.Ljjffse, tempEntry.Ljdffse, tempEntry.Fx);
                    entryF.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    entryF.Entry = entry;
                    return entryF;
                }
                return null;
            } 
        }

        /// <summary>
        /// 实收资本（或股本）   行业预警六项
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="diviItem"></param>
        /// <returns></returns>   
        public EvalFromEntry Eval060(EvalEntry entry, string diviItem)
        {
            //考虑两种取值
            List<EvalAccessEntry> resultList = accessDAL.QueryAccessValues("实收资本（或股本）");
            // Both names are queried. A Kmjc 1 row from this second list replaces any found in the
            // first, so 实收资本 wins when both exist.
            List<EvalAccessEntry> resultList1 = accessDAL.QueryAccessValues("实收资本");
            EvalAccessEntry tempEntry = new EvalAccessEntry();
            String result = "";
            if (resultList.Count > 0)
            {
                for (int i = 0; i < resultList.Count; i++)
                {
                    if (resultList[i].Kmjc == 1)
                    {
                        tempEntry = resultList[i];
                    }
                }
            }
            if (resultList1.Count > 0)
            {
                for (int i = 0; i < resultList1.Count; i++)
                {
                    if (resultList1[i].Kmjc == 1)
                    {
                        tempEntry = resultList1[i];
                    }
                } 
            } 
            if (tempEntry.Kmname == null)
            {
                return null;
            }
            else
            {
                // Only amounts strictly above 100000.00 count, and the debit is checked first.
                // With Ljjffse 50000 and Ljdffse 200000 the second branch runs and passes 0 as the
                // debit. When both are above the limit, only the debit is reported.
                if (tempEntry.Ljjffse > 100000.00)
                {
                    EvalFromEntry entryF = new EvalFromEntry();
                    // The label 实收资本（或股本） is passed even when the row came from the 实收资本 query.
                    result = EvalFunctionDal.getJOSAndDOS(0, "实收资本（或股本）", "本年", tempEntry.Ljjffse, 0, tempEntry.Fx);
                    // Same 、 requirement on the returned text as in Eval057.
                    entryF.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    entryF.Entry = entry;
                    return entryF;
                }
                else if(tempEntry.Ljdffse > 100000.00)
                {
                    EvalFromEntry entryF = new EvalFromEntry();
                    result = EvalFunctionDal.getJOSAndDOS(0, "实收资本（或股本）", "本年", 0, tempEntry.Ljdffse, tempEntry.Fx);
                    entryF.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    entryF.Entry = entry;
                    return entryF;
                }
                // Reached when neither accumulated amount is above 100000.00, including exactly
                // 100000.00.
                return null;
            } 
        }

        /// <summary>
        /// 资本公积  行业预警六项
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="diviItem"></param>
        /// <returns></returns>   
        public EvalFromEntry Eval061(EvalEntry entry, string diviItem)
        {
            // Same as the Kmjc 1 part of Eval060, but with the single query name 资本公积.
            List<EvalAccessEntry> resultList = accessDAL.QueryAccessValues("资本公积");
            EvalAccessEntry tempEntry = new EvalAccessEntry();
            string result = "";
            for (int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i].Kmjc == 1)
                {
                    tempEntry = resultList[i];
                }
            }
            if (tempEntry.Kmname == null)
            {
                return null;
            }
            else
            {
                // Same strict 100000.00 limits and debit-first order as Eval060; only the side
                // that triggers is passed to getJOSAndDOS, the other as 0.
                if (tempEntry.Ljjffse > 100000.00)
                {
                    EvalFromEntry entryF = new EvalFromEntry();
                    result = EvalFunctionDal.getJOSAndDOS(0, "资本公积", "本年", tempEntry.Ljjffse, 0, tempEntry.Fx);
                    entryF.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    entryF.Entry = entry;
                    return entryF;
                }
                else if(tempEntry.Ljdffse > 100000.00)
                {
                    EvalFromEntry entryF = new EvalFromEntry();
                    result = EvalFunctionDal.getJOSAndDOS(0, "资本公积", "本年", 0, tempEntry.Ljdffse, tempEntry.Fx);
                    entryF.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    entryF.Entry = entry;
                    return entryF;

                }
                return null;
            } 
        }
        #endregion 
    }
}

/*
 * Computes, for one chosen month, a four-decimal ratio figure from a DataTable of monthly cell
 * values and four EvalAccessEntry sets, stores it in the shared dt02 table, and returns a
 * month-tagged case label or null. In both methods the month string picks two consecutive rows of
 * dt (month m uses rows 2m-1 and 2m), and their column total is halved and passed with the month's
 * J values to mathOperate. That outcome is set against a baseline to give a growth rate, while the
 * D values give a difference rate. The two rates are combined through mathOperate, written to dt02
 * as text (or "-" when the chosen rows total zero or less), and then tested against fixed
 * thresholds. getRatioEval02_0 compares each month with the month before it and fills dt02 row 0;
 * getRatioEval02_1 compares with a baseline built from all 24 data rows and fills dt02 row 1, so
 * the two calls for one month write different cells.
 */
using System;
using System.Data;

namespace DAL
{
    public partial class EvalDecisionDAL
    {
        /// <summary>
        /// 规模增加且效益增加情况的情形1或2或3
        /// </summary>
        /// <param name="month"></param>
        /// <param name="targetE"></param>
        /// <param name="dividendE"></param>
        /// <param name="dividendE1"></param>
        /// <param name="dividendE2"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public string getRatioEval02_0(string month, EvalAccessEntry targetE, 
            EvalAccessEntry dividendE, EvalAccessEntry dividendE1, EvalAccessEntry dividendE2, DataTable dt)
        {
            string state = null;

            // All accumulators start at zero on each call. If no branch assigns growthRateB and
            // IndDiff, they stay zero, and every threshold test at the end needs a strictly
            // positive or negative growth rate, so the method then returns null.
            double eBi = 0, growthRateB = 0, IndDiff = 0, bq_data = 0, Ctotal = 0, Ctotal1 = 0, CaverageMonth = 0;
            // The month must be the exact string "2" to "12" to reach a calculating case; a value
            // such as "02" or " 3" falls to default.
            switch (month)
            {
                // Month "1" lands here, because rows 1 and 2 have no preceding pair in dt to
                // compare with; so does any other unmatched string. eBi is mathOperate applied to
                // two zeros, but growthRateB and IndDiff stay zero, so the method returns null.
                default:
                    eBi = mathOperate(growthRateB, IndDiff);
                    // Column 1 is the only cell this branch sets, even when the month is some
                    // other unmatched string such as "13".
                    dt02.Rows[0][1] = "-";
                    break;
                // Month 2 reads current rows 3 and 4 and compares them with rows 1 and 2. Each
                // later case shifts every index by two: month m reads rows 2m-1 and 2m against
                // rows 2m-3 and 2m-2.
                case "2":
                    // bq_data is the total of both rows over every column. For example, two
                    // columns holding 10 and 20 in row 3 and 5 and 5 in row 4 give 40, so bq_data
                    // / 2 below is 20.
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[3][i].ToString()) + Convert.ToDouble(dt.Rows[4][i].ToString());
                    }

                    // Only this case writes the whole of dt to the console: one row per line, each
                    // cell followed by spaces, then the bq_data total. The output has no effect on
                    // the result.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            Console.Out.Write(dt.Rows[i][j] + "       ");
                        }
                        Console.Out.WriteLine();
                    }
                    Console.Out.WriteLine("bq_datatable:" + bq_data);

                    // A total of zero or less skips the calculation and leaves growthRateB and
                    // IndDiff at zero, so the month gets "-" and the method returns null.
                    if (bq_data > 0)
                    {
                        // 计算上月归类总数
                        Ctotal = mathOperate(dividendE1.J2 + dividendE2.J2, bq_data / 2);
                        // Ctotal1 is the same two-row total taken over the preceding month's rows
                        // 1 and 2. It is halved below like bq_data, so both sides of the growth
                        // rate are built the same way.
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            Ctotal1 += Convert.ToDouble(dt.Rows[1][i].ToString()) + Convert.ToDouble(dt.Rows[2][i].ToString());
                        }
                        // The baseline pairs the preceding month's combined J1 value with half of
                        // Ctotal1, mirroring how Ctotal pairs J2 with half of bq_data.
                        CaverageMonth = mathOperate(dividendE1.J1 + dividendE2.J1, Ctotal1 / 2);
                        // 计算归类增长率1
                        growthRateB = mathOperate(Ctotal, CaverageMonth) - 1;
                        // 计算归类差异率1
                        IndDiff = mathOperate((targetE.D2 + dividendE.D2 - (targetE.D1 + dividendE.D1)), (targetE.D1 + dividendE.D1));
                        // eBi combines the growth rate with the difference rate and is kept
                        // unrounded for the threshold tests at the end.
                        eBi = mathOperate(growthRateB, IndDiff);
                        // The cell gets eBi rounded half away from zero to four decimals and
                        // padded to four places; for example, 0.123456 becomes "0.1235" and 2.5
                        // becomes "2.5000". The tests below use the unrounded eBi, so a value such
                        // as 1.29996 shows as "1.3000" yet does not reach 1.3.
                        dt02.Rows[0][2] = Convert.ToString(Math.Round(eBi, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        // The "-" marks a month whose current rows total zero or less; the column
                        // index equals the month number, as in the branch above.
                        dt02.Rows[0][2] = "-";
                    }
                    break;
                // Same steps as month 2, shifted by one month: rows 5 and 6 with J3 and D3 are
                // compared against rows 3 and 4 with J2 and D2, and the result goes to column 3.
                case "3":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[5][i].ToString()) + Convert.ToDouble(dt.Rows[6][i].ToString());
                    }

                    // bq_data is a local that is reset on every call, so totals from an earlier
                    // call for another month never carry into this check.
                    if (bq_data > 0)
                    {
                        //计算上月归类总数
                        Ctotal = mathOperate(dividendE1.J3 + dividendE2.J3, bq_data / 2);
                        //计算3个月的这月和上月的总数
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // The previous-month rows are read only after the current rows pass
                            // the check, so a month with a zero total never touches them.
                            Ctotal1 += Convert.ToDouble(dt.Rows[3][i].ToString()) + Convert.ToDouble(dt.Rows[4][i].ToString());
                        }
                        CaverageMonth = mathOperate(dividendE1.J2 + dividendE2.J2, Ctotal1 / 2);
                        //计算归类增长率2
                        growthRateB = mathOperate(Ctotal, CaverageMonth) - 1;
                        //计算归类差异率2
                        IndDiff = mathOperate((targetE.D3 + dividendE.D3 - (targetE.D2 + dividendE.D2)), (targetE.D2 + dividendE.D2));
                        // IndDiff received the change in the combined D value and the earlier
                        // combined D value. For example, D2 of 40 and 60 with D3 of 70 and 50 pass
                        // 20 and 100 to mathOperate.
                        eBi = mathOperate(growthRateB, IndDiff);
                        dt02.Rows[0][3] = Convert.ToString(Math.Round(eBi, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[0][3] = "-";
                    }
                    break;
                // Month 4: rows 7 and 8 with J4 and D4, a baseline from rows 5 and 6 with J3 and
                // D3, and the result in column 4.
                case "4":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[7][i].ToString()) + Convert.ToDouble(dt.Rows[8][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        //计算上月归类总数
                        Ctotal = mathOperate(dividendE1.J4 + dividendE2.J4, bq_data / 2);
                        //计算3个月的这月和上月的总数
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            Ctotal1 += Convert.ToDouble(dt.Rows[5][i].ToString()) + Convert.ToDouble(dt.Rows[6][i].ToString());
                        }
                        CaverageMonth = mathOperate(dividendE1.J3 + dividendE2.J3, Ctotal1 / 2);
                        //计算归类增长率3
                        growthRateB = mathOperate(Ctotal, CaverageMonth) - 1;
                        //计算归类差异率3
                        IndDiff = mathOperate((targetE.D4 + dividendE.D4 - (targetE.D3 + dividendE.D3)), (targetE.D3 + dividendE.D3));
                        eBi = mathOperate(growthRateB, IndDiff);
                        dt02.Rows[0][4] = Convert.ToString(Math.Round(eBi, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[0][4] = "-";
                    }
                    break;
                // Month 5 reads rows 9 and 10 against rows 7 and 8; the J5/J4 and D5/D4 pairs
                // follow the same one-step shift.
                case "5":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[9][i].ToString()) + Convert.ToDouble(dt.Rows[10][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        //计算上月归类总数
                        Ctotal = mathOperate(dividendE1.J5 + dividendE2.J5, bq_data / 2);
                        //计算3个月的这月和上月的总数
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            Ctotal1 += Convert.ToDouble(dt.Rows[7][i].ToString()) + Convert.ToDouble(dt.Rows[8][i].ToString());
                        }
                        CaverageMonth = mathOperate(dividendE1.J4 + dividendE2.J4, Ctotal1 / 2);
                        //计算归类增长率4
                        growthRateB = mathOperate(Ctotal, CaverageMonth) - 1;
                        //计算归类差异率4
                        IndDiff = mathOperate((targetE.D5 + dividendE.D5 - (targetE.D4 + dividendE.D4)), (targetE.D4 + dividendE.D4));
                        eBi = mathOperate(growthRateB, IndDiff);
                        dt02.Rows[0][5] = Convert.ToString(Math.Round(eBi, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[0][5] = "-";
                    }
                    break;
                // Month 6: rows 11 and 12 against rows 9 and 10, written to column 6.
                case "6":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[11][i].ToString()) + Convert.ToDouble(dt.Rows[12][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        //计算上月归类总数
                        Ctotal = mathOperate(dividendE1.J6 + dividendE2.J6, bq_data / 2);
                        //计算3个月的这月和上月的总数
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            Ctotal1 += Convert.ToDouble(dt.Rows[9][i].ToString()) + Convert.ToDouble(dt.Rows[10][i].ToString());
                        }
                        CaverageMonth = mathOperate(dividendE1.J5 + dividendE2.J5, Ctotal1 / 2);
                        //计算归类增长率5
                        growthRateB = mathOperate(Ctotal, CaverageMonth) - 1;
                        //计算归类差异率5
                        IndDiff = mathOperate((targetE.D6 + dividendE.D6 - (targetE.D5 + dividendE.D5)), (targetE.D5 + dividendE.D5));
                        eBi = mathOperate(growthRateB, IndDiff);
                        dt02.Rows[0][6] = Convert.ToString(Math.Round(eBi, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[0][6] = "-";
                    }
                    break;
                // Month 7: rows 13 and 14 against rows 11 and 12. The growth baseline always uses
                // the previous month's J values, here J6.
                case "7":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[13][i].ToString()) + Convert.ToDouble(dt.Rows[14][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        //计算上月归类总数
                        Ctotal = mathOperate(dividendE1.J7 + dividendE2.J7, bq_data / 2);
                        //计算3个月的这月和上月的总数
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            Ctotal1 += Convert.ToDouble(dt.Rows[11][i].ToString()) + Convert.ToDouble(dt.Rows[12][i].ToString());
                        }
                        CaverageMonth = mathOperate(dividendE1.J6 + dividendE2.J6, Ctotal1 / 2);
                        //计算归类增长率6
                        growthRateB = mathOperate(Ctotal, CaverageMonth) - 1;
                        //计算归类差异率6
                        IndDiff = mathOperate((targetE.D7 + dividendE.D7 - (targetE.D6 + dividendE.D6)), (targetE.D6 + dividendE.D6));
                        eBi = mathOperate(growthRateB, IndDiff);
                        dt02.Rows[0][7] = Convert.ToString(Math.Round(eBi, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[0][7] = "-";
                    }
                    break;
                // Month 8: rows 15 and 16 against rows 13 and 14, written to column 8.
                case "8":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[15][i].ToString()) + Convert.ToDouble(dt.Rows[16][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        //计算上月归类总数
                        Ctotal = mathOperate(dividendE1.J8 + dividendE2.J8, bq_data / 2);
                        //计算3个月的这月和上月的总数
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            Ctotal1 += Convert.ToDouble(dt.Rows[13][i].ToString()) + Convert.ToDouble(dt.Rows[14][i].ToString());
                        }
                        CaverageMonth = mathOperate(dividendE1.J7 + dividendE2.J7, Ctotal1 / 2);
                        //计算归类增长率7
                        growthRateB = mathOperate(Ctotal, CaverageMonth) - 1;
                        //计算归类差异率7
                        IndDiff = mathOperate((targetE.D8 + dividendE.D8 - (targetE.D7 + dividendE.D7)), (targetE.D7 + dividendE.D7));
                        eBi = mathOperate(growthRateB, IndDiff);
                        dt02.Rows[0][8] = Convert.ToString(Math.Round(eBi, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[0][8] = "-";
                    }
                    break;
                // Month 9: rows 17 and 18 against rows 15 and 16, written to column 9.
                case "9":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[17][i].ToString()) + Convert.ToDouble(dt.Rows[18][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        //计算上月归类总数
                        Ctotal = mathOperate(dividendE1.J9 + dividendE2.J9, bq_data / 2);
                        //计算3个月的这月和上月的总数
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            Ctotal1 += Convert.ToDouble(dt.Rows[15][i].ToString()) + Convert.ToDouble(dt.Rows[16][i].ToString());
                        }
                        CaverageMonth = mathOperate(dividendE1.J8 + dividendE2.J8, Ctotal1 / 2);
                        //计算归类增长率8
                        growthRateB = mathOperate(Ctotal, CaverageMonth) - 1;
                        //计算归类差异率8
                        IndDiff = mathOperate((targetE.D9 + dividendE.D9 - (targetE.D8 + dividendE.D8)), (targetE.D8 + dividendE.D8));
                        eBi = mathOperate(growthRateB, IndDiff);
                        dt02.Rows[0][9] = Convert.ToString(Math.Round(eBi, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[0][9] = "-";
                    }
                    break;
                // Month 10: rows 19 and 20 against rows 17 and 18, with J10/J9 and D10/D9.
                case "10":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[19][i].ToString()) + Convert.ToDouble(dt.Rows[20][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        //计算上月归类总数
                        Ctotal = mathOperate(dividendE1.J10 + dividendE2.J10, bq_data / 2);
                        //计算3个月的这月和上月的总数
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            Ctotal1 += Convert.ToDouble(dt.Rows[17][i].ToString()) + Convert.ToDouble(dt.Rows[18][i].ToString());
                        }
                        CaverageMonth = mathOperate(dividendE1.J9 + dividendE2.J9, Ctotal1 / 2);
                        //计算归类增长率9
                        growthRateB = mathOperate(Ctotal, CaverageMonth) - 1;
                        //计算归类差异率9
                        IndDiff = mathOperate((targetE.D10 + dividendE.D10 - (targetE.D9 + dividendE.D9)), (targetE.D9 + dividendE.D9));
                        eBi = mathOperate(growthRateB, IndDiff);
                        dt02.Rows[0][10] = Convert.ToString(Math.Round(eBi, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[0][10] = "-";
                    }
                    break;
                // Month 11: rows 21 and 22 against rows 19 and 20, written to column 11.
                case "11":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[21][i].ToString()) + Convert.ToDouble(dt.Rows[22][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        //计算上月归类总数
                        Ctotal = mathOperate(dividendE1.J11 + dividendE2.J11, bq_data / 2);
                        //计算3个月的这月和上月的总数
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            Ctotal1 += Convert.ToDouble(dt.Rows[19][i].ToString()) + Convert.ToDouble(dt.Rows[20][i].ToString());
                        }
                        CaverageMonth = mathOperate(dividendE1.J10 + dividendE2.J10, Ctotal1 / 2);
                        //计算归类增长率10
                        growthRateB = mathOperate(Ctotal, CaverageMonth) - 1;
                        //计算归类差异率10
                        IndDiff = mathOperate((targetE.D11 + dividendE.D11 - (targetE.D10 + dividendE.D10)), (targetE.D10 + dividendE.D10));
                        eBi = mathOperate(growthRateB, IndDiff);
                        dt02.Rows[0][11] = Convert.ToString(Math.Round(eBi, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[0][11] = "-";
                    }
                    break;
                // December reads up to row 24, so dt must hold at least 25 rows for this month;
                // its comparison rows are 21 and 22.
                case "12":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[23][i].ToString()) + Convert.ToDouble(dt.Rows[24][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        //计算上月归类总数
                        Ctotal = mathOperate(dividendE1.J12 + dividendE2.J12, bq_data / 2);
                        //计算3个月的这月和上月的总数
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            Ctotal1 += Convert.ToDouble(dt.Rows[21][i].ToString()) + Convert.ToDouble(dt.Rows[22][i].ToString());
                        }
                        CaverageMonth = mathOperate(dividendE1.J11 + dividendE2.J11, Ctotal1 / 2);
                        //计算归类增长率11
                        growthRateB = mathOperate(Ctotal, CaverageMonth) - 1;
                        //计算归类差异率11
                        IndDiff = mathOperate((targetE.D12 + dividendE.D12 - (targetE.D11 + dividendE.D11)), (targetE.D11 + dividendE.D11));
                        eBi = mathOperate(growthRateB, IndDiff);
                        // Column 12 is the last month column written in dt02 row 0.
                        dt02.Rows[0][12] = Convert.ToString(Math.Round(eBi, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[0][12] = "-";
                    }
                    break;
            }
            // The three tests exclude each other. Case 1 needs IndDiff above zero, while cases 2
            // and 3 need it below zero and differ in the sign of growthRateB, so at most one label
            // is set and the order of the checks does not change the result.
            if (eBi >= 1.3 && growthRateB > 0 && IndDiff > 0)
            {
                // Case 1 needs eBi of at least 1.3 with both rates positive; for month "4" the
                // result is "4月情况1".
                state = month + "月情况1";
            }
            // Case 2 needs eBi strictly between 0 and 0.7 with both rates negative. Values from
            // 0.7 up to just under 1.3 match no case, whatever the signs.
            if (eBi > 0 && eBi < 0.7 && growthRateB < 0 && IndDiff < 0)
            {
                state = month + "月情况2";
            }
            // Case 3 needs a negative eBi with a positive growth rate and a negative difference
            // rate; a negative eBi with growth negative and IndDiff positive matches nothing.
            if (eBi < 0 && growthRateB > 0 && IndDiff < 0)
            {
                state = month + "月情况3";
            }
            // null means no case matched, which includes every month that wrote "-" to dt02.
            return state;
        }

        //金额
        public string getRatioEval02_1(string month, EvalAccessEntry targetE, EvalAccessEntry dividendE, EvalAccessEntry dividendE1, EvalAccessEntry dividendE2, DataTable dt)
        {

            // Follows the same steps as getRatioEval02_0, but against one baseline drawn from all
            // 24 data rows and the Ljjffse and Ljdffse values, so month 1 is handled and dt02 row
            // 1 is written. dt needs at least 25 rows on every call, even for a month outside "1"
            // to "12", because the baseline loop runs before the month is looked at.
            string state = null;

            // eBe, growthRateE and IndDiff start at zero. When no case matches they stay zero and
            // the method returns null, since each threshold test needs a strictly positive or
            // negative growth rate.
            double eBe = 0, growthRateE = 0, IndDiff = 0, bq_data = 0, Ctotal = 0, Ctotal1 = 0, CaverageMonth = 0;
            // Ctotal1 sums rows 1 to 24 in every column and skips row 0. With one column holding 5
            // in each of those rows it is 120, and Ctotal1 / 24 below is 5.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                for (int j = 1; j <= 24; j++)
                {
                    Ctotal1 += Convert.ToDouble(dt.Rows[j][i].ToString());
                }
            }
            // The baseline is the same for all twelve months: the combined Ljjffse split over 12,
            // paired with the per-row mean of all 24 rows. Each month's growth is therefore
            // measured against this figure, not against the preceding month.
            CaverageMonth = mathOperate((dividendE1.Ljjffse + dividendE2.Ljjffse) / 12, Ctotal1 / 24);

            // There is no default here, so an unmatched month string writes nothing to dt02 and
            // returns null.
            switch (month)
            {
                // Month 1 works here because, besides the baseline, only its own rows 1 and 2 are
                // read; month m reads rows 2m-1 and 2m.
                case "1":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // The month's own rows are also inside the 24-row total already used for
                        // the baseline.
                        bq_data += Convert.ToDouble(dt.Rows[1][i].ToString()) + Convert.ToDouble(dt.Rows[2][i].ToString());
                    }
                    // A zero or negative total writes "-" and leaves the rates at zero, so no
                    // label is returned.
                    if (bq_data > 0)
                    {
                        // Ctotal pairs the month's combined J value with half the two-row total,
                        // exactly as in getRatioEval02_0; only the baseline differs.
                        Ctotal = mathOperate(dividendE1.J1 + dividendE2.J1, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        // IndDiff sets the month's combined D value against one twelfth of the
                        // combined Ljdffse. For example, Ljdffse of 600 and 600 gives 100, and D1
                        // of 70 and 50 then passes 20 and 100 to mathOperate.
                        IndDiff = mathOperate((targetE.D1 + dividendE.D1 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        // eBe is combined the same way as eBi and stays unrounded for the tests at
                        // the end.
                        eBe = mathOperate(growthRateE, IndDiff);
                        // Row 1 of dt02 takes this method's figures, with the month number as the
                        // column index; the rounding and the "0.0000" format match the first
                        // method.
                        dt02.Rows[1][1] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][1] = "-";
                    }
                    break;
                // Month 2: rows 3 and 4 with J2 and D2; CaverageMonth and the Ljdffse twelfth are
                // reused unchanged for every month.
                case "2":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[3][i].ToString()) + Convert.ToDouble(dt.Rows[4][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        Ctotal = mathOperate(dividendE1.J2 + dividendE2.J2, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        IndDiff = mathOperate((targetE.D2 + dividendE.D2 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        eBe = mathOperate(growthRateE, IndDiff);
                        dt02.Rows[1][2] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][2] = "-";
                    }
                    break;
                // Month 3: rows 5 and 6 with J3 and D3, written to column 3.
                case "3":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[5][i].ToString()) + Convert.ToDouble(dt.Rows[6][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        Ctotal = mathOperate(dividendE1.J3 + dividendE2.J3, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        IndDiff = mathOperate((targetE.D3 + dividendE.D3 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        eBe = mathOperate(growthRateE, IndDiff);
                        dt02.Rows[1][3] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][3] = "-";
                    }
                    break;
                // Month 4: rows 7 and 8 with J4 and D4, written to column 4.
                case "4":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[7][i].ToString()) + Convert.ToDouble(dt.Rows[8][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        Ctotal = mathOperate(dividendE1.J4 + dividendE2.J4, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        IndDiff = mathOperate((targetE.D4 + dividendE.D4 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        eBe = mathOperate(growthRateE, IndDiff);
                        dt02.Rows[1][4] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][4] = "-";
                    }
                    break;
                // Month 5: rows 9 and 10 with J5 and D5, written to column 5.
                case "5":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[9][i].ToString()) + Convert.ToDouble(dt.Rows[10][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        Ctotal = mathOperate(dividendE1.J5 + dividendE2.J5, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        IndDiff = mathOperate((targetE.D5 + dividendE.D5 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        eBe = mathOperate(growthRateE, IndDiff);
                        dt02.Rows[1][5] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][5] = "-";
                    }
                    break;
                // Month 6: rows 11 and 12 with J6 and D6, written to column 6.
                case "6":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[11][i].ToString()) + Convert.ToDouble(dt.Rows[12][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        Ctotal = mathOperate(dividendE1.J6 + dividendE2.J6, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        IndDiff = mathOperate((targetE.D6 + dividendE.D6 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        eBe = mathOperate(growthRateE, IndDiff);
                        dt02.Rows[1][6] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][6] = "-";
                    }
                    break;
                // Month 7: rows 13 and 14 with J7 and D7, written to column 7.
                case "7":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[13][i].ToString()) + Convert.ToDouble(dt.Rows[14][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        Ctotal = mathOperate(dividendE1.J7 + dividendE2.J7, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        IndDiff = mathOperate((targetE.D7 + dividendE.D7 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        eBe = mathOperate(growthRateE, IndDiff);
                        dt02.Rows[1][7] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][7] = "-";
                    }
                    break;
                // Month 8: rows 15 and 16 with J8 and D8, written to column 8.
                case "8":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[15][i].ToString()) + Convert.ToDouble(dt.Rows[16][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        Ctotal = mathOperate(dividendE1.J8 + dividendE2.J8, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        IndDiff = mathOperate((targetE.D8 + dividendE.D8 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        eBe = mathOperate(growthRateE, IndDiff);
                        dt02.Rows[1][8] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][8] = "-";
                    }
                    break;
                // Month 9: rows 17 and 18 with J9 and D9, written to column 9.
                case "9":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[17][i].ToString()) + Convert.ToDouble(dt.Rows[18][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        Ctotal = mathOperate(dividendE1.J9 + dividendE2.J9, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        IndDiff = mathOperate((targetE.D9 + dividendE.D9 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        eBe = mathOperate(growthRateE, IndDiff);
                        dt02.Rows[1][9] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][9] = "-";
                    }
                    break;
                // Month 10: rows 19 and 20 with J10 and D10, written to column 10.
                case "10":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[19][i].ToString()) + Convert.ToDouble(dt.Rows[20][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        Ctotal = mathOperate(dividendE1.J10 + dividendE2.J10, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        IndDiff = mathOperate((targetE.D10 + dividendE.D10 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        eBe = mathOperate(growthRateE, IndDiff);
                        dt02.Rows[1][10] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][10] = "-";
                    }
                    break;
                // Month 11: rows 21 and 22 with J11 and D11, written to column 11.
                case "11":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[21][i].ToString()) + Convert.ToDouble(dt.Rows[22][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        Ctotal = mathOperate(dividendE1.J11 + dividendE2.J11, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        IndDiff = mathOperate((targetE.D11 + dividendE.D11 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        eBe = mathOperate(growthRateE, IndDiff);
                        dt02.Rows[1][11] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][11] = "-";
                    }
                    break;
                // December reads rows 23 and 24, the last rows the baseline loop also covered, and
                // writes column 12.
                case "12":
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        bq_data += Convert.ToDouble(dt.Rows[23][i].ToString()) + Convert.ToDouble(dt.Rows[24][i].ToString());
                    }
                    if (bq_data > 0)
                    {
                        Ctotal = mathOperate(dividendE1.J12 + dividendE2.J12, bq_data / 2);
                        growthRateE = mathOperate(Ctotal, CaverageMonth) - 1;
                        IndDiff = mathOperate((targetE.D12 + dividendE.D12 - (targetE.Ljdffse + dividendE.Ljdffse) / 12), ((targetE.Ljdffse + dividendE.Ljdffse) / 12));
                        eBe = mathOperate(growthRateE, IndDiff);
                        dt02.Rows[1][12] = Convert.ToString(Math.Round(eBe, 4, MidpointRounding.AwayFromZero).ToString("0.0000"));
                    }
                    else
                    {
                        dt02.Rows[1][12] = "-";
                    }
                    break;
            }
            // The same thresholds and labels as in getRatioEval02_0 are applied to eBe and its
            // rates; the signs of IndDiff and growthRateE again keep the three tests exclusive.
            if (eBe >= 1.3 && growthRateE > 0 && IndDiff > 0)
            {
                state = month + "月情况1";
            }
            if (eBe > 0 && eBe < 0.7 && growthRateE < 0 && IndDiff < 0)
            {
                state = month + "月情况2";
            }
            if (eBe < 0 && growthRateE > 0 && IndDiff < 0)
            {
                state = month + "月情况3";
            }
            // Returns a label such as "7月情况2", or null when no test matched or the month wrote
            // "-".
            return state;
        }


    }
}

/*
 * Holds evaluation rules that read account balances through accessDAL, either as opening-balance
 * tables from getQcyeAndQmye or as entries from QueryAccessValues, and test them month by month
 * over the class's months sequence. Each Eval0xx method gathers its findings as text. When a rule
 * fires, it returns an EvalFromEntry whose Bita is the entry's Bit1 text with "$" replaced by
 * those findings; otherwise it returns null. The getRatioEval helpers do the arithmetic for one
 * month through mathOperate and compare the result with a fixed threshold. They return month +
 * "月情况1" or null, and the callers strip the "情况1" suffix before joining months with "、". Balance
 * tables are read by row index: the ratio helpers use row 2×month, while the single-account rules
 * read rows 1 and 24.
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
        

        #region 评价决策

        /// <summary>
        /// 单个月份中：
        /// 规则4：本月情况：比率大于0.5；
        /// </summary>
        /// <param name="month"></param>
        /// <param name="targetE"></param>
        /// <param name="dividendE"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public string getRatioEval04_0(string month, EvalAccessEntry targetE, EvalAccessEntry dividendE, DataTable dt)
        {
            // Checks one month for rule 4. It builds a running total of the D fields of both
            // entries from month 1 up to the given month, and sums every column of dt in row
            // 2×month. If mathOperate on the difference (row sum minus running total) and the
            // running total exceeds 0.5, it returns month + "月情况1"; otherwise it returns null.
            // month must be the text "1" to "12". Any other value matches no case, leaves temp at
            // 0 and yields null.
            string result = null;
            double temp = 0.0;
            double temp1 = 0.0;
            double temp2 = 0.0;

            // Every month case overwrites temp2, so this Ljdffse-based starting value remains only
            // when no case matches, and then it is never passed to mathOperate.
            temp2 = targetE.Ljdffse + dividendE.Ljdffse;

            switch (month)
            {
                // Month n reads row 2×n of dt, so month "1" uses row 2 and month "12" uses row 24;
                // dt therefore needs at least 25 rows for the last month.
                case "1":
                    temp2 = targetE.D1 + dividendE.D1;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[2][i].ToString()); 
                    }
                    // Example for month "1": if D1 of the two entries totals 200 and row 2 of dt
                    // sums to 350, mathOperate receives 150 and 200.
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
                case "2":
                    // From month "2" onward, each case adds one more pair of D fields, so month
                    // "2" uses D1 and D2 of both entries and reads row 4.
                    temp2 = targetE.D1 + dividendE.D1 + targetE.D2 + dividendE.D2;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[4][i].ToString());
                    }
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
                case "3":
                    temp2 = targetE.D1 + dividendE.D1 + targetE.D2 + dividendE.D2 + targetE.D3 + dividendE.D3;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[6][i].ToString());
                    }
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
                case "4":
                    temp2 = targetE.D1 + dividendE.D1 + targetE.D2 + dividendE.D2 + targetE.D3 + dividendE.D3 + targetE.D4 + dividendE.D4;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[8][i].ToString());
                    }
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
                case "5":
                    temp2 = targetE.D1 + dividendE.D1 + targetE.D2 + dividendE.D2 + targetE.D3 + dividendE.D3 + targetE.D4 + dividendE.D4 + targetE.D5 + dividendE.D5;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[10][i].ToString());
                    }
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
                case "6":
                    temp2 = targetE.D1 + dividendE.D1 + targetE.D2 + dividendE.D2 + targetE.D3 + dividendE.D3 + targetE.D4 + dividendE.D4 + targetE.D5 + dividendE.D5 + targetE.D6 + dividendE.D6;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[12][i].ToString());
                    }
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
                case "7":
                    temp2 = targetE.D1 + dividendE.D1 + targetE.D2 + dividendE.D2 + targetE.D3 + dividendE.D3 + targetE.D4 + dividendE.D4 + targetE.D5 + dividendE.D5 + targetE.D6 + dividendE.D6 + targetE.D7 + dividendE.D7;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[14][i].ToString());
                    }
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
                case "8":
                    temp2 = targetE.D1 + dividendE.D1 + targetE.D2 + dividendE.D2 + targetE.D3 + dividendE.D3 + targetE.D4 + dividendE.D4 + targetE.D5 + dividendE.D5 + targetE.D6 + dividendE.D6 + targetE.D7 + dividendE.D7 + targetE.D8 + dividendE.D8;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[16][i].ToString());
                    }
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
                case "9":
                    temp2 = targetE.D1 + dividendE.D1 + targetE.D2 + dividendE.D2 + targetE.D3 + dividendE.D3 + targetE.D4 + dividendE.D4 + targetE.D5 + dividendE.D5 + targetE.D6 + dividendE.D6 + targetE.D7 + dividendE.D7 + targetE.D8 + dividendE.D8 + targetE.D9 + dividendE.D9;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[18][i].ToString());
                    }
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
                case "10":
                    temp2 = targetE.D1 + dividendE.D1 + targetE.D2 + dividendE.D2 + targetE.D3 + dividendE.D3 + targetE.D4 + dividendE.D4 + targetE.D5 + dividendE.D5 + targetE.D6 + dividendE.D6 + targetE.D7 + dividendE.D7 + targetE.D8 + dividendE.D8 + targetE.D9 + dividendE.D9 + targetE.D10 + dividendE.D10;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[20][i].ToString());
                    }
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
                case "11":
                    temp2 = targetE.D1 + dividendE.D1 + targetE.D2 + dividendE.D2 + targetE.D3 + dividendE.D3 + targetE.D4 + dividendE.D4 + targetE.D5 + dividendE.D5 + targetE.D6 + dividendE.D6 + targetE.D7 + dividendE.D7 + targetE.D8 + dividendE.D8 + targetE.D9 + dividendE.D9 + targetE.D10 + dividendE.D10 + targetE.D11 + dividendE.D11;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[22][i].ToString());
                    }
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
                // Month "12" adds all twelve D pairs and reads row 24, the highest row any case
                // touches.
                case "12":
                    temp2 = targetE.D1 + dividendE.D1 + targetE.D2 + dividendE.D2 + targetE.D3 + dividendE.D3 + targetE.D4 + dividendE.D4 + targetE.D5 + dividendE.D5 + targetE.D6 + dividendE.D6 + targetE.D7 + dividendE.D7 + targetE.D8 + dividendE.D8 + targetE.D9 + dividendE.D9 + targetE.D10 + dividendE.D10 + targetE.D11 + dividendE.D11 + targetE.D12 + dividendE.D12;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt.Rows[24][i].ToString()); 
                    }
                    temp = mathOperate(temp1 - temp2, temp2);
                    break;
            }

            // The test is strict, so a value of exactly 0.5 returns null.
            if (temp > 0.5)
            {
                result = month + "月情况1";
            }
            return result;
        }
        /// <summary>
        /// 决策：
        /// </summary>
        /// <returns></returns>
        public EvalFromEntry Eval009(EvalEntry entry,string diviItem)
        {
            // Rule for account code 1406 on the debit side ("借"). It loads the opening-balance
            // tables and continues only if at least one cell is non-zero. It then reads the
            // balances for months "1" and "12" and appends the text from getQcyeAndQmyeFor1And12
            // for each positive one. Finally it puts the joined text into Bit1's "$". It returns
            // null when the table is all zero or nothing was appended.
            string result = "";
            double num = 0.0;
            string[] targetItem = { "1406" };
            EvalFunctionDal functionDal = new EvalFunctionDal();
            DataTable qcyeTable = new DataTable();
            DataTable qmyeTable = new DataTable();
            // Because the two tables are out arguments, getQcyeAndQmye must assign them, and the
            // empty tables created just above are replaced.
            accessDAL.getQcyeAndQmye(out qcyeTable, out qmyeTable, targetItem, "借");
            bool flag = false;
            for (int i = 0; i < qcyeTable.Columns.Count; i++)
            {
                for (int j = 0; j < qcyeTable.Rows.Count; j++)
                {
                    if(System.Convert.ToDouble( qcyeTable.Rows[j][i] )!= 0.0)
                    {
                        flag = true;
                    }
                }
            }
            if(flag)
            {
                // months is a class member; in this loop only its "1" and "12" entries have a case
                // that loads num.
                foreach (string month in months)
                {
                    switch (month)
                    {
                        case "1":
                            // Month "1" reads row 1 and month "12" reads row 24, both in column 0.
                            // These are not the 2×month rows used by the ratio helpers.
                            num = System.Convert.ToDouble(qcyeTable.Rows[1][0].ToString());
                            break;
                        case "12":
                            num = System.Convert.ToDouble(qcyeTable.Rows[24][0].ToString());
                            break;
                    }
                    // Zero and negative balances add no text.
                    if (num > 0.0)
                    {
                        result += EvalFunctionDal.getQcyeAndQmyeFor1And12("发出商品", month, num, "借");
                    }
                }
                if (result != "")
                {
                    EvalFromEntry fromentry = new EvalFromEntry();
                    // This repeats the outer check, so Bita is always set when this branch is
                    // reached.
                    if (result != "")
                    {
                        // Substring keeps everything before the last "、", so "A、B、" becomes "A、B".
                        // This requires result to contain "、"; without it, LastIndexOf returns -1
                        // and Substring throws ArgumentOutOfRangeException.
                        fromentry.Bita = entry.Bit1.ToString().Replace("$",result.Substring(0,result.LastIndexOf("、")));
                    }
                    fromentry.Entry = entry;
                    return fromentry;
                }
                else
                    return null;
            }
            else
            return null;
        }
        /// <summary>
        /// 决策：
        /// </summary>
        /// <returns></returns>
        public EvalFromEntry Eval010(EvalEntry entry, string diviItem)
        {
            // Same flow as Eval009, applied to account code 1611 on the credit side ("贷"), with
            // "固定资产清理" as the label passed to getQcyeAndQmyeFor1And12.
            string result = "";
            double num = 0.0;
            string[] targetItem = { "1611" };
            EvalFunctionDal functionDal = new EvalFunctionDal();
            DataTable qcyeTable = new DataTable();
            DataTable qmyeTable = new DataTable();
            // The "贷" argument selects the credit side, both here and in the text call below.
            accessDAL.getQcyeAndQmye(out qcyeTable, out qmyeTable, targetItem, "贷");
            bool flag = false;
            for (int i = 0; i < qcyeTable.Columns.Count; i++)
            {
                for (int j = 0; j < qcyeTable.Rows.Count; j++)
                {
                    if (System.Convert.ToDouble(qcyeTable.Rows[j][i]) != 0.0)
                    {
                        flag = true;
                    }
                }
            }
            if (flag)
            {
                foreach (string month in months)
                {
                    switch (month)
                    {
                        case "1":
                            // As in Eval009, month "1" reads row 1 and month "12" reads row 24,
                            // both in column 0 of the opening-balance table.
                            num = System.Convert.ToDouble(qcyeTable.Rows[1][0].ToString());
                            break;
                        case "12":
                            num = System.Convert.ToDouble(qcyeTable.Rows[24][0].ToString());
                            break;
                    }
                    if (num > 0.0)
                    {
                        result += EvalFunctionDal.getQcyeAndQmyeFor1And12("固定资产清理", month, num, "贷");
                    }
                }
                if (result != "")
                {
                    EvalFromEntry fromentry = new EvalFromEntry();
                    if (result != "")
                    {
                        // The same trailing-"、" trim as in Eval009 applies here, with the same
                        // need for at least one "、" in result.
                        fromentry.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    }
                    fromentry.Entry = entry;
                    return fromentry;
                }
                else
                    return null;
            }
            else
                return null;
        }
        /// <summary>
        /// 决策：
        /// </summary>
        /// <returns></returns>
        public EvalFromEntry Eval011(EvalEntry entry, string diviItem)
        {
            // Same flow as Eval009, applied to account code 1901 on the credit side, with the
            // label "待处理财产损溢".
            string result = "";
            double num = 0.0;
            string[] targetItem = { "1901" };
            EvalFunctionDal functionDal = new EvalFunctionDal();
            DataTable qcyeTable = new DataTable();
            DataTable qmyeTable = new DataTable();
            // Only qcyeTable is read afterwards; qmyeTable is filled by the call but not consulted
            // in this rule.
            accessDAL.getQcyeAndQmye(out qcyeTable, out qmyeTable, targetItem, "贷");
            bool flag = false;
            for (int i = 0; i < qcyeTable.Columns.Count; i++)
            {
                for (int j = 0; j < qcyeTable.Rows.Count; j++)
                {
                    if (System.Convert.ToDouble(qcyeTable.Rows[j][i]) != 0.0)
                    {
                        flag = true;
                    }
                }
            }
            if (flag)
            {
                foreach (string month in months)
                {
                    switch (month)
                    {
                        case "1":
                            num = System.Convert.ToDouble(qcyeTable.Rows[1][0].ToString());
                            break;
                        case "12":
                            num = System.Convert.ToDouble(qcyeTable.Rows[24][0].ToString());
                            break;
                    }
                    if (num > 0.0)
                    {
                        result += EvalFunctionDal.getQcyeAndQmyeFor1And12("待处理财产损溢", month, num, "贷");
                    }
                }
                if (result != "")
                {
                    EvalFromEntry fromentry = new EvalFromEntry();
                    if (result != "")
                    {
                        // Bit1 is converted with ToString before the "$" replacement, so its text
                        // must contain "$" for the findings to appear in Bita.
                        fromentry.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    }
                    fromentry.Entry = entry;
                    return fromentry;
                }
                else
                    return null;
            }
            else
                return null;
        }
        /// <summary>
        /// 决策：
        /// </summary>
        /// <returns></returns>
        public EvalFromEntry Eval012(EvalEntry entry, string diviItem)
        {
            // Compares account 1221 with a wider set of balances for each month. The 1221 table
            // and the first code list must each have a non-zero opening-balance cell.
            // getRatioEval12_0 then tests every month, and the months that qualify are stripped of
            // "情况1", passed through distinctList and joined with "、" into Bit1's "$". It returns
            // null if a precondition fails or no month qualifies.
            List<string> list1 = new List<string>();
            List<string> list2 = new List<string>();
            string result = "";

            #region 数据准备
            // Single target account read on the debit side. Its column 0 is the numerator passed
            // to mathOperate in getRatioEval12_0.
            string[] targetItem = { "1221" };
            // Forty-two debit-side codes, including 1221 itself. Their row totals form the base
            // from which the credit list's totals are subtracted.
            string[] targetItem1 = { "1001", "1002", "1012", "1021", "1022", "1023", 
                                   "1024","1101","1111","1121","1122","1123","1131",
                                   "1132", "1139","1141","1142","1143","1144","1221",
                                   "1299","1302","1303","1320","1321","1401","1402","1403",
                                   "1404","1405","1406","1407","1408","1409","1411",
                                   "1412","1419","1421","1431","1432","1433","1434" };
            // Four credit-side codes whose row totals are subtracted from the debit list's row
            // totals for the same month.
            string[] targetItem2 = { "1231", "1304", "1422", "1471" };
            DataTable targetTableqcye = new DataTable();
            DataTable targetTableqmye = new DataTable();
            accessDAL.getQcyeAndQmye(out targetTableqcye, out targetTableqmye, targetItem, "借");
            DataTable targetTable1qcye = new DataTable();
            DataTable targetTable1qmye = new DataTable();
            accessDAL.getQcyeAndQmye(out targetTable1qcye, out targetTable1qmye, targetItem1, "借");
            DataTable targetTable2qcye = new DataTable();
            DataTable targetTable2qmye = new DataTable();
            accessDAL.getQcyeAndQmye(out targetTable2qcye, out targetTable2qmye, targetItem2, "贷");
            bool flag = false;
            // Like the single-account rules, each scan visits every cell, so every cell in all
            // three tables must convert to double.
            for (int i = 0; i < targetTableqcye.Columns.Count; i++)
            {
                for (int j = 0; j < targetTableqcye.Rows.Count; j++)
                {
                    if (System.Convert.ToDouble(targetTableqcye.Rows[j][i]) != 0.0)
                    {
                        flag = true;
                    }
                }
            }
            bool flag1 = false;
            for (int i = 0; i < targetTable1qcye.Columns.Count; i++)
            {
                for (int j = 0; j < targetTable1qcye.Rows.Count; j++)
                {
                    if (System.Convert.ToDouble(targetTable1qcye.Rows[j][i]) != 0.0)
                    {
                        flag1 = true;
                    }
                }
            }
            bool flag2 = false;
            for (int i = 0; i < targetTable2qcye.Columns.Count; i++)
            {
                for (int j = 0; j < targetTable2qcye.Rows.Count; j++)
                {
                    if (System.Convert.ToDouble(targetTable2qcye.Rows[j][i]) != 0.0)
                    {
                        flag2 = true;
                    }
                }
            }
            #endregion

            // The target and first-list tables must have at least one non-zero opening-balance
            // cell. If either of them is entirely zero, the rule returns null.
            if (flag && flag1)
            {
                #region 判断
                foreach (string month in months)
                {
                    // Each month gets all three opening-balance tables; the helper picks row
                    // 2×month in each of them.
                    string str = getRatioEval12_0(month, targetTableqcye, targetTable1qcye, targetTable2qcye);

                    if (str != null)
                    {
                        list1.Add(str);
                    }
                }
                #endregion

                #region 结果
                if (list1.Count > 0)
                {
                    for (int k = 0; k < list1.Count; k++)
                    {
                        // Only results that contain "情况1" are kept, and removing that suffix
                        // leaves just the month text, for example "3月".
                        if (list1[k].ToString().IndexOf("情况1") > -1)
                        {
                            list2.Add(list1[k].ToString().Replace("情况1", ""));
                        }
                    }
                    list2 = EvalFunctionDal.distinctList(list2);
                    for (int k = 0; k < list2.Count; k++)
                    {
                        // Each month gets a trailing "、", which the Substring below removes from
                        // the last one. For example, ["3月", "7月"] becomes "3月、7月、" and then
                        // "3月、7月".
                        result += list2[k] + "、";
                    }

                    EvalFromEntry fromentry = new EvalFromEntry();
                    if (result != "")
                    {
                        // The month list has already been joined, so the "$" in Bit1 is replaced
                        // with the full list in one call.
                        fromentry.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    }
                    fromentry.Entry = entry;
                    return fromentry;
                }
                else
                    return null;
                #endregion
            }
            else
                return null;
        }
        /// <summary>
        /// 单个月份中：
        /// </summary>
        /// <param name="month"></param>
        /// <param name="dt1"></param>
        /// <param name="dt2"></param>
        /// <param name="dt3"></param>
        /// <returns></returns>
        public string getRatioEval12_0(string month, DataTable dt1, DataTable dt2, DataTable dt3)
        {
            // Handles one month for Eval012, using row 2×month of each table. It takes column 0 of
            // dt1, the sum of all columns of dt2 and the sum of all columns of dt3. It passes the
            // dt1 value and the difference of the two sums to mathOperate. The month qualifies
            // only when that result exceeds 0.3 and the dt1 value exceeds 1,000,000. An unmatched
            // month leaves everything at 0 and returns null.
            string result = null;
            double temp = 0.0;
            double temp1 = 0.0;
            double temp2 = 0.0;
            double temp3 = 0.0;

            switch (month)
            {
                case "1":
                    // Only column 0 of dt1 is read, while dt2 and dt3 are summed across every
                    // column.
                    temp = System.Convert.ToDouble(dt1.Rows[2][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[2][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[2][i].ToString());
                    }
                    // Example for month "1": if dt1 row 2 column 0 is 2,000,000, dt2 row 2 sums to
                    // 9,000,000 and dt3 row 2 sums to 1,000,000, mathOperate receives 2,000,000
                    // and 8,000,000.
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
                case "2":
                    temp = System.Convert.ToDouble(dt1.Rows[4][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[4][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[4][i].ToString());
                    }
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
                case "3":
                    temp = System.Convert.ToDouble(dt1.Rows[6][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[6][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[6][i].ToString());
                    }
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
                case "4":
                    temp = System.Convert.ToDouble(dt1.Rows[8][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[8][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[8][i].ToString());
                    }
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
                case "5":
                    temp = System.Convert.ToDouble(dt1.Rows[10][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[10][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[10][i].ToString());
                    }
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
                case "6":
                    temp = System.Convert.ToDouble(dt1.Rows[12][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[12][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[12][i].ToString());
                    }
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
                case "7":
                    temp = System.Convert.ToDouble(dt1.Rows[14][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[14][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[14][i].ToString());
                    }
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
                case "8":
                    temp = System.Convert.ToDouble(dt1.Rows[16][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[16][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[16][i].ToString());
                    }
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
                case "9":
                    temp = System.Convert.ToDouble(dt1.Rows[18][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[18][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[18][i].ToString());
                    }
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
                case "10":
                    temp = System.Convert.ToDouble(dt1.Rows[20][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[20][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[20][i].ToString());
                    }
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
                case "11":
                    temp = System.Convert.ToDouble(dt1.Rows[22][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[22][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[22][i].ToString());
                    }
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
                case "12":
                    // Month "12" reads row 24, so all three tables need at least 25 rows.
                    temp = System.Convert.ToDouble(dt1.Rows[24][0].ToString());
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        temp1 += System.Convert.ToDouble(dt2.Rows[24][i].ToString());
                    }
                    for (int i = 0; i < dt3.Columns.Count; i++)
                    {
                        temp2 += System.Convert.ToDouble(dt3.Rows[24][i].ToString());
                    }
                    temp3 = mathOperate(temp, temp1 - temp2);
                    break;
            }
            // Both comparisons are strict. A dt1 amount of exactly 1,000,000 never qualifies,
            // whatever the ratio.
            if (temp3 > 0.3 && temp > 1000000)
            {
                result = month + "月情况1";
            }
            return result;
        }
        /// <summary>
        /// 决策：
        /// </summary>
        /// <returns></returns>
        public EvalFromEntry Eval013(EvalEntry entry, string diviItem)
        {
            // Looks up the entries for "公允价值变动损益", keeps the one with Kmjc equal to 1, and uses
            // its yearly debit and credit totals. When either total is positive, getJOSAndDOS
            // supplies the text, and it goes into Bit1's "$". It returns null when no such entry
            // exists or both totals are zero or negative.
            string result = "";
            double temp = 0.0;
            double temp1 = 0.0;

            #region 数据准备
            List<EvalAccessEntry> targetE = accessDAL.QueryAccessValues("公允价值变动损益");
            EvalAccessEntry targetEntry = new EvalAccessEntry();
            // If several entries have Kmjc equal to 1, the last one in the list is kept.
            for (int i = 0; i < targetE.Count; i++)
            {
                if (targetE[i].Kmjc == 1)
                {
                    targetEntry = targetE[i];
                }
            }
            #endregion

            // A null Kmname is taken to mean no level-1 entry was found, and the rule returns
            // null.
            if (targetEntry.Kmname != null)
            {
                #region 判断
                foreach (string month in months)
                {

                    // Only the "12" case loads the totals. Before that case runs, temp and temp1
                    // are still 0, so those iterations append nothing.
                    switch (month)
                    {
                        case "12":
                            temp = targetEntry.Ljjffse;
                            temp1 = targetEntry.Ljdffse;
                            break;
                    }
                    if (temp > 0.0 || temp1 > 0.0)
                    {
                        // getJOSAndDOS receives the label, the period text "本年", both yearly
                        // totals and the entry's Fx.
                        result += EvalFunctionDal.getJOSAndDOS(0, "公允价值变动损益", "本年", temp, temp1, targetEntry.Fx);
                    }
                }
                #endregion

                #region 结果
                if (result != "")
                {
                    EvalFromEntry fromentry = new EvalFromEntry();
                    if (result != "")
                    {
                        // The returned text must contain "、" for the Substring trim to succeed.
                        fromentry.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    }
                    fromentry.Entry = entry;
                    return fromentry;
                }
                else
                    return null;
                #endregion
            }
            else
                return null;
        }
        /// <summary>
        /// 决策：
        /// </summary>
        /// <returns></returns>
        public EvalFromEntry Eval014(EvalEntry entry, string diviItem)
        {
            // Same flow as Eval009, applied to account code 2401 on the credit side, with the
            // label "递延收益".
            string result = "";
            double num = 0.0;
            string[] targetItem = { "2401" };
            EvalFunctionDal functionDal = new EvalFunctionDal();
            DataTable qcyeTable = new DataTable();
            DataTable qmyeTable = new DataTable();
            accessDAL.getQcyeAndQmye(out qcyeTable, out qmyeTable, targetItem, "贷");
            bool flag = false;
            for (int i = 0; i < qcyeTable.Columns.Count; i++)
            {
                for (int j = 0; j < qcyeTable.Rows.Count; j++)
                {
                    if (System.Convert.ToDouble(qcyeTable.Rows[j][i]) != 0.0)
                    {
                        flag = true;
                    }
                }
            }
            if (flag)
            {
                foreach (string month in months)
                {
                    switch (month)
                    {
                        case "1":
                            num = System.Convert.ToDouble(qcyeTable.Rows[1][0].ToString());
                            break;
                        case "12":
                            // Row 24 is the month-"12" row for this single-account rule, just as
                            // row 1 serves month "1".
                            num = System.Convert.ToDouble(qcyeTable.Rows[24][0].ToString());
                            break;
                    }
                    if (num > 0.0)
                    {
                        result += EvalFunctionDal.getQcyeAndQmyeFor1And12("递延收益", month, num, "贷");
                    }
                }
                if (result != "")
                {
                    EvalFromEntry fromentry = new EvalFromEntry();
                    if (result != "")
                    {
                        // The "$" replacement and the trailing-"、" trim behave as in Eval009.
                        fromentry.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    }
                    fromentry.Entry = entry;
                    return fromentry;
                }
                else
                    return null;
            }
            else
                return null;
        }
        /// <summary>
        /// 决策：
        /// </summary>
        /// <returns></returns>
        public EvalFromEntry Eval015(EvalEntry entry, string diviItem)
        {
            // Same flow as Eval009, applied to account code 2711 on the credit side, with the
            // label "专项应付款".
            string result = "";
            double num = 0.0;
            string[] targetItem = { "2711" };
            EvalFunctionDal functionDal = new EvalFunctionDal();
            DataTable qcyeTable = new DataTable();
            DataTable qmyeTable = new DataTable();
            // The credit side is selected for both the balance query and the text call.
            accessDAL.getQcyeAndQmye(out qcyeTable, out qmyeTable, targetItem, "贷");
            bool flag = false;
            for (int i = 0; i < qcyeTable.Columns.Count; i++)
            {
                for (int j = 0; j < qcyeTable.Rows.Count; j++)
                {
                    if (System.Convert.ToDouble(qcyeTable.Rows[j][i]) != 0.0)
                    {
                        flag = true;
                    }
                }
            }
            if (flag)
            {
                foreach (string month in months)
                {
                    switch (month)
                    {
                        case "1":
                            num = System.Convert.ToDouble(qcyeTable.Rows[1][0].ToString());
                            break;
                        case "12":
                            num = System.Convert.ToDouble(qcyeTable.Rows[24][0].ToString());
                            break;
                    }
                    if (num > 0.0)
                    {
                        result += EvalFunctionDal.getQcyeAndQmyeFor1And12("专项应付款", month, num, "贷");
                    }
                }
                if (result != "")
                {
                    EvalFromEntry fromentry = new EvalFromEntry();
                    if (result != "")
                    {
                        // As in the other single-account rules, result must contain "、" before
                        // this trim.
                        fromentry.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    }
                    fromentry.Entry = entry;
                    return fromentry;
                }
                else
                    return null;
            }
            else
                return null;
        }
        /// <summary>
        /// 决策：
        /// </summary>
        /// <returns></returns>
        public EvalFromEntry Eval016(EvalEntry entry, string diviItem)
        {
            // Sums the level-1 entries for "主营业务成本" and "其他业务成本" and checks each month's combined
            // J value against the previous month with getRatioEval16_0. The qualifying months are
            // stripped of "情况1", passed through distinctList and joined with "、" into Bit1's "$".
            // It returns null when neither entry exists or no month qualifies.
            List<string> list1 = new List<string>();
            List<string> list2 = new List<string>();
            List<string> list = new List<string>();
            string result = "";
            #region 数据准备
            List<EvalAccessEntry> targetE = accessDAL.QueryAccessValues("主营业务成本");
            List<EvalAccessEntry> targetE1 = accessDAL.QueryAccessValues("其他业务成本");
            EvalAccessEntry targetEntry = new EvalAccessEntry();
            EvalAccessEntry targetEntry1 = new EvalAccessEntry();
            // For each account, the last entry with Kmjc equal to 1 is kept.
            for (int i = 0; i < targetE.Count; i++)
            {
                if (targetE[i].Kmjc == 1)
                {
                    targetEntry = targetE[i];
                }
            }
            for (int i = 0; i < targetE1.Count; i++)
            {
                if (targetE1[i].Kmjc == 1)
                {
                    targetEntry1 = targetE1[i];
                }
            }
            #endregion

            // Finding either entry is enough to continue. The missing one stays as the freshly
            // constructed EvalAccessEntry and still takes part in the sums in getRatioEval16_0.
            if (targetEntry.Kmname != null || targetEntry1.Kmname != null)
            {
                #region 判断
                foreach (string month in months)
                {
                    // Both entries go to the helper, which adds their J fields month by month.
                    string str1 = getRatioEval16_0(month, targetEntry, targetEntry1);

                    if (str1 != null)
                    {
                        list1.Add(str1);
                    }
                    string str2 = null;
                    if (str2 != null)
                    {
                        list2.Add(str2);
                    }
                }
                #endregion

                #region 结果
                if (list1.Count > 0 || list2.Count > 0)
                {
                    for (int k = 0; k < list1.Count; k++)
                    {
                        // Removing the "情況1" suffix is skipped here; "情况1" is removed so only the
                        // month text, such as "5月", goes into the joined list.
                        if (list1[k].ToString().IndexOf("情况1") > -1)
                        {
                            list.Add(list1[k].ToString().Replace("情况1", ""));
                        }
                    }
                    for (int k = 0; k < list2.Count; k++)
                    {
                        if (list2[k].ToString().IndexOf("情况1") > -1)
                        {
                            list.Add(list2[k].ToString().Replace("情况1", ""));
                        }
                    }
                    list = EvalFunctionDal.distinctList(list);
                    for (int k = 0; k < list.Count; k++)
                    {
                        // As in Eval012, each item gets a trailing "、" that the Substring below
                        // removes from the last item.
                        result += list[k] + "、";
                    }

                    EvalFromEntry fromentry = new EvalFromEntry();
                    if (result != "")
                    {
                        // The joined months replace "$" in Bit1 in a single call.
                        fromentry.Bita = entry.Bit1.ToString().Replace("$", result.Substring(0, result.LastIndexOf("、")));
                    }
                    fromentry.Entry = entry;
                    return fromentry;
                }
                else
                    return null;
                #endregion
            }
            else
                return null;
        }
        /// <summary>
        /// 单个月份中：
        /// 计算每个月比上一个月度的环比值；超过30%则特殊说明
        /// </summary>
        /// <param name="month"></param>
        /// <param name="targetE"></param>
        /// <param name="dividendE"></param>
        /// <returns></returns>
        public string getRatioEval16_0(string month, EvalAccessEntry targetE, EvalAccessEntry dividendE)
        {
            // Computes a month-over-month change for the combined J values of the two entries. For
            // month n it passes mathOperate (Jn minus Jn−1, both summed over the two entries) and
            // the combined Jn−1. The month qualifies when the result exceeds 0.3. Example for
            // month "2": if the combined J1 is 100 and the combined J2 is 150, mathOperate
            // receives 50 and 100.
            string result = null;
            double temp3 = 0.0;
            switch (month)
            {
                case "1":
                // Month "1" has no previous month, so it shares the default branch with unmatched
                // months and takes whatever mathOperate returns for (0, 0).
                default:
                    temp3 = mathOperate(0, 0);
                    break;
                case "2":
                    temp3 = mathOperate(targetE.J2 + dividendE.J2 - targetE.J1 - dividendE.J1, targetE.J1 + dividendE.J1);
                    break;
                case "3":
                    temp3 = mathOperate(targetE.J3 + dividendE.J3 - targetE.J2 - dividendE.J2, targetE.J2 + dividendE.J2);
                    break;
                case "4":
                    temp3 = mathOperate(targetE.J4 + dividendE.J4 - targetE.J3 - dividendE.J3, targetE.J3 + dividendE.J3);
                    break;
                case "5":
                    temp3 = mathOperate(targetE.J5 + dividendE.J5 - targetE.J4 - dividendE.J4, targetE.J4 + dividendE.J4);
                    break;
                case "6":
                    temp3 = mathOperate(targetE.J6 + dividendE.J6 - targetE.J5 - dividendE.J5, targetE.J5 + dividendE.J5);
                    break;
                case "7":
                    temp3 = mathOperate(targetE.J7 + dividendE.J7 - targetE.J6 - dividendE.J6, targetE.J6 + dividendE.J6);
                    break;
                case "8":
                    temp3 = mathOperate(targetE.J8 + dividendE.J8 - targetE.J7 - dividendE.J7, targetE.J7 + dividendE.J7);
                    break;
                case "9":
                    temp3 = mathOperate(targetE.J9 + dividendE.J9 - targetE.J8 - dividendE.J8, targetE.J8 + dividendE.J8);
                    break;
                case "10":
                    temp3 = mathOperate(targetE.J10 + dividendE.J10 - targetE.J9 - dividendE.J9, targetE.J9 + dividendE.J9);
                    break;
                case "11":
                    temp3 = mathOperate(targetE.J11 + dividendE.J11 - targetE.J10 - dividendE.J10, targetE.J10 + dividendE.J10);
                    break;
                case "12":
                    // Month "12" compares J12 with J11; no case reaches past the year boundary.
                    temp3 = mathOperate(targetE.J12 + dividendE.J12 - targetE.J11 - dividendE.J11, targetE.J11 + dividendE.J11);
                    break;
            }
            // The test is strict, so a result of exactly 0.3 returns null.
            if (temp3 > 0.3)
            {
                result = month + "月情况1";
            }
            return result;
        }
        /// <summary>
        /// 单个月份中：
        /// 规则17：本月数据，对比一年实际月份平均值，超过30%则特殊说明
        /// </summary>
        /// <param name="month"></param>
        /// <param name="targetE"></param>
        /// <param name="dividendE"></param>
        /// <returns></returns>
        public string getRatioEval16_1(string month, EvalAccessEntry targetE, EvalAccessEntry dividendE)
        {
            // Compares one month's combined J value with the yearly monthly average, which is the
            // combined Ljjffse of both entries divided by 12. It passes mathOperate the month's
            // value minus that average, and the average. The month qualifies when the result
            // exceeds 0.3. An unmatched month leaves temp3 at 0 and returns null.
            string result = null;
            double temp3 = 0.0;
            double temp4 = 0.0;

            // The divisor is always 12, whatever the months sequence holds. For example, a
            // combined Ljjffse of 1200 gives an average of 100; if the combined J3 is 140,
            // mathOperate receives 40 and 100 for month "3".
            temp4 = (targetE.Ljjffse + dividendE.Ljjffse) / 12;

            switch (month)
            {
                case "1":
                    // Unlike getRatioEval16_0, month "1" has its own case here, because the
                    // comparison is against the yearly average rather than the previous month.
                    temp3 = mathOperate(targetE.J1 + dividendE.J1 - temp4, temp4);
                    break;
                case "2":
                    temp3 = mathOperate(targetE.J2 + dividendE.J2 - temp4, temp4);
                    break;
                case "3":
                    temp3 = mathOperate(targetE.J3 + dividendE.J3 - temp4, temp4);
                    break;
                case "4":
                    temp3 = mathOperate(targetE.J4 + dividendE.J4 - temp4, temp4);
                    break;
                case "5":
                    temp3 = mathOperate(targetE.J5 + dividendE.J5 - temp4, temp4);
                    break;
                case "6":
                    temp3 = mathOperate(targetE.J6 + dividendE.J6 - temp4, temp4);
                    break;
                case "7":
                    temp3 = mathOperate(targetE.J7 + dividendE.J7 - temp4, temp4);
                    break;
                case "8":
                    temp3 = mathOperate(targetE.J8 + dividendE.J8 - temp4, temp4);
                    break;
                case "9":
                    temp3 = mathOperate(targetE.J9 + dividendE.J9 - temp4, temp4);
                    break;
                case "10":
                    temp3 = mathOperate(targetE.J10 + dividendE.J10 - temp4, temp4);
                    break;
                case "11":
                    temp3 = mathOperate(targetE.J11 + dividendE.J11 - temp4, temp4);
                    break;
                case "12":
                    temp3 = mathOperate(targetE.J12 + dividendE.J12 - temp4, temp4);
                    break;
            }
            // As in the other helpers, only results strictly above 0.3 produce month + "月情况1".
            if (temp3 > 0.3)
            {
                result = month + "月情况1";
            }
            return result;
        }
        #endregion

    }
}

/*
 * Turns account figures into monthly findings. evalDecision routes an evaluation entry by its
 * Eval_id to a check method. Each check loads account rows through EvalAccessDAL, keeps the row
 * whose Kmjc is 1 for each account it needs, and tests the twelve months one by one with a
 * per-month helper. Months that pass are joined with "、" into an EvalFromEntry whose Bita text
 * comes from the entry's Bit1; a check with no flagged month returns null. QCQM and QCQMforFX roll
 * an opening balance through the monthly J and D amounts, and the dividendItem field carries an
 * account name across evalDecision calls on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Model;
using System.Data;
using System.Data.SQLite;

namespace DAL
{
    public partial class EvalDecisionDAL
    {
        /// <summary>
        /// Passed as the second argument to most checks dispatched by evalDecision. Only cases 34,
        /// 36, 37, 38, 46 and 47 assign it, so every other case receives whatever the last
        /// assigning case left on this instance, or null if none has run yet.
        /// </summary>
        private string dividendItem;
        /// <summary>
        /// Source of all account rows. Each check calls QueryAccessValues with an account name and
        /// then filters the returned list itself.
        /// </summary>
        private EvalAccessDAL accessDAL;
        /// <summary>
        /// Month keys "1" to "12" in calendar order. The check loops walk them in this order, so
        /// flagged months appear in ascending order in the joined text. The per-month helpers
        /// switch on these exact strings, so changing their spelling breaks every helper.
        /// </summary>
        private string[] months = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" };
        private List<string[]> result = new List<string[]>();
        /// <summary>
        /// Six month-grid tables. The constructor gives each one a "name" column followed by
        /// columns "1" to "12".
        /// </summary>
        private DataTable dt02 = new DataTable("02");
        private DataTable dt03 = new DataTable("03");
        private DataTable dt46 = new DataTable("46");
        private DataTable dt47 = new DataTable("47");
        private DataTable dt48 = new DataTable("48");
        private DataTable dt49 = new DataTable("49");
        /// <summary>
        /// Each array has 13 columns, the same count as a table's name column plus twelve month
        /// columns. Only the row counts differ: two for 46, three for 47 and one for the rest.
        /// </summary>
        private string[,] data46 = new string[2, 13];
        private string[,] data47 = new string[3, 13];
        private string[,] data48 = new string[1, 13];
        private string[,] data49 = new string[1, 13];
        private string[,] data02 = new string[1, 13];
        private string[,] data03 = new string[1, 13];

        /// <summary>
        /// The connection goes straight to the EvalAccessDAL, which runs every query. The rest of
        /// the constructor only shapes the in-memory tables.
        /// </summary>
        public EvalDecisionDAL(OleDbConnection myConnection)
        {
            accessDAL = new EvalAccessDAL(myConnection);
            // Column order matters to code that reads rows by index. In this table and each one
            // below, index 0 is "name" and index m is month m.
            this.dt46.Columns.Add("name");
            this.dt46.Columns.Add("1");
            this.dt46.Columns.Add("2");
            this.dt46.Columns.Add("3");
            this.dt46.Columns.Add("4");
            this.dt46.Columns.Add("5");
            this.dt46.Columns.Add("6");
            this.dt46.Columns.Add("7");
            this.dt46.Columns.Add("8");
            this.dt46.Columns.Add("9");
            this.dt46.Columns.Add("10");
            this.dt46.Columns.Add("11");
            this.dt46.Columns.Add("12");

            this.dt47.Columns.Add("name");
            this.dt47.Columns.Add("1");
            this.dt47.Columns.Add("2");
            this.dt47.Columns.Add("3");
            this.dt47.Columns.Add("4");
            this.dt47.Columns.Add("5");
            this.dt47.Columns.Add("6");
            this.dt47.Columns.Add("7");
            this.dt47.Columns.Add("8");
            this.dt47.Columns.Add("9");
            this.dt47.Columns.Add("10");
            this.dt47.Columns.Add("11");
            this.dt47.Columns.Add("12");

            this.dt48.Columns.Add("name");
            this.dt48.Columns.Add("1");
            this.dt48.Columns.Add("2");
            this.dt48.Columns.Add("3");
            this.dt48.Columns.Add("4");
            this.dt48.Columns.Add("5");
            this.dt48.Columns.Add("6");
            this.dt48.Columns.Add("7");
            this.dt48.Columns.Add("8");
            this.dt48.Columns.Add("9");
            this.dt48.Columns.Add("10");
            this.dt48.Columns.Add("11");
            this.dt48.Columns.Add("12");

            this.dt49.Columns.Add("name");
            this.dt49.Columns.Add("1");
            this.dt49.Columns.Add("2");
            this.dt49.Columns.Add("3");
            this.dt49.Columns.Add("4");
            this.dt49.Columns.Add("5");
            this.dt49.Columns.Add("6");
            this.dt49.Columns.Add("7");
            this.dt49.Columns.Add("8");
            this.dt49.Columns.Add("9");
            this.dt49.Columns.Add("10");
            this.dt49.Columns.Add("11");
            this.dt49.Columns.Add("12");

            this.dt02.Columns.Add("name");
            this.dt02.Columns.Add("1");
            this.dt02.Columns.Add("2");
            this.dt02.Columns.Add("3");
            this.dt02.Columns.Add("4");
            this.dt02.Columns.Add("5");
            this.dt02.Columns.Add("6");
            this.dt02.Columns.Add("7");
            this.dt02.Columns.Add("8");
            this.dt02.Columns.Add("9");
            this.dt02.Columns.Add("10");
            this.dt02.Columns.Add("11");
            this.dt02.Columns.Add("12");

            this.dt03.Columns.Add("name");
            this.dt03.Columns.Add("1");
            this.dt03.Columns.Add("2");
            this.dt03.Columns.Add("3");
            this.dt03.Columns.Add("4");
            this.dt03.Columns.Add("5");
            this.dt03.Columns.Add("6");
            this.dt03.Columns.Add("7");
            this.dt03.Columns.Add("8");
            this.dt03.Columns.Add("9");
            this.dt03.Columns.Add("10");
            this.dt03.Columns.Add("11");
            this.dt03.Columns.Add("12");
            // Only dt02 and dt03 start with one blank row, so their Rows[0] can be written at
            // once. The other four tables start with no rows.
            this.dt02.Rows.Add();
            this.dt03.Rows.Add();
        }

        //这是一个辅助方法，demo专用，用于设置隶属被除数的期初、月初、净额
        public double[,] QCQM(EvalAccessEntry dividendEntry)
        {
            // Row 0 holds each month's opening balance and row 1 its closing balance, in columns 0
            // to 11 for months 1 to 12. A "借" account adds J and subtracts D. Any other Fx,
            // including null, takes the else branch, which adds D and subtracts J. Example with Fx
            // "借", Qcye 100, J1 30 and D1 10: result[1,0] is 120, which also becomes result[0,1].
            double[,] result = new double[2, 12];
            if (dividendEntry.Fx == "借")
            {
                result[0, 0] = dividendEntry.Qcye;
                result[1, 0] = dividendEntry.Qcye + dividendEntry.J1 - dividendEntry.D1;

                // Each month opens at the previous month's close, so the columns must be filled in
                // this order. Filling a later month first would read a still-zero cell.
                result[0, 1] = result[1, 0];
                result[1, 1] = result[0, 1] + dividendEntry.J2 - dividendEntry.D2;

                result[0, 2] = result[1, 1];
                result[1, 2] = result[0, 2] + dividendEntry.J3 - dividendEntry.D3;

                result[0, 3] = result[1, 2];
                result[1, 3] = result[0, 3] + dividendEntry.J4 - dividendEntry.D4;

                result[0, 4] = result[1, 3];
                result[1, 4] = result[0, 4] + dividendEntry.J5 - dividendEntry.D5;

                result[0, 5] = result[1, 4];
                result[1, 5] = result[0, 5] + dividendEntry.J6 - dividendEntry.D6;

                result[0, 6] = result[1, 5];
                result[1, 6] = result[0, 6] + dividendEntry.J7 - dividendEntry.D7;

                result[0, 7] = result[1, 6];
                result[1, 7] = result[0, 7] + dividendEntry.J8 - dividendEntry.D8;

                result[0, 8] = result[1, 7];
                result[1, 8] = result[0, 8] + dividendEntry.J9 - dividendEntry.D9;

                result[0, 9] = result[1, 8];
                result[1, 9] = result[0, 9] + dividendEntry.J10 - dividendEntry.D10;

                result[0, 10] = result[1, 9];
                result[1, 10] = result[0, 10] + dividendEntry.J11 - dividendEntry.D11;

                result[0, 11] = result[1, 10];
                result[1, 11] = result[0, 11] + dividendEntry.J12 - dividendEntry.D12;
            }
            else
            {
                // Same chain as the branch above with D and J swapped. Example with Qcye 100, D1
                // 30 and J1 10: the month 1 close is 120.
                result[0, 0] = dividendEntry.Qcye;
                result[1, 0] = dividendEntry.Qcye + dividendEntry.D1 - dividendEntry.J1;

                result[0, 1] = result[1, 0];
                result[1, 1] = result[0, 1] + dividendEntry.D2 - dividendEntry.J2;

                result[0, 2] = result[1, 1];
                result[1, 2] = result[0, 2] + dividendEntry.D3 - dividendEntry.J3;

                result[0, 3] = result[1, 2];
                result[1, 3] = result[0, 3] + dividendEntry.D4 - dividendEntry.J4;

                result[0, 4] = result[1, 3];
                result[1, 4] = result[0, 4] + dividendEntry.D5 - dividendEntry.J5;

                result[0, 5] = result[1, 4];
                result[1, 5] = result[0, 5] + dividendEntry.D6 - dividendEntry.J6;

                result[0, 6] = result[1, 5];
                result[1, 6] = result[0, 6] + dividendEntry.D7 - dividendEntry.J7;

                result[0, 7] = result[1, 6];
                result[1, 7] = result[0, 7] + dividendEntry.D8 - dividendEntry.J8;

                result[0, 8] = result[1, 7];
                result[1, 8] = result[0, 8] + dividendEntry.D9 - dividendEntry.J9;

                result[0, 9] = result[1, 8];
                result[1, 9] = result[0, 9] + dividendEntry.D10 - dividendEntry.J10;

                result[0, 10] = result[1, 9];
                result[1, 10] = result[0, 10] + dividendEntry.D11 - dividendEntry.J11;

                result[0, 11] = result[1, 10];
                result[1, 11] = result[0, 11] + dividendEntry.D12 - dividendEntry.J12;
            }
            return result;
        }

        //这是一个辅助方法，demo专用，用于设置隶属被除数的期初、月初、净额
        public double[,] QCQMforFX(EvalAccessEntry dividendEntry, string fx)
        {
            // Same chaining as QCQM, but the balance is read from the side named by fx. When the
            // account's Fx equals fx, the result matches QCQM cell by cell. Otherwise every cell
            // is the negation of what QCQM gives, so a positive value means a balance on the fx
            // side and a negative one a balance on the opposite side.
            double[,] result = new double[2, 12];
            // Plain string equality. An Fx that is neither "借" nor equal to fx still lands in the
            // outer else and is handled by its inner else branch.
            if (dividendEntry.Fx == fx)
            {
                if (dividendEntry.Fx == "借")
                {
                    result[0, 0] = dividendEntry.Qcye;
                    result[1, 0] = dividendEntry.Qcye + dividendEntry.J1 - dividendEntry.D1;

                    result[0, 1] = result[1, 0];
                    result[1, 1] = result[0, 1] + dividendEntry.J2 - dividendEntry.D2;

                    result[0, 2] = result[1, 1];
                    result[1, 2] = result[0, 2] + dividendEntry.J3 - dividendEntry.D3;

                    result[0, 3] = result[1, 2];
                    result[1, 3] = result[0, 3] + dividendEntry.J4 - dividendEntry.D4;

                    result[0, 4] = result[1, 3];
                    result[1, 4] = result[0, 4] + dividendEntry.J5 - dividendEntry.D5;

                    result[0, 5] = result[1, 4];
                    result[1, 5] = result[0, 5] + dividendEntry.J6 - dividendEntry.D6;

                    result[0, 6] = result[1, 5];
                    result[1, 6] = result[0, 6] + dividendEntry.J7 - dividendEntry.D7;

                    result[0, 7] = result[1, 6];
                    result[1, 7] = result[0, 7] + dividendEntry.J8 - dividendEntry.D8;

                    result[0, 8] = result[1, 7];
                    result[1, 8] = result[0, 8] + dividendEntry.J9 - dividendEntry.D9;

                    result[0, 9] = result[1, 8];
                    result[1, 9] = result[0, 9] + dividendEntry.J10 - dividendEntry.D10;

                    result[0, 10] = result[1, 9];
                    result[1, 10] = result[0, 10] + dividendEntry.J11 - dividendEntry.D11;

                    result[0, 11] = result[1, 10];
                    result[1, 11] = result[0, 11] + dividendEntry.J12 - dividendEntry.D12;
                }
                else
                {
                    result[0, 0] = dividendEntry.Qcye;
                    result[1, 0] = dividendEntry.Qcye + dividendEntry.D1 - dividendEntry.J1;

                    result[0, 1] = result[1, 0];
                    result[1, 1] = result[0, 1] + dividendEntry.D2 - dividendEntry.J2;

                    result[0, 2] = result[1, 1];
                    result[1, 2] = result[0, 2] + dividendEntry.D3 - dividendEntry.J3;

                    result[0, 3] = result[1, 2];
                    result[1, 3] = result[0, 3] + dividendEntry.D4 - dividendEntry.J4;

                    result[0, 4] = result[1, 3];
                    result[1, 4] = result[0, 4] + dividendEntry.D5 - dividendEntry.J5;

                    result[0, 5] = result[1, 4];
                    result[1, 5] = result[0, 5] + dividendEntry.D6 - dividendEntry.J6;

                    result[0, 6] = result[1, 5];
                    result[1, 6] = result[0, 6] + dividendEntry.D7 - dividendEntry.J7;

                    result[0, 7] = result[1, 6];
                    result[1, 7] = result[0, 7] + dividendEntry.D8 - dividendEntry.J8;

                    result[0, 8] = result[1, 7];
                    result[1, 8] = result[0, 8] + dividendEntry.D9 - dividendEntry.J9;

                    result[0, 9] = result[1, 8];
                    result[1, 9] = result[0, 9] + dividendEntry.D10 - dividendEntry.J10;

                    result[0, 10] = result[1, 9];
                    result[1, 10] = result[0, 10] + dividendEntry.D11 - dividendEntry.J11;

                    result[0, 11] = result[1, 10];
                    result[1, 11] = result[0, 11] + dividendEntry.D12 - dividendEntry.J12;
                }
            }
            else 
            {
                if (dividendEntry.Fx == "借")
                {//负数表示异常
                    // Example for a "借" account read with fx "贷": Qcye 100, J1 30 and D1 10 give
                    // result[0,0] = -100 and result[1,0] = -100 + 10 - 30 = -120, the negation of
                    // QCQM's 120.
                    result[0, 0] = dividendEntry.Qcye * (-1);
                    result[1, 0] = dividendEntry.Qcye * (-1) + dividendEntry.D1 - dividendEntry.J1;

                    result[0, 1] = result[1, 0];
                    result[1, 1] = result[0, 1] + dividendEntry.D2 - dividendEntry.J2;

                    result[0, 2] = result[1, 1];
                    result[1, 2] = result[0, 2] + dividendEntry.D3 - dividendEntry.J3;

                    result[0, 3] = result[1, 2];
                    result[1, 3] = result[0, 3] + dividendEntry.D4 - dividendEntry.J4;

                    result[0, 4] = result[1, 3];
                    result[1, 4] = result[0, 4] + dividendEntry.D5 - dividendEntry.J5;

                    result[0, 5] = result[1, 4];
                    result[1, 5] = result[0, 5] + dividendEntry.D6 - dividendEntry.J6;

                    result[0, 6] = result[1, 5];
                    result[1, 6] = result[0, 6] + dividendEntry.D7 - dividendEntry.J7;

                    result[0, 7] = result[1, 6];
                    result[1, 7] = result[0, 7] + dividendEntry.D8 - dividendEntry.J8;

                    result[0, 8] = result[1, 7];
                    result[1, 8] = result[0, 8] + dividendEntry.D9 - dividendEntry.J9;

                    result[0, 9] = result[1, 8];
                    result[1, 9] = result[0, 9] + dividendEntry.D10 - dividendEntry.J10;

                    result[0, 10] = result[1, 9];
                    result[1, 10] = result[0, 10] + dividendEntry.D11 - dividendEntry.J11;

                    result[0, 11] = result[1, 10];
                    result[1, 11] = result[0, 11] + dividendEntry.D12 - dividendEntry.J12;
                }
                else
                {
                    // A non-"借" account read from another side: the opening is negated and J now
                    // raises the figure, again mirroring QCQM cell by cell with the sign flipped.
                    result[0, 0] = dividendEntry.Qcye * (-1);
                    result[1, 0] = dividendEntry.Qcye * (-1) + dividendEntry.J1 - dividendEntry.D1;

                    result[0, 1] = result[1, 0];
                    result[1, 1] = result[0, 1] + dividendEntry.J2 - dividendEntry.D2;

                    result[0, 2] = result[1, 1];
                    result[1, 2] = result[0, 2] + dividendEntry.J3 - dividendEntry.D3;

                    result[0, 3] = result[1, 2];
                    result[1, 3] = result[0, 3] + dividendEntry.J4 - dividendEntry.D4;

                    result[0, 4] = result[1, 3];
                    result[1, 4] = result[0, 4] + dividendEntry.J5 - dividendEntry.D5;

                    result[0, 5] = result[1, 4];
                    result[1, 5] = result[0, 5] + dividendEntry.J6 - dividendEntry.D6;

                    result[0, 6] = result[1, 5];
                    result[1, 6] = result[0, 6] + dividendEntry.J7 - dividendEntry.D7;

                    result[0, 7] = result[1, 6];
                    result[1, 7] = result[0, 7] + dividendEntry.J8 - dividendEntry.D8;

                    result[0, 8] = result[1, 7];
                    result[1, 8] = result[0, 8] + dividendEntry.J9 - dividendEntry.D9;

                    result[0, 9] = result[1, 8];
                    result[1, 9] = result[0, 9] + dividendEntry.J10 - dividendEntry.D10;

                    result[0, 10] = result[1, 9];
                    result[1, 10] = result[0, 10] + dividendEntry.J11 - dividendEntry.D11;

                    result[0, 11] = result[1, 10];
                    result[1, 11] = result[0, 11] + dividendEntry.J12 - dividendEntry.D12;
                }
            }
            return result;
        }

        /// <summary>
        /// Division that returns 0 instead of an infinity when the divisor is exactly zero. Callers
        /// compare the result with thresholds such as &lt; -0.3 or &gt; 0.2, so a zero base can
        /// never be flagged. A NaN divisor is not zero and passes through, and a NaN result fails
        /// every comparison.
        /// </summary>
        public double mathOperate(double numA, double numB)
        {
            double math = 0;
            if (numB != 0)
            { math = numA / numB; }
            return math;
        }

        /// <summary>
        /// Decides by the divisor's text rather than its value. If ToString gives one of the listed
        /// infinity or NaN spellings, which vary by culture, the result is positive infinity, even
        /// for negative infinity. Otherwise it divides normally, so a zero divisor yields an
        /// infinity or NaN under IEEE rules rather than the 0 that mathOperate returns.
        /// </summary>
        public double mathNotChange(double numA, double numB)
        {
            double math = 0;
            if (numB.ToString() == "正无穷大" || numB.ToString() == "负无穷大" || numB.ToString() == "非数字" || numB.ToString() == "NaN" || numB.ToString() == "∞" || numB.ToString() == "-∞")
            { math = Double.PositiveInfinity; }
            else
            { math = numA / numB; }
            return math;
        }

        /// <summary>
        /// Routes an evaluation to its check by Eval_id. Every id from 1 to 61 has a case, and some
        /// ids share one method with a different account name or id argument. Any other id returns
        /// null, as does a check that flags no month.
        /// </summary>
        public EvalFromEntry evalDecision(EvalEntry evalEntry)
        {
            EvalFromEntry efEntry = new EvalFromEntry();
            switch (evalEntry.Eval_id)
            {
                case 1:
                    efEntry = Eval001(evalEntry);
                    break;
                case 5:
                    efEntry = Eval005(evalEntry);
                    break;
                case 6:
                    // Cases 6, 7 and 8 run the same check on three different receivable accounts
                    // named here.
                    efEntry = EvalCommon6_7_8(evalEntry, "应收账款");
                    break;
                case 7:
                    efEntry = EvalCommon6_7_8(evalEntry, "其他应收款");
                    break;
                case 8:
                    efEntry = EvalCommon6_7_8(evalEntry, "长期应收款");
                    break;
                case 20:
                    // Cases 20, 21 and 28 share one method, which is given the expense account
                    // name to inspect.
                    efEntry = Eval020_21_28(evalEntry, "租赁费");
                    break;
                case 21:
                    efEntry = Eval020_21_28(evalEntry, "保险费");
                    break;
                case 22:
                    efEntry = Eval022(evalEntry);
                    break;
                case 26:
                    efEntry = Eval026(evalEntry);
                    break;
                case 28:
                    efEntry = Eval020_21_28(evalEntry, "工资薪金");
                    break;
                case 35:
                    efEntry = Eval035(evalEntry);
                    break;
                case 39:
                    efEntry = Eval039_40(evalEntry, 39);
                    break;
                case 40:
                    efEntry = Eval039_40(evalEntry, 40);
                    break;
                case 55:
                    efEntry = Eval055(evalEntry);
                    break;
                // These cases pass the shared dividendItem field as it stands. Its value depends
                // on which assigning case last ran on this instance, so the order of evalDecision
                // calls matters.
                case 2:
                    efEntry = Eval002(evalEntry, dividendItem);
                    break;
                case 3:
                    efEntry = Eval003(evalEntry, dividendItem);
                    break;
                case 4:
                    efEntry = Eval004(evalEntry, dividendItem);
                    break;
                case 9:
                    efEntry = Eval009(evalEntry, dividendItem);
                    break;
                case 10:
                    efEntry = Eval010(evalEntry, dividendItem);
                    break;
                case 11:
                    efEntry = Eval011(evalEntry, dividendItem);
                    break;
                case 12:
                    efEntry = Eval012(evalEntry, dividendItem);
                    break;
                case 13:
                    efEntry = Eval013(evalEntry, dividendItem);
                    break;
                case 14:
                    efEntry = Eval014(evalEntry, dividendItem);
                    break;
                case 15:
                    efEntry = Eval015(evalEntry, dividendItem);
                    break;
                case 16:
                    efEntry = Eval016(evalEntry, dividendItem);
                    break;
                case 17:
                    efEntry = Eval017(evalEntry, dividendItem);
                    break;
                case 18:
                    efEntry = Eval018(evalEntry, dividendItem);
                    break;
                case 19:
                    efEntry = Eval019(evalEntry, dividendItem);
                    break;
                case 23:
                    efEntry = Eval023(evalEntry, dividendItem);
                    break;
                case 24:
                    efEntry = Eval024(evalEntry, dividendItem);
                    break;
                case 25:
                    efEntry = Eval025(evalEntry, dividendItem);
                    break;
                case 27:
                    efEntry = Eval027(evalEntry, dividendItem);
                    break;
                case 29:
                    efEntry = Eval029(evalEntry, dividendItem);
                    break;
                case 30:
                    efEntry = Eval030(evalEntry, dividendItem);
                    break;
                case 31:
                    efEntry = Eval031(evalEntry, dividendItem);
                    break;
                case 32:
                    efEntry = Eval032(evalEntry, dividendItem);
                    break;
                case 33:
                    efEntry = Eval033(evalEntry, dividendItem);
                    break;
                case 37:
                    // Cases 34, 36, 37, 38, 46 and 47 set dividendItem before their call, and the
                    // value stays on the instance for every later call.
                    dividendItem = "生产性生物资产累计折旧";
                    efEntry = Eval037(evalEntry, dividendItem);
                    break;
                case 34:
                    dividendItem = "投资性房地产累计折旧";
                    efEntry = Eval034(evalEntry, dividendItem);
                    break;
                case 36:
                    dividendItem = "累计摊销";
                    efEntry = Eval036(evalEntry, dividendItem);
                    break;
                case 38:
                    dividendItem = "累计折耗";
                    efEntry = Eval038(evalEntry, dividendItem);
                    break;
                case 41:
                    efEntry = Eval041(evalEntry, dividendItem);
                    break;
                case 42:
                    efEntry = Eval042(evalEntry, dividendItem);
                    break;
                case 43:
                    efEntry = Eval043(evalEntry, dividendItem);
                    break;
                case 44:
                    efEntry = Eval044(evalEntry, dividendItem);
                    break;
                case 45:
                    efEntry = Eval045(evalEntry, dividendItem);
                    break;
                case 46:
                    dividendItem = "其他业务收入";
                    efEntry = Eval046(evalEntry, dividendItem);
                    break;
                case 47:
                    dividendItem = "其他业务收入";
                    efEntry = Eval047(evalEntry, dividendItem);
                    break;
                case 48:
                    efEntry = Eval048(evalEntry, dividendItem);
                    break;
                case 49:
                    efEntry = Eval049(evalEntry, dividendItem);
                    break;
                case 50:
                    efEntry = Eval050(evalEntry, dividendItem);
                    break;
                case 51:
                    efEntry = Eval051(evalEntry, dividendItem);
                    break;
                case 52:
                    efEntry = Eval052(evalEntry, dividendItem);
                    break;
                case 53:
                    efEntry = Eval053(evalEntry, dividendItem);
                    break;
                case 54:
                    efEntry = Eval054(evalEntry, dividendItem);
                    break;
                case 56:
                    efEntry = Eval056(evalEntry, dividendItem);
                    break;
                case 57:
                    efEntry = Eval057(evalEntry, dividendItem);
                    break;
                case 58:
                    efEntry = Eval058(evalEntry, dividendItem);
                    break;
                case 59:
                    efEntry = Eval059(evalEntry, dividendItem);
                    break;
                case 60:
                    efEntry = Eval060(evalEntry, dividendItem);
                    break;
                case 61:
                    efEntry = Eval061(evalEntry, dividendItem);
                    break;
                default:
                    efEntry = null;
                    break;
            }
            return efEntry;
        }

        /// <summary>
        /// Combines the 主营业务收入 and 其他业务收入 rows and flags each month whose combined D amount fell
        /// sharply from the month before; the test itself is in getRatioEvalCommon01.
        /// </summary>
        public EvalFromEntry Eval001(EvalEntry entry)
        {
            List<EvalAccessEntry> access1List = accessDAL.QueryAccessValues("主营业务收入");
            List<EvalAccessEntry> access2List = accessDAL.QueryAccessValues("其他业务收入");
            EvalAccessEntry targetEntry1 = new EvalAccessEntry();
            EvalAccessEntry targetEntry2 = new EvalAccessEntry();
            string months = "";
            // The loop keeps the last row whose Kmjc is 1, so later matches overwrite earlier
            // ones. With no match, the freshly created placeholder entry stays.
            for (int i = 0; i < access1List.Count; i++)
            { 
                if(access1List[i].Kmjc==1)
                { targetEntry1 = access1List[i]; }
            }
            for (int i = 0; i < access2List.Count; i++)
            {
                if (access2List[i].Kmjc == 1)
                { targetEntry2 = access2List[i]; }
            }
            // Runs when at least one of the two accounts was found; a null Kmname is how an
            // unmatched placeholder is recognised. A placeholder still takes part in the monthly
            // sums with its own field values.
            if (targetEntry1.Kmname != null || targetEntry2.Kmname != null)
            {
                // this.months is needed because the local string named months hides the field
                // inside this method.
                foreach (String month in this.months)
                {
                    string month1;
                    month1 = getRatioEvalCommon01(month, targetEntry1, targetEntry2);
                    if (month1 != null)
                    { 
                        // Each hit is appended with a trailing "、", which is cut off below.
                        months += month1 + "、"; 
                    }
                }
                // months starts as "" and only grows, so this amounts to asking whether any month
                // was flagged; if none was, the method falls through to null.
                if (months != null && months.Trim().Length>0)
                {
                    EvalFromEntry efEntry = new EvalFromEntry();
                    // Cutting at the last "、" drops the trailing separator: hits for months 3 and
                    // 7 build "3月、7月、", which becomes "3月、7月". Bita is Bit1 with every "$"
                    // replaced by that same list.
                    efEntry.Months = months.Substring(0, months.LastIndexOf("、"));
                    efEntry.Entry = entry;
                    efEntry.Bita = entry.Bit1.Replace("$", months.Substring(0, months.LastIndexOf("、")));
                    return efEntry;
                }
            }
            return null;
        }

        //月涨幅计算
        public string getRatioEvalCommon01(string month, EvalAccessEntry targetE1, EvalAccessEntry targetE2)
        {
            // Computes (Dm - Dm-1) / Dm-1 on the two entries' combined D amounts, that is, the
            // change from the previous month relative to that month. Example: totals of 100 in
            // month 1 and 60 in month 2 give -0.4, so "2月" is returned. Month "1" has no case, so
            // math stays 0 and January is never flagged. A zero previous-month total also yields 0
            // through mathOperate.
            string door = null;
            Double math = 0;
            double ljmb= (targetE1.Ljdffse + targetE2.Ljdffse) / 12;
            switch (month)
            {
                case "2":
                    math = mathOperate(targetE1.D2 + targetE2.D2 - targetE1.D1 - targetE2.D1, targetE1.D1 + targetE2.D1);
                    break;
                case "3":
                    math = mathOperate(targetE1.D3 + targetE2.D3 - targetE1.D2 - targetE2.D2, targetE1.D2 + targetE2.D2);
                    break;
                case "4":
                    math = mathOperate(targetE1.D4 + targetE2.D4 - targetE1.D3 - targetE2.D3, targetE1.D3 + targetE2.D3);
                    break;
                case "5":
                    math = mathOperate(targetE1.D5 + targetE2.D5 - targetE1.D4 - targetE2.D4, targetE1.D4 + targetE2.D4);
                    break;
                case "6":
                    math = mathOperate(targetE1.D6 + targetE2.D6 - targetE1.D5 - targetE2.D5, targetE1.D5 + targetE2.D5);
                    break;
                case "7":
                    math = mathOperate(targetE1.D7 + targetE2.D7 - targetE1.D6 - targetE2.D6, targetE1.D6 + targetE2.D6);
                    break;
                case "8":
                    math = mathOperate(targetE1.D8 + targetE2.D8 - targetE1.D7 - targetE2.D7, targetE1.D7 + targetE2.D7);
                    break;
                case "9":
                    math = mathOperate(targetE1.D9 + targetE2.D9 - targetE1.D8 - targetE2.D8, targetE1.D8 + targetE2.D8);
                    break;
                case "10":
                    math = mathOperate(targetE1.D10 + targetE2.D10 - targetE1.D9 - targetE2.D9, targetE1.D9 + targetE2.D9);
                    break;
                case "11":
                    math = mathOperate(targetE1.D11 + targetE2.D11 - targetE1.D10 - targetE2.D10, targetE1.D10 + targetE2.D10);
                    break;
                case "12":
                    math = mathOperate(targetE1.D12 + targetE2.D12 - targetE1.D11 - targetE2.D11, targetE1.D11 + targetE2.D11);
                    break;
            }
            // Strictly below: a drop of exactly 30% gives -0.3 and is not flagged.
            if (math < -0.3)
            {
                door = month + "月";
            }
            return door;
        }

        //D1001996预收账款金额较上年同期上升，虚假业绩；
        public EvalFromEntry Eval005(EvalEntry entry)
        {
            // Needs at least one of the two revenue rows and the 预收账款 row, each picked as the last
            // row whose Kmjc is 1. Each month is tested by getRatioEval05, and Months and Bita are
            // built as in Eval001.
            List<EvalAccessEntry> access1List = accessDAL.QueryAccessValues("主营业务收入");
            List<EvalAccessEntry> access2List = accessDAL.QueryAccessValues("其他业务收入");
            List<EvalAccessEntry> access3List = accessDAL.QueryAccessValues("预收账款");
            EvalAccessEntry targetEntry1 = new EvalAccessEntry();
            EvalAccessEntry targetEntry2 = new EvalAccessEntry();
            EvalAccessEntry dividendEntry = new EvalAccessEntry();
            string months = "";
            for (int i = 0; i < access1List.Count; i++)
            { 
                if(access1List[i].Kmjc==1)
                { targetEntry1 =access1List[i]; }
            }
            for (int i = 0; i < access2List.Count; i++)
            {
                if (access2List[i].Kmjc == 1)
                { targetEntry2 = access2List[i]; }
            }
            for (int i = 0; i < access3List.Count; i++)
            {
                if (access3List[i].Kmjc == 1)
                { dividendEntry = access3List[i]; }
            }
            // Both conditions are required. A missing 预收账款 row ends the check with null even when
            // revenue rows exist.
            if ((targetEntry1.Kmname != null || targetEntry2.Kmname != null) && dividendEntry.Kmname != null)
            {
                double[,] div = QCQMforFX(dividendEntry, "贷");
                // this.months again, because the local string months hides the field.
                foreach (String month in this.months)
                {
                    if (month != null)
                    {
                        string month1 = getRatioEval05(month, targetEntry1, targetEntry2, dividendEntry);
                        if (month1 != null)
                        {
                            months += month1 + "、";
                        }
                    }
                }
                if (months != null && months.Trim().Length > 0)
                {
                    EvalFromEntry efEntry = new EvalFromEntry();
                    efEntry.Months = months.Substring(0, months.LastIndexOf("、"));
                    efEntry.Entry = entry;
                    efEntry.Bita = entry.Bit1.Replace("$", months.Substring(0, months.LastIndexOf("、")));
                    return efEntry;
                }
            }
            return null;
        }
        
        //这是一个辅助方法，demo专用，月收入预收账款变动阈值计算
        public string getRatioEval05(string month, EvalAccessEntry targetE1, EvalAccessEntry targetE2, EvalAccessEntry dividendE)
        {
            // Divides dividendE's closing balance for the month, read from the "贷" side through
            // QCQMforFX, by the two revenue entries' combined D amounts for that month. A ratio
            // above 0.2 returns "m月". Example for month 4: a closing balance of 30 against
            // combined amounts of 100 gives 0.3, so "4月" is returned. The balance chain is rebuilt
            // from the entry on every call.
            string door = null;
            Double math = 0;
            double[,] div = QCQMforFX(dividendE, "贷");
            switch (month)
            {
                // The default branch catches "1" and any other string outside "2" to "12", and
                // uses month 1's column.
                default:
                    // The balance and the combined revenue must both be strictly positive. One
                    // revenue account with credit that month is enough, even when the other is
                    // missing or has none.
                    if (div[1, 0] > 0 && targetE1.D1 + targetE2.D1 > 0)
                    {
                        math = mathOperate(div[1, 0], targetE1.D1 + targetE2.D1);
                    }
                    break;
                case "2":
                    if (div[1, 1] > 0 && targetE1.D2 + targetE2.D2 > 0)
                    {
                        math = mathOperate(div[1, 1], targetE1.D2 + targetE2.D2);
                    }
                    break;
                case "3":
                    if (div[1, 2] > 0 && targetE1.D3 + targetE2.D3 > 0)
                    {
                        math = mathOperate(div[1, 2], targetE1.D3 + targetE2.D3);
                    }
                    break;
                case "4":
                    if (div[1, 3] > 0 && targetE1.D4 + targetE2.D4 > 0)
                    {
                        math = mathOperate(div[1, 3], targetE1.D4 + targetE2.D4);
                    }
                    break;
                case "5":
                    if (div[1, 4] > 0 && targetE1.D5 + targetE2.D5 > 0)
                    {
                        math = mathOperate(div[1, 4], targetE1.D5 + targetE2.D5);
                    }
                    break;
                case "6":
                    if (div[1, 5] > 0 && targetE1.D6 + targetE2.D6 > 0)
                    {
                        math = mathOperate(div[1, 5], targetE1.D6 + targetE2.D6);
                    }
                    break;
                case "7":
                    if (div[1, 6] > 0 && targetE1.D7 + targetE2.D7 > 0)
                    {
                        math = mathOperate(div[1, 6], targetE1.D7 + targetE2.D7);
                    }
                    break;
                case "8":
                    if (div[1, 7] > 0 && targetE1.D8 + targetE2.D8 > 0)
                    {
                        math = mathOperate(div[1, 7], targetE1.D8 + targetE2.D8);
                    }
                    break;
                case "9":
                    if (div[1, 8] > 0 && targetE1.D9 + targetE2.D9 > 0)
                    {
                        math = mathOperate(div[1, 8], targetE1.D9 + targetE2.D9);
                    }
                    break;
                case "10":
                    if (div[1, 9] > 0 && targetE1.D10 + targetE2.D10 > 0)
                    {
                        math = mathOperate(div[1, 9], targetE1.D10 + targetE2.D10);
                    }
                    break;
                case "11":
                    if (div[1, 10] > 0 && targetE1.D11 + targetE2.D11 > 0)
                    {
                        math = mathOperate(div[1, 10], targetE1.D11 + targetE2.D11);
                    }
                    break;
                case "12":
                    if (div[1, 11] > 0 && targetE1.D12 + targetE2.D12 > 0)
                    {
                        math = mathOperate(div[1, 11], targetE1.D12 + targetE2.D12);
                    }
                    break;
            }
            // Strictly greater: a ratio of exactly 0.2 is not flagged. A month whose guard failed
            // keeps math at 0 and is never flagged.
            if (math > 0.2)
            {
                door = month + "月";
            }
            return door;
        }
        //D1006967全额计提坏账准备，未予核销收回；应收账款、其他应收款在相关备查账簿中的核算方式是否单独列账，并定期向主管税务机关提出坏账核销申请
        public EvalFromEntry EvalCommon6_7_8(EvalEntry entry, string kmname)
        {
            // Same month loop and joining as Eval001, but on the single account named by kmname,
            // with each month judged by getRatioEvalCommon_6_7_8. Unlike Eval001 and Eval005, Bita
            // is Bit1 unchanged and no "$" is replaced, so the month list appears only in Months.
            List<EvalAccessEntry> access1List = accessDAL.QueryAccessValues(kmname);
            EvalAccessEntry dividendEntry = new EvalAccessEntry();
            string months = "";
            // The last row whose Kmjc is 1 wins, as in the other checks.
            for (int i = 0; i < access1List.Count; i++)
            {
                if (access1List[i].Kmjc == 1)
                { dividendEntry =access1List[i]; }
            }
            // A null Kmname means no matching row was found, and the whole check returns null
            // without testing any month.
            if (dividendEntry.Kmname != null)
            {
                foreach (String month in this.months)
                {
                    if (month != null)
                    {
                        string month1 = getRatioEvalCommon_6_7_8(month, dividendEntry);
                        if (month1 != null)
                        {
                            months += month1 + "、";
                        }
                    }
                }
                if (months != null && months.Trim().Length > 0)
                {
                    EvalFromEntry efEntry = new EvalFromEntry();
                    // Months is trimmed of its trailing "、" exactly as in Eval001.
                    efEntry.Months = months.Substring(0, months.LastIndexOf("、"));
                    efEntry.Entry = entry;
                    efEntry.Bita = entry.Bit1;
                    return efEntry;
                }
            }
            return null;
        }
    }
}

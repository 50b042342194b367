/*
 * Reads account data from an Access database over one OLE DB connection, which the constructor
 * opens and every query method here then shares. QueryAccessValuesByKmCode and QueryAccessValues
 * each turn joined balance rows into EvalAccessEntry objects; QueryAccessValues first resolves its
 * argument through queryKmByBz. getQcyeAndQmye calls QueryAccessValuesByKmCode once per code. It
 * turns the first entry's opening balance and twelve monthly amounts into a 25-row table of
 * running balances, plus a one-row table of directions. queryCompanyNameFromAccess reads a
 * separate table into one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DAL
{
    public class EvalAccessDAL
    {
        private OleDbConnection conn;
        /// <summary>
        /// Joins each balance row to the mapping table by 科目编码 and keeps only rows whose 有数据 is 1,
        /// 科目或项目 is '科目' and 数据类别 is '金额', selected by 一级科目名称. QC and QM are negated by IIf when
        /// the two tables' 方向 values differ. For example, 期初余额 500 with 方向 借 in the mapping table
        /// and 贷 in the balance table gives QC -500.
        /// </summary>
        String accessSQL = "SELECT cw_科目对应表.科目名称,cw_科目对应表.方向, cw_科目对应表.标准科目名称, cw_科目对应表.一级科目名称,cw_科目对应表.级次,  cw_余额发生额表.累计借方 AS J0S, cw_余额发生额表.累计贷方 AS D0S,  cw_余额发生额表.J1 AS J1S, cw_余额发生额表.D1 AS D1S,  cw_余额发生额表.J2 AS J2S, cw_余额发生额表.D2 AS D2S,  cw_余额发生额表.J3 AS J3S, cw_余额发生额表.D3 AS D3S,  cw_余额发生额表.J4 AS J4S, cw_余额发生额表.D4 AS D4S,  cw_余额发生额表.J5 AS J5S, cw_余额发生额表.D5 AS D5S,  cw_余额发生额表.J6 AS J6S, cw_余额发生额表.D6 AS D6S,  cw_余额发生额表.J7 AS J7S, cw_余额发生额表.D7 AS D7S,  cw_余额发生额表.J8 AS J8S, cw_余额发生额表.D8 AS D8S,  cw_余额发生额表.J9 AS J9S, cw_余额发生额表.D9 AS D9S,  cw_余额发生额表.J10 AS J10S, cw_余额发生额表.D10 AS D10S,  cw_余额发生额表.J11 AS J11S, cw_余额发生额表.D11 AS D11S,  cw_余额发生额表.J12 AS J12S, cw_余额发生额表.D12 AS D12S,  cw_余额发生额表.期初余额*IIf([cw_科目对应表.方向]=[cw_余额发生额表.方向],1,-1) AS QC,cw_余额发生额表.期末余额 * IIf([cw_科目对应表.方向] =[cw_余额发生额表.方向], 1, -1) AS QM   FROM cw_余额发生额表  INNER JOIN cw_科目对应表 ON cw_余额发生额表.科目编码= cw_科目对应表.科目编码  WHERE (((cw_余额发生额表.有数据)=1) AND ((cw_余额发生额表.科目或项目)='科目') AND ((cw_余额发生额表.数据类别)='金额'))  AND cw_科目对应表.一级科目名称 = @kmname";

        /// <summary>
        /// Maps a 标准科目名称 to its 一级科目名称; several rows can come back, and queryKmByBz decides which
        /// one it keeps.
        /// </summary>
        string accessBzSQL = "SELECT cw_科目对应表.一级科目名称 FROM cw_科目对应表 WHERE cw_科目对应表.标准科目名称 = @kmname";

        /// <summary>
        /// Same columns, join, filters and sign rule as accessSQL, but it selects by 标准科目编码, so one
        /// code can still match several balance rows.
        /// </summary>
        String accessSQLByKmCode = "SELECT cw_科目对应表.科目名称,cw_科目对应表.方向 AS 方向, cw_科目对应表.标准科目名称, cw_科目对应表.一级科目名称,cw_科目对应表.级次,  cw_余额发生额表.累计借方 AS J0S, cw_余额发生额表.累计贷方 AS D0S,  cw_余额发生额表.J1 AS J1S, cw_余额发生额表.D1 AS D1S,  cw_余额发生额表.J2 AS J2S, cw_余额发生额表.D2 AS D2S,  cw_余额发生额表.J3 AS J3S, cw_余额发生额表.D3 AS D3S,  cw_余额发生额表.J4 AS J4S, cw_余额发生额表.D4 AS D4S,  cw_余额发生额表.J5 AS J5S, cw_余额发生额表.D5 AS D5S,  cw_余额发生额表.J6 AS J6S, cw_余额发生额表.D6 AS D6S,  cw_余额发生额表.J7 AS J7S, cw_余额发生额表.D7 AS D7S,  cw_余额发生额表.J8 AS J8S, cw_余额发生额表.D8 AS D8S,  cw_余额发生额表.J9 AS J9S, cw_余额发生额表.D9 AS D9S,  cw_余额发生额表.J10 AS J10S, cw_余额发生额表.D10 AS D10S,  cw_余额发生额表.J11 AS J11S, cw_余额发生额表.D11 AS D11S,  cw_余额发生额表.J12 AS J12S, cw_余额发生额表.D12 AS D12S,  cw_余额发生额表.期初余额*IIf([cw_科目对应表.方向]=[cw_余额发生额表.方向],1,-1) AS QC,cw_余额发生额表.期末余额 * IIf([cw_科目对应表.方向] =[cw_余额发生额表.方向], 1, -1) AS QM   FROM cw_余额发生额表  INNER JOIN cw_科目对应表 ON cw_余额发生额表.科目编码= cw_科目对应表.科目编码  WHERE (((cw_余额发生额表.有数据)=1) AND ((cw_余额发生额表.科目或项目)='科目') AND ((cw_余额发生额表.数据类别)='金额'))  AND cw_科目对应表.标准科目编码 = @kmCode";


        /// <summary>
        /// Opens the given connection at once, so it must be passed in closed, because Open on an
        /// already open OleDbConnection throws InvalidOperationException. No method in this class
        /// closes it, so it stays open for the life of the object.
        /// </summary>
        public EvalAccessDAL(OleDbConnection myConnection)
        {

            conn = myConnection;
            // Under OLE DB a connection allows one open reader at a time, so a later query on this
            // connection can fail while an earlier reader is still open.
            conn.Open();

        }



        /// <summary>
        /// Returns one entry per matching balance row for a 标准科目编码, in reader order.
        /// </summary>
        public List<EvalAccessEntry> QueryAccessValuesByKmCode(String kmCode)
        {
            List<EvalAccessEntry> entrys = new List<EvalAccessEntry>();
            try
            {

                // An empty code returns an empty list without touching the database.
                if (kmCode != "")
                {
                    OleDbCommand myCommand = new OleDbCommand(accessSQLByKmCode, conn);

                    // OLE DB binds parameters by position, so this single value fills the one
                    // placeholder in accessSQLByKmCode whatever its name.
                    myCommand.Parameters.AddWithValue("@kmCode", kmCode);

                    using (OleDbDataReader dr = myCommand.ExecuteReader())
                    while (dr.Read())
                    {
                        EvalAccessEntry entry = new EvalAccessEntry();
                        entry.Kmname = dr["科目名称"].ToString();
                        entry.Fx = dr["方向"].ToString();
                        entry.Bzkmname = dr["标准科目名称"].ToString();
                        entry.Parentname = dr["一级科目名称"].ToString();
                        // Each numeric column goes through ToString and Parse. A NULL value
                        // becomes an empty string, which Parse rejects with FormatException, and
                        // that ends the whole read.
                        entry.Kmjc = int.Parse(dr["级次"].ToString());
                        entry.Ljjffse = double.Parse(dr["J0S"].ToString());
                        entry.Ljdffse = double.Parse(dr["D0S"].ToString());
                        entry.J1 = double.Parse(dr["J1S"].ToString());
                        entry.D1 = double.Parse(dr["D1S"].ToString());
                        entry.J2 = double.Parse(dr["J2S"].ToString());
                        entry.D2 = double.Parse(dr["D2S"].ToString());
                        entry.J3 = double.Parse(dr["J3S"].ToString());
                        entry.D3 = double.Parse(dr["D3S"].ToString());
                        entry.J4 = double.Parse(dr["J4S"].ToString());
                        entry.D4 = double.Parse(dr["D4S"].ToString());
                        entry.J5 = double.Parse(dr["J5S"].ToString());
                        entry.D5 = double.Parse(dr["D5S"].ToString());
                        entry.J6 = double.Parse(dr["J6S"].ToString());
                        entry.D6 = double.Parse(dr["D6S"].ToString());
                        entry.J7 = double.Parse(dr["J7S"].ToString());
                        entry.D7 = double.Parse(dr["D7S"].ToString());
                        entry.J8 = double.Parse(dr["J8S"].ToString());
                        entry.D8 = double.Parse(dr["D8S"].ToString());
                        entry.J9 = double.Parse(dr["J9S"].ToString());
                        entry.D9 = double.Parse(dr["D9S"].ToString());
                        entry.J10 = double.Parse(dr["J10S"].ToString());
                        entry.D10 = double.Parse(dr["D10S"].ToString());
                        entry.J11 = double.Parse(dr["J11S"].ToString());
                        entry.D11 = double.Parse(dr["D11S"].ToString());
                        entry.J12 = double.Parse(dr["J12S"].ToString());
                        entry.D12 = double.Parse(dr["D12S"].ToString());
                        // QC and QM already carry the sign set by the query's IIf, so Qcye and
                        // Qmye are stored as read.
                        entry.Qcye = double.Parse(dr["QC"].ToString());
                        entry.Qmye = double.Parse(dr["QM"].ToString());
                        entrys.Add(entry);
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
            }
            return entrys;
        }

        /// <summary>
        /// Replaces null or empty text with "0" and returns anything else unchanged; getQcyeAndQmye
        /// uses it to fill cells that were never set.
        /// </summary>
        public string isNull(string value)
        {
            if (value == null || value == "")
            {
                return "0";
            }
            else
            {
                return value.ToString();
            }
        }

        /// <summary>
        /// Builds dt with one column per code and 25 rows. Row 0 is 0, and rows 2m-1 and 2m hold
        /// the balance at the start and end of month m, for m from 1 to 12. So row 1 is the opening
        /// balance and row 24 the balance after month 12. fx gets one row holding each code's 方向.
        /// The series is built in the code's own direction and negated as a whole when that
        /// direction differs from zhibiaoFX.
        /// </summary>
        public void getQcyeAndQmye(out DataTable dt, out DataTable fx, string[] kmCode, string zhibiaoFX)
        {
            dt = new DataTable();
            fx = new DataTable();

            // A code given twice makes Columns.Add throw DuplicateNameException; an empty array
            // leaves both tables with no columns.
            foreach (string s in kmCode)
            {
                dt.Columns.Add(s.ToString());
                fx.Columns.Add(s.ToString());
            }

            // Rows 0 to 24 must exist before any cell below is assigned by index.
            for (int i = 0; i <= 24; i++)
            {
                dt.Rows.Add();
            }

            fx.Rows.Add();


            foreach (string s in kmCode)
            {
                // One query per code, each run after the previous reader has been disposed.
                List<EvalAccessEntry> entry = this.QueryAccessValuesByKmCode(s);
                EvalAccessEntry entrys = new EvalAccessEntry();

                if (entry.Count != 0)
                {

                    // Only the first entry for a code is used; any further rows for the same code
                    // are ignored.
                    entrys = entry[0];
                    //方向
                    fx.Rows[0][s] = entrys.Fx;
                    // If Fx is neither "借" nor "贷", only row 1 gets a value here. Row 0 and the
                    // even rows stay empty, so the odd-row copies are empty too, and the final
                    // pass turns all of them into "0".
                    if ((entrys.Fx == zhibiaoFX))
                    {

                        //有一个为切换为借的情况方向一致的情况
                        if (entrys.Fx == "借")
                        {
                            dt.Rows[0][s] = 0;
                            // Each month adds J minus D to the previous month-end. For example,
                            // Qcye 100, J1 30 and D1 10 give row 2 = 120; then J2 0 and D2 50 give
                            // row 4 = 70.
                            dt.Rows[2][s] = entrys.Qcye + entrys.J1 - entrys.D1;
                            dt.Rows[4][s] = Convert.ToDouble(dt.Rows[2][s].ToString()) + entrys.J2 - entrys.D2;
                            dt.Rows[6][s] = Convert.ToDouble(dt.Rows[4][s].ToString()) + entrys.J3 - entrys.D3;
                            dt.Rows[8][s] = Convert.ToDouble(dt.Rows[6][s].ToString()) + entrys.J4 - entrys.D4;
                            dt.Rows[10][s] = Convert.ToDouble(dt.Rows[8][s].ToString()) + entrys.J5 - entrys.D5;
                            dt.Rows[12][s] = Convert.ToDouble(dt.Rows[10][s].ToString()) + entrys.J6 - entrys.D6;
                            dt.Rows[14][s] = Convert.ToDouble(dt.Rows[12][s].ToString()) + entrys.J7 - entrys.D7;
                            dt.Rows[16][s] = Convert.ToDouble(dt.Rows[14][s].ToString()) + entrys.J8 - entrys.D8;
                            dt.Rows[18][s] = Convert.ToDouble(dt.Rows[16][s].ToString()) + entrys.J9 - entrys.D9;
                            dt.Rows[20][s] = Convert.ToDouble(dt.Rows[18][s].ToString()) + entrys.J10 - entrys.D10;
                            dt.Rows[22][s] = Convert.ToDouble(dt.Rows[20][s].ToString()) + entrys.J11 - entrys.D11;
                            dt.Rows[24][s] = Convert.ToDouble(dt.Rows[22][s].ToString()) + entrys.J12 - entrys.D12;
                        }

                        if (entrys.Fx == "贷")
                        {
                            dt.Rows[0][s] = 0;
                            // Here D raises the balance and J lowers it: Qcye 100, D1 30 and J1 10
                            // give row 2 = 120.
                            dt.Rows[2][s] = entrys.Qcye + entrys.D1 - entrys.J1;
                            dt.Rows[4][s] = Convert.ToDouble(dt.Rows[2][s].ToString()) + entrys.D2 - entrys.J2;
                            dt.Rows[6][s] = Convert.ToDouble(dt.Rows[4][s].ToString()) + entrys.D3 - entrys.J3;
                            dt.Rows[8][s] = Convert.ToDouble(dt.Rows[6][s].ToString()) + entrys.D4 - entrys.J4;
                            dt.Rows[10][s] = Convert.ToDouble(dt.Rows[8][s].ToString()) + entrys.D5 - entrys.J5;
                            dt.Rows[12][s] = Convert.ToDouble(dt.Rows[10][s].ToString()) + entrys.D6 - entrys.J6;
                            dt.Rows[14][s] = Convert.ToDouble(dt.Rows[12][s].ToString()) + entrys.D7 - entrys.J7;
                            dt.Rows[16][s] = Convert.ToDouble(dt.Rows[14][s].ToString()) + entrys.D8 - entrys.J8;
                            dt.Rows[18][s] = Convert.ToDouble(dt.Rows[16][s].ToString()) + entrys.D9 - entrys.J9;
                            dt.Rows[20][s] = Convert.ToDouble(dt.Rows[18][s].ToString()) + entrys.D10 - entrys.J10;
                            dt.Rows[22][s] = Convert.ToDouble(dt.Rows[20][s].ToString()) + entrys.D11 - entrys.J11;
                            dt.Rows[24][s] = Convert.ToDouble(dt.Rows[22][s].ToString()) + entrys.D12 - entrys.J12;
                        }

                        // Each odd row repeats the previous month-end, so row 2m-1 reads as the
                        // start of month m, while row 1 is the opening balance itself.
                        dt.Rows[1][s] = entrys.Qcye;
                        dt.Rows[3][s] = dt.Rows[2][s];
                        dt.Rows[5][s] = dt.Rows[4][s];
                        dt.Rows[7][s] = dt.Rows[6][s];
                        dt.Rows[9][s] = dt.Rows[8][s];
                        dt.Rows[11][s] = dt.Rows[10][s];
                        dt.Rows[13][s] = dt.Rows[12][s];
                        dt.Rows[15][s] = dt.Rows[14][s];
                        dt.Rows[17][s] = dt.Rows[16][s];
                        dt.Rows[19][s] = dt.Rows[18][s];
                        dt.Rows[21][s] = dt.Rows[20][s];
                        dt.Rows[23][s] = dt.Rows[22][s];
                    }

                    //有一个为切换为贷的情况方向不一致的情况
                    if (entrys.Fx != zhibiaoFX)
                    {

                        if (entrys.Fx == "借")
                        {
                            dt.Rows[0][s] = 0;
                            // With mismatched direction the opening balance is negated and each
                            // month is added the other way round, which negates the whole series.
                            // For example, Fx "借" with Qcye 100, J1 30 and D1 10 gives row 1 =
                            // -100 and row 2 = -120.
                            dt.Rows[2][s] = entrys.Qcye * -1 + entrys.D1 - entrys.J1;
                            dt.Rows[4][s] = Convert.ToDouble(dt.Rows[2][s].ToString()) + entrys.D2 - entrys.J2;
                            dt.Rows[6][s] = Convert.ToDouble(dt.Rows[4][s].ToString()) + entrys.D3 - entrys.J3;
                            dt.Rows[8][s] = Convert.ToDouble(dt.Rows[6][s].ToString()) + entrys.D4 - entrys.J4;
                            dt.Rows[10][s] = Convert.ToDouble(dt.Rows[8][s].ToString()) + entrys.D5 - entrys.J5;
                            dt.Rows[12][s] = Convert.ToDouble(dt.Rows[10][s].ToString()) + entrys.D6 - entrys.J6;
                            dt.Rows[14][s] = Convert.ToDouble(dt.Rows[12][s].ToString()) + entrys.D7 - entrys.J7;
                            dt.Rows[16][s] = Convert.ToDouble(dt.Rows[14][s].ToString()) + entrys.D8 - entrys.J8;
                            dt.Rows[18][s] = Convert.ToDouble(dt.Rows[16][s].ToString()) + entrys.D9 - entrys.J9;
                            dt.Rows[20][s] = Convert.ToDouble(dt.Rows[18][s].ToString()) + entrys.D10 - entrys.J10;
                            dt.Rows[22][s] = Convert.ToDouble(dt.Rows[20][s].ToString()) + entrys.D11 - entrys.J11;
                            dt.Rows[24][s] = Convert.ToDouble(dt.Rows[22][s].ToString()) + entrys.D12 - entrys.J12;
                        }

                        if (entrys.Fx == "贷")
                        {
                            dt.Rows[0][s] = 0;
                            dt.Rows[2][s] = entrys.Qcye * -1 + entrys.J1 - entrys.D1;
                            dt.Rows[4][s] = Convert.ToDouble(dt.Rows[2][s].ToString()) + entrys.J2 - entrys.D2;
                            dt.Rows[6][s] = Convert.ToDouble(dt.Rows[4][s].ToString()) + entrys.J3 - entrys.D3;
                            dt.Rows[8][s] = Convert.ToDouble(dt.Rows[6][s].ToString()) + entrys.J4 - entrys.D4;
                            dt.Rows[10][s] = Convert.ToDouble(dt.Rows[8][s].ToString()) + entrys.J5 - entrys.D5;
                            dt.Rows[12][s] = Convert.ToDouble(dt.Rows[10][s].ToString()) + entrys.J6 - entrys.D6;
                            dt.Rows[14][s] = Convert.ToDouble(dt.Rows[12][s].ToString()) + entrys.J7 - entrys.D7;
                            dt.Rows[16][s] = Convert.ToDouble(dt.Rows[14][s].ToString()) + entrys.J8 - entrys.D8;
                            dt.Rows[18][s] = Convert.ToDouble(dt.Rows[16][s].ToString()) + entrys.J9 - entrys.D9;
                            dt.Rows[20][s] = Convert.ToDouble(dt.Rows[18][s].ToString()) + entrys.J10 - entrys.D10;
                            dt.Rows[22][s] = Convert.ToDouble(dt.Rows[20][s].ToString()) + entrys.J11 - entrys.D11;
                            dt.Rows[24][s] = Convert.ToDouble(dt.Rows[22][s].ToString()) + entrys.J12 - entrys.D12;
                        }

                        // Row 1 is -Qcye, matching the negated series above.
                        dt.Rows[1][s] = entrys.Qcye * -1;
                        dt.Rows[3][s] = dt.Rows[2][s];
                        dt.Rows[5][s] = dt.Rows[4][s];
                        dt.Rows[7][s] = dt.Rows[6][s];
                        dt.Rows[9][s] = dt.Rows[8][s];
                        dt.Rows[11][s] = dt.Rows[10][s];
                        dt.Rows[13][s] = dt.Rows[12][s];
                        dt.Rows[15][s] = dt.Rows[14][s];
                        dt.Rows[17][s] = dt.Rows[16][s];
                        dt.Rows[19][s] = dt.Rows[18][s];
                        dt.Rows[21][s] = dt.Rows[20][s];
                        dt.Rows[23][s] = dt.Rows[22][s];

                    }


                }
                else
                {
                    // A code with no matching rows gets 0 in all 25 cells and leaves its fx cell
                    // empty.
                    for (int i = 0; i <= 24; i++)
                    {

                        dt.Rows[i][s] = 0.00;

                    }

                }


            }

            // Visits every cell of dt through ToString, so empty cells become "0" and all others
            // keep their text.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    dt.Rows[j][i] = this.isNull(dt.Rows[j][i].ToString());
                }
            }

        }


        /// <summary>
        /// Resolves a 标准科目名称 to its 一级科目名称 through queryKmByBz, then reads every balance row under
        /// that name. When no name is found, it returns an empty list.
        /// </summary>
        public List<EvalAccessEntry> QueryAccessValues(String kmname)
        {
            List<EvalAccessEntry> entrys = new List<EvalAccessEntry>();
            try
            {
                String kmcode = queryKmByBz(kmname);
                if (kmcode != null)
                {
                    OleDbCommand myCommand = new OleDbCommand(accessSQL, conn);

                    // The value bound here is the 一级科目名称 returned above, which accessSQL compares
                    // against.
                    myCommand.Parameters.AddWithValue("@kmname", kmcode);
                    using (OleDbDataReader dr = myCommand.ExecuteReader())
                    while (dr.Read())
                    {
                        EvalAccessEntry entry = new EvalAccessEntry();
                        entry.Kmname = dr["科目名称"].ToString();
                        entry.Bzkmname = dr["标准科目名称"].ToString();
                        entry.Parentname = dr["一级科目名称"].ToString();
                        entry.Fx = dr["方向"].ToString();
                        entry.Kmjc = int.Parse(dr["级次"].ToString());
                        entry.Ljjffse = double.Parse(dr["J0S"].ToString());
                        entry.Ljdffse = double.Parse(dr["D0S"].ToString());
                        entry.J1 = double.Parse(dr["J1S"].ToString());
                        entry.D1 = double.Parse(dr["D1S"].ToString());
                        entry.J2 = double.Parse(dr["J2S"].ToString());
                        entry.D2 = double.Parse(dr["D2S"].ToString());
                        entry.J3 = double.Parse(dr["J3S"].ToString());
                        entry.D3 = double.Parse(dr["D3S"].ToString());
                        entry.J4 = double.Parse(dr["J4S"].ToString());
                        entry.D4 = double.Parse(dr["D4S"].ToString());
                        entry.J5 = double.Parse(dr["J5S"].ToString());
                        entry.D5 = double.Parse(dr["D5S"].ToString());
                        entry.J6 = double.Parse(dr["J6S"].ToString());
                        entry.D6 = double.Parse(dr["D6S"].ToString());
                        entry.J7 = double.Parse(dr["J7S"].ToString());
                        entry.D7 = double.Parse(dr["D7S"].ToString());
                        entry.J8 = double.Parse(dr["J8S"].ToString());
                        entry.D8 = double.Parse(dr["D8S"].ToString());
                        entry.J9 = double.Parse(dr["J9S"].ToString());
                        entry.D9 = double.Parse(dr["D9S"].ToString());
                        entry.J10 = double.Parse(dr["J10S"].ToString());
                        entry.D10 = double.Parse(dr["D10S"].ToString());
                        entry.J11 = double.Parse(dr["J11S"].ToString());
                        entry.D11 = double.Parse(dr["D11S"].ToString());
                        entry.J12 = double.Parse(dr["J12S"].ToString());
                        entry.D12 = double.Parse(dr["D12S"].ToString());
                        entry.Qcye = double.Parse(dr["QC"].ToString());
                        entry.Qmye = double.Parse(dr["QM"].ToString());
                        entrys.Add(entry);
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
            }
            return entrys;
        }

        /// <summary>
        /// Returns the 一级科目名称 for a 标准科目名称, or null when nothing matches. For the two 实收资本 names
        /// only the first row is read. For any other name the loop keeps overwriting, so the last
        /// row returned wins.
        /// </summary>
        public String queryKmByBz(String bzkmname)
        {
            String kmname = null;
            try
            {
                OleDbCommand myCommand = new OleDbCommand(accessBzSQL, conn);
                myCommand.Parameters.AddWithValue("@kmname", bzkmname);

                // The using statement covers the whole if/else below, so the reader is disposed
                // after either branch and before the caller issues its next query.
                using (OleDbDataReader dr = myCommand.ExecuteReader())


                if (bzkmname == "实收资本（或股本）" || bzkmname == "实收资本")
                {
                    if (dr.Read())
                    {
                        kmname = dr["一级科目名称"].ToString();
                    }
                }
                else
                {
                    while (dr.Read())
                    {
                        kmname = dr["一级科目名称"].ToString();
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
            }

            return kmname;
        }

        /// <summary>
        /// Builds "name-ddate" for each row of 单位信息, with no separator between rows, so rows (A, X)
        /// and (B, Y) give "A-XB-Y". Any exception is swallowed, so the result may be empty or hold
        /// only the rows read before a failure.
        /// </summary>
        public  String queryCompanyNameFromAccess()
        {
            String result = "";
            String sql = "select name, ddate from 单位信息";
            try
            {
                OleDbCommand myCommand = new OleDbCommand(sql, conn);
                using (OleDbDataReader dr = myCommand.ExecuteReader())
                while (dr.Read())
                {
                    result += dr["name"].ToString();
                    // Each value is also echoed to the console.
                    Console.WriteLine(dr["name"].ToString());
                    result += "-" + dr["ddate"].ToString();
                    Console.WriteLine(dr["ddate"]);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
            }
            return result;
        }
    }
}

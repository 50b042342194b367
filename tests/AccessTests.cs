/*
 * Integration tests that write a small accounting file as SQLite, with a balance-and-movement
 * table, an account mapping table and a one-row company table, then run DAL readers over it and
 * check the cells, balances and evaluation findings they give back. Book turns each Acct into one
 * row in both tables. TestDb supplies the working folder, the target connection and scalar
 * queries. Eval and Run wrap the evaluation DAL so that each evaluation test only picks its
 * accounts and an evaluation id.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using DAL;
using Xunit;

namespace ValdaTor.Tests
{
    public class AccessTests
    {
        // One account of the accounting file: code, name, first-level name, balance direction,
        // mapping direction, opening balance and the monthly debits and credits.
        class Acct
        {
            /// <summary>
            /// Parent is the first-level account name; when it equals Name the mapping row gets
            /// level 1, otherwise level 2. MapFx is the direction written to the mapping table and
            /// may differ from Fx, the direction written to the balance table.
            /// </summary>
            public string Code, Name, Parent, Fx, MapFx;
            public double Qc;
            /// <summary>
            /// Monthly debits J and credits D, with index 0 for January; their sums become the
            /// yearly totals and drive the closing balance.
            /// </summary>
            public double[] J = new double[12], D = new double[12];
            public Acct(string code, string name, string fx, string parent = null, string mapFx = null)
            { Code = code; Name = name; Fx = fx; Parent = parent ?? name; MapFx = mapFx ?? fx; }
        }

        /// <summary>
        /// Pads the given months to twelve by repeating the last one, so Months(100, 200) gives
        /// 100, 200 and then ten more 200s. At least one value is needed, because Last throws on an
        /// empty array.
        /// </summary>
        static double[] Months(params double[] m) { return m.Concat(Enumerable.Repeat(m.Last(), 12 - m.Length)).ToArray(); }

        /// <summary>Writes the accounting file (SQLite holding the Access tables the DAL reads).</summary>
        static string Book(string dir, params Acct[] accts)
        {
            string path = Path.Combine(dir, "91110000-2017.LanraniaInc");
            // With no FailIfMissing in the connection string, Open creates the file if it is not
            // there yet.
            using (var con = new SQLiteConnection("Data Source=" + path))
            {
                con.Open();
                // Yields the 24 monthly columns J1 REAL,D1 REAL through J12 REAL,D12 REAL, which
                // sit between the yearly totals and the data flags.
                string js = string.Join(",", Enumerable.Range(1, 12).Select(i => "J" + i + " REAL,D" + i + " REAL"));
                new SQLiteCommand("CREATE TABLE cw_余额发生额表(科目编码 TEXT,科目名称 TEXT,方向 TEXT,期初余额 REAL,期末余额 REAL,累计借方 REAL,累计贷方 REAL," + js + ",有数据 INTEGER,科目或项目 TEXT,数据类别 TEXT);" +
                    "CREATE TABLE cw_科目对应表(科目编码 TEXT,科目名称 TEXT,方向 TEXT,标准科目编码 TEXT,标准科目名称 TEXT,一级科目名称 TEXT,级次 INTEGER,税法科目编码 TEXT);" +
                    "CREATE TABLE 单位信息(name TEXT,ddate TEXT);INSERT INTO 单位信息 VALUES('甲公司','2017-12-31');", con).ExecuteNonQuery();
                foreach (Acct a in accts)
                {
                    double j = a.J.Sum(), d = a.D.Sum();
                    // The VALUES list follows the CREATE TABLE column order: code, name,
                    // direction, opening, closing, yearly debit and credit, the month pairs, then
                    // fixed flags. The mapping row reuses the code as standard and tax code and
                    // the name as standard name.
                    var cmd = new SQLiteCommand("INSERT INTO cw_余额发生额表 VALUES(@c,@n,@fx,@qc,@qm,@j,@d," + string.Join(",", Enumerable.Range(0, 12).Select(i => "@j" + i + ",@d" + i)) + ",1,'科目','金额');" +
                        "INSERT INTO cw_科目对应表 VALUES(@c,@n,@mfx,@c,@n,@p,@jc,@c)", con);
                    cmd.Parameters.AddWithValue("@c", a.Code);
                    cmd.Parameters.AddWithValue("@n", a.Name);
                    cmd.Parameters.AddWithValue("@fx", a.Fx);
                    cmd.Parameters.AddWithValue("@mfx", a.MapFx);
                    cmd.Parameters.AddWithValue("@p", a.Parent);
                    cmd.Parameters.AddWithValue("@jc", a.Parent == a.Name ? 1 : 2);
                    cmd.Parameters.AddWithValue("@qc", a.Qc);
                    // The closing balance follows the balance direction. A debit account with Qc
                    // 500, debits 120 and credits 48 closes at 500 + 120 - 48 = 572; a credit
                    // account adds credits and subtracts debits instead.
                    cmd.Parameters.AddWithValue("@qm", a.Qc + (a.Fx == "借" ? j - d : d - j));
                    cmd.Parameters.AddWithValue("@j", j);
                    cmd.Parameters.AddWithValue("@d", d);
                    for (int i = 0; i < 12; i++)
                    {
                        // Parameter @j0 fills J1 and @d0 fills D1, and so on up to @j11 and @d11
                        // for December.
                        cmd.Parameters.AddWithValue("@j" + i, a.J[i]);
                        cmd.Parameters.AddWithValue("@d" + i, a.D[i]);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
            // Drops pooled SQLite connections, so no handle to the file outlives this method
            // before the DAL opens it.
            SQLiteConnection.ClearAllPools();
            return path;
        }

        static EvalDecisionDAL Eval(string book)
        {
            return new EvalDecisionDAL(new AccessUtil().initDB(book, "auditdas.mdw"));
        }

        static EvalFromEntry Run(EvalDecisionDAL dal, int id)
        {
            // Each Bit text carries a $ that the assertions expect to be replaced by the flagged
            // months; for example, Bit1 情况1:$ comes back in Bita as 情况1:3月.
            return dal.evalDecision(new EvalEntry { Eval_id = id, Bit1 = "情况1:$", Bit2 = "情况2:$", Bit3 = "情况3:$" });
        }

        [Fact]
        public void AccessBalancesAreImportedIntoTheMappedCells()
        {
            using (var db = new TestDb())
            {
                // Credits of 100 a month on income and debits of 80 a month on cost give yearly
                // totals of 1200 and 960, the two values the import is expected to write.
                var income = new Acct("6001", "主营业务收入", "贷") { D = Months(100) };
                var cost = new Acct("6401", "主营业务成本", "借") { J = Months(80) };
                string book = Book(db.Dir, income, cost);

                // Imports into dataset 7 of the target database and returns one row per filled
                // form, carrying its code, title and cell count.
                DataTable counts = new AccessToSQLite().InsertSQLite(book, 7, db.Con, "auditdas.mdw");

                Assert.Equal(new[] { "A101010:1", "A102010:1" }, counts.Rows.Cast<DataRow>().Select(r => r["form_code"] + ":" + r["row_count"]));
                Assert.Equal("一般企业收入明细表", counts.Rows[0]["form_title"]);
                Assert.Equal("1200", db.Scalar("select item_value from eti_user_data_entry where dataset_id=7 and retrieve_type=3 and item_id=134"));  // A101010 line 3
                Assert.Equal("960", db.Scalar("select item_value from eti_user_data_entry where dataset_id=7 and retrieve_type=3 and item_id=338"));   // A102010 line 3
                // Only the two accounts above produce cells, so dataset 7 holds exactly two
                // entries.
                Assert.Equal(2L, db.Scalar("select count(*) from eti_user_data_entry where dataset_id=7"));
                // every shipped mapping row names an input cell of the shipped forms
                Assert.Equal(0L, db.Scalar("select count(*) from eti_kmdy_corres k where not exists (select 1 from eti_form_item t join eti_form_def d on d.form_id=t.form_id " +
                                           "where d.form_code=k.sbbhmc and t.value_form_row=k.hc and t.value_form_col=k.lc and t.input_flag=1)"));
            }
        }

        [Fact]
        public void BalanceTableIsReadForTheBalancesWindow()
        {
            using (var db = new TestDb())
            {
                string book = Book(db.Dir, new Acct("1122", "应收账款", "借") { Qc = 500, J = Months(10), D = Months(4) });
                DataTable t = new AccsGetKmyeDAL().GetKmye(book, "auditdas.mdw");
                DataRow r = Assert.Single(t.Rows.Cast<DataRow>());
                Assert.Equal("应收账款", r["科目名称"]);
                // 10 a month over twelve months; the closing balance of 572 is the worked example
                // at the parameter @qm.
                Assert.Equal(120.0, Convert.ToDouble(r["累计借方发生额"]));
                Assert.Equal(572.0, Convert.ToDouble(r["期末余额"]));
            }
        }

        [Fact]
        public void EvaluationFlagsTheMonthThatJumpedAndNoneOnFlatData()
        {
            using (var db = new TestDb())
            {
                // 销售费用 runs 100, 100, 200 and then stays at 200, so March is the only month that
                // changes. The other two accounts stay flat all year.
                var sales = new Acct("6601", "销售费用", "借") { J = Months(100, 100, 200, 200) };
                var admin = new Acct("6602", "管理费用", "借") { J = Months(50) };
                var cost = new Acct("6401", "主营业务成本", "借") { J = Months(80) };
                EvalDecisionDAL dal = Eval(Book(db.Dir, sales, admin, cost));

                EvalFromEntry f = Run(dal, 18);
                Assert.Equal("3月", f.Months);
                Assert.Equal("情况1:3月", f.Bita);
                // Over the same data, evaluation 17 is expected to find nothing, and Run then
                // returns null.
                Assert.Null(Run(dal, 17));
            }
        }

        [Fact]
        public void ZeroDivisorNeverFlagsAMonth()
        {
            using (var db = new TestDb())
            {
                // month 2 follows a month with nothing: no ratio, no finding, "-" in the table
                var other = new Acct("6051", "其他业务收入", "贷") { D = Months(0, 100, 110) };
                var otherCost = new Acct("6402", "其他业务成本", "借") { J = Months(0, 50, 60) };
                var sales = new Acct("6601", "销售费用", "借") { J = Months(0, 100) };
                EvalDecisionDAL dal = Eval(Book(db.Dir, other, otherCost, sales));

                EvalFromEntry f = Run(dal, 46);
                Assert.Equal("情况1:3月", f.Bita);
                // Evaldt has one column per month named by its number, and a computed ratio prints
                // with four decimals.
                Assert.Equal("-", f.Evaldt.Rows[0]["2"]);
                Assert.Equal("2.0000", f.Evaldt.Rows[0]["3"]);
                // 销售费用 rises only out of a zero January, so evaluation 18 must not flag it.
                Assert.Null(Run(dal, 18));
            }
        }

        [Fact]
        public void ARatioIsJudgedWithoutTheAccountsThatOnlyAddToIt()
        {
            using (var db = new TestDb())
            {
                // no 其他业务收入 beside 主营业务收入, no provision against 其他应收款
                var income = new Acct("6001", "主营业务收入", "贷") { D = Months(100) };
                var advance = new Acct("2203", "预收账款", "贷") { Qc = 50 };
                var other = new Acct("1221", "其他应收款", "借") { Qc = 2000000 };
                var bank = new Acct("1002", "银行存款", "借") { Qc = 1000000 };
                EvalDecisionDAL dal = Eval(Book(db.Dir, income, advance, other, bank));

                // Only the start of the month list is checked, so later months may follow.
                Assert.StartsWith("1月、2月", Run(dal, 5).Months);
                Assert.StartsWith("情况1:1月、2月", Run(dal, 12).Bita);
            }
        }

        [Fact]
        public void MissingAccountOrBalanceOnTheWrongSideGivesNoFinding()
        {
            using (var db = new TestDb())
            {
                var accum = new Acct("1632", "投资性房地产累计折旧", "贷") { Qc = 100, D = Months(5) };
                var payroll = new Acct("2211", "应付职工薪酬", "贷") { Qc = 10 };
                // A second-level account: its Parent names 应付职工薪酬, so its mapping row has level 2.
                var wages = new Acct("221101", "工资薪金", "贷", "应付职工薪酬") { Qc = 10 };
                var building = new Acct("1604", "在建工程", "借") { Qc = 300 };
                // The balance table records credit while the mapping table records debit, so the
                // two directions disagree for this account.
                var goods = new Acct("1605", "工程物资", "贷", mapFx: "借") { Qc = 300 };
                EvalDecisionDAL dal = Eval(Book(db.Dir, accum, payroll, wages, building, goods));

                Assert.Null(Run(dal, 34));  // no 投资性房地产 for its depreciation
                Assert.Null(Run(dal, 27));  // no 职工教育经费 under 应付职工薪酬
                Assert.Equal("1月、12月", Run(dal, 29).Months);
                Assert.Null(Run(dal, 30));  // a credit balance on a debit account reads negative
            }
        }
    }
}

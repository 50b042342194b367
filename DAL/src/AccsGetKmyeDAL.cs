/*
 * Reads every row of the Access balance table into a DataTable, with the debit and credit totals
 * renamed to their 发生额 column names.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;

namespace DAL
{
    public class AccsGetKmyeDAL
    {
        /// <summary>
        /// Returns the raw balance table, or null if the query fails. The connection is closed
        /// in both cases.
        /// </summary>
        public DataTable GetKmye(string accessPath, string accessMDW)
        {
            AccessUtil accessUtil = new AccessUtil();
            OleDbConnection conn = accessUtil.initDB(accessPath, accessMDW);
            // Opened outside the try, so a failure to open reaches the caller as an exception
            // instead of producing null.
            conn.Open();
            string sqlstr = "select f.科目编码,f.科目名称,f.方向,f.期初余额,f.累计借方 as 累计借方发生额,f.累计贷方 as 累计贷方发生额,f.期末余额 from cw_余额发生额表 f";
            try
            {
                using (OleDbCommand myCommand = new OleDbCommand(sqlstr, conn))
                using (OleDbDataAdapter da = new OleDbDataAdapter(myCommand))
                {
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // The single SELECT fills exactly one table, Tables[0]. The table holds its
                    // rows in memory, so it stays usable after the connection is disposed.
                    return ds.Tables[0];
                }
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                return null;
            }
            finally
            {
                conn.Dispose();
            }
        }
    }
}

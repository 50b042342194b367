/*
 * Reads summed account balances from an Access database, grouped by tax account code and standard
 * account code, and returns them as AccessValue objects that hold every amount as text.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Model;

namespace DAL
{
    public class AccessDAL
    {
        public List<AccessValue> QueryAccessValues(string accessPath, string accessMDW)
        {
            AccessUtil accessUtil = new AccessUtil();
            OleDbConnection conn = accessUtil.initDB(accessPath, accessMDW);//先不要Open

            List<AccessValue> avs = new List<AccessValue>();

            // initDB returns an unopened connection. It is opened here, outside the try, so a
            // failure to open reaches the caller.
            conn.Open();
            // Only rows marked as having data, of the account kind and of the amount kind are
            // counted. The IIf keeps a balance's sign when the mapping direction matches the
            // balance direction and negates it otherwise. Example: an opening balance of 100 in
            // the opposite direction adds -100 to QC. Debit and credit totals are summed without a
            // sign.
            string sqlstr = "SELECT cw_科目对应表.税法科目编码, cw_科目对应表.标准科目编码, Sum(cw_余额发生额表.累计借方) AS J0S, Sum(cw_余额发生额表.累计贷方) AS D0S,Sum(cw_余额发生额表.期初余额*IIf([cw_科目对应表.方向]=[cw_余额发生额表.方向],1,-1)) AS QC,Sum(cw_余额发生额表.期末余额 * IIf([cw_科目对应表.方向] =[cw_余额发生额表.方向], 1, -1)) AS QM  " +
              " FROM cw_余额发生额表 INNER JOIN cw_科目对应表 ON cw_余额发生额表.科目编码= cw_科目对应表.科目编码 "+
              "WHERE (((cw_余额发生额表.有数据)=1) AND ((cw_余额发生额表.科目或项目)='科目') AND ((cw_余额发生额表.数据类别)='金额')) ";

            sqlstr += " GROUP BY cw_科目对应表.税法科目编码, cw_科目对应表.标准科目编码 ";
            sqlstr += " ORDER BY cw_科目对应表.税法科目编码 ";

            try
            {
                OleDbCommand myCommand = new OleDbCommand(sqlstr, conn);
                OleDbDataReader reader = myCommand.ExecuteReader();
                while (reader.Read())
                {
                    AccessValue av = new AccessValue();
                    av.SfKmBm = reader["税法科目编码"].ToString();
                    av.NewKmbm = reader["标准科目编码"].ToString();
                    // A sum over only nulls comes back as DBNull, which ToString turns into "".
                    av.Jffse = reader["J0S"].ToString();
                    av.Dffse = reader["D0S"].ToString();
                    av.Qcye = reader["QC"].ToString();
                    av.Qmye = reader["QM"].ToString();
                    avs.Add(av);
                }
                Console.WriteLine("数据获取完毕");
            }
            catch (Exception)
            {
            }
            finally
            {
                // The catch above swallows errors, so the caller gets whatever rows were read
                // before a failure, possibly none. The connection is closed either way.
                accessUtil.CloseConnection();
            }
            return avs;
        }
    }
}

/*
 * Wraps one Jet OLE DB connection to an Access file and a workgroup file, with helpers that run
 * SQL text or parameterized commands on it. GetConnection creates and opens the connection, while
 * initDB only creates it and hands it back unopened. The parameterized methods reuse one shared
 * command through PrepareCommand, which opens the connection when needed. Query closes and
 * disposes the connection when it finishes, and GetSingle without parameters does the same on
 * error.
 */
using System.Data.OleDb;
using System.Data;
using System;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DAL
{
    class EvalAccessUtil
    {
        public OleDbConnection myConnection;

        private OleDbCommand myCommand = new OleDbCommand();

        //获取数据连接
        public void GetConnection(String dbpath, String mdwpath)
        {
            //先获取数据库文件所在路径 
            String path = dbpath;
            // The workgroup file path goes into Jet Oledb:System Database, next to the data file
            // path in DATA Source.
            myConnection = new OleDbConnection(@"PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA Source=" + path + ";" + "Jet Oledb:System Database=" + mdwpath + ";" + "User ID=YOUR_USER_ID;" + "Password=YOUR_PASSWORD");
            myConnection.Open();
        }

        public OleDbConnection initDB(String dbpath, String mdwpath)
        {
            //先获取数据库文件所在路径 
            String path = dbpath;
            // Same connection string as GetConnection but left closed, which fits EvalAccessDAL's
            // constructor, since that opens the connection itself.
            myConnection = new OleDbConnection(@"PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA Source=" + path + ";" + "Jet Oledb:System Database=" + mdwpath + ";" + "User ID=YOUR_USER_ID;" + "Password=YOUR_PASSWORD");
            return myConnection;
        }

        //关闭连接
        public void CloseConnection()
        {
            myConnection.Close();
            // After disposal, further use needs a new connection from GetConnection or initDB.
            myConnection.Dispose();
            Console.WriteLine("断开数据连接");
        }

        /// <summary>
        /// 执行SQL语句，返回DataSet
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        public DataSet Query(string SQLString)
        {
            DataSet ds = new DataSet();
            try
            {
                Console.WriteLine(SQLString);
                OleDbDataAdapter command = new OleDbDataAdapter(SQLString, myConnection);
                // Fill opens a closed connection itself and restores its state afterwards, but the
                // finally block then closes and disposes it anyway, so every call ends the
                // connection.
                command.Fill(ds);

                return ds;
            }
            catch (OleDbException ex)
            {
                System.Console.WriteLine("【ErrorType】" + ex.GetType());
                System.Console.WriteLine("【TargetSite】" + ex.TargetSite);
                System.Console.WriteLine("【Source】" + ex.Source);
                System.Console.WriteLine("【StackTrace】" + ex.StackTrace);
                System.Console.WriteLine("【Message】" + ex.Message);
                // A null result means an OLE DB error. Other exception types propagate, and the
                // finally block still closes the connection.
                return null;
            }
            finally
            {
                if (myConnection != null)
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        public int ExecuteSql(string SQLString)
        {
            // Replaces the shared myCommand and needs myConnection already open, because
            // ExecuteNonQuery on a closed connection throws InvalidOperationException.
            myCommand = new OleDbCommand(SQLString, myConnection);
            int rows = myCommand.ExecuteNonQuery();

            return rows;
        }

        /// <summary>
        /// 是否存在（x）
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public bool Exists(string strSql)
        {
            // The scalar is read as an integer: null or DBNull counts as 0 and gives false, and
            // any non-zero value gives true, so a COUNT of 3 returns true. Text that is not an
            // integer makes int.Parse throw.
            object obj = GetSingle(strSql);
            int cmdresult;
            if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 执行查询语句，返回object
        /// </summary>
        /// <param name="SQLString">计算查询结果语句</param>
        /// <returns>查询结果（object）</returns>
        public object GetSingle(string SQLString)
        {
            try
            {
                myCommand = new OleDbCommand(SQLString, myConnection);
                object obj = myCommand.ExecuteScalar();
                // Null and DBNull both come back as null, so callers cannot tell an empty result
                // from a NULL value.
                if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                {
                    return null;
                }
                else
                {
                    return obj;
                }
            }
            catch (Exception ex)
            {
                // On failure the connection is closed and disposed, then the error is rethrown as
                // a plain Exception carrying only the message, so the original type and stack are
                // lost.
                CloseConnection();
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 执行带参数的查询语句，返回是否存在
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>是否存在</returns>
        public bool Exists(string strSql, params OleDbParameter[] cmdParms)
        {

            // Same integer rule as the Exists overload without parameters.
            object obj = GetSingle(strSql, cmdParms);
            int cmdresult;
            if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 执行带参数的SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
        {
            try
            {
                //true如果调用ExecuteSql时前一次的关连没有正常返回则这一次连接有可能会以“但无法打开数据库“的错误结束来解决这个问题:在使用ExecuteSql方法时采用如下这种措施来解决:
                PrepareCommand(myCommand, myConnection, null, SQLString, cmdParms);
                int rows = myCommand.ExecuteNonQuery();
                // Clearing releases the caller's OleDbParameter objects from the shared command,
                // since a parameter can belong to only one collection at a time.
                myCommand.Parameters.Clear();
                return rows;
            }
            catch (Exception ex)
            {
                // Rethrown as a plain Exception with only the message; unlike GetSingle without
                // parameters, this leaves the connection open.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 执行带参数的查询语句，返回object
        /// </summary>
        /// <param name="SQLString">计算查询结果语句</param>
        /// <returns>查询结果（object）</returns>
        public object GetSingle(string SQLString, params OleDbParameter[] cmdParms)
        {
            try
            {
                // Reuses the shared myCommand, so its text and parameters from any earlier call
                // are overwritten here.
                PrepareCommand(myCommand, myConnection, null, SQLString, cmdParms);
                object obj = myCommand.ExecuteScalar();
                myCommand.Parameters.Clear();

                if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                {
                    return null;
                }
                else
                {
                    return obj;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 准备SQL命令
        /// </summary>
        /// <param name="myCommand">OleDbCommand命令</param>
        /// <param name="conn">conn连接</param>
        /// <param name="trans">trans事务处理</param>
        /// <param name="cmdText">cmdText语句字符串</param>
        /// <param name="cmdParms">不定参数</param>
        private void PrepareCommand(OleDbCommand myCommand, OleDbConnection conn, OleDbTransaction trans, string cmdText, OleDbParameter[] cmdParms)
        {
            // Opens the connection only when it is not already open, so these helpers also work on
            // a connection from initDB.
            if (conn.State != ConnectionState.Open)
                conn.Open();

            myCommand.Connection = conn;
            myCommand.CommandText = cmdText;

            // Both callers here pass null, so no transaction is attached in practice.
            if (trans != null)
                myCommand.Transaction = trans;

            myCommand.CommandType = CommandType.Text;
            // Clearing first also drops parameters left behind when an earlier call threw before
            // its own Clear ran.
            myCommand.Parameters.Clear();

            if (cmdParms != null)
            {

                foreach (OleDbParameter parameter in cmdParms)
                {
                    // A null value on an input or input-output parameter becomes DBNull.Value,
                    // which OLE DB sends as SQL NULL; output parameters are added as given.
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    myCommand.Parameters.Add(parameter);
                }
            }
        }

    }
}

/*
 * Wraps an OLE DB connection to an Access database, opened through the Jet provider with a
 * workgroup information file, and adds helpers for queries, scalar reads, existence checks and
 * non-query commands. The connection lives in the public myConnection field. GetConnection sets it
 * and opens it at once; initDB sets it and leaves it closed for the caller to open. Every helper
 * works on that field. CloseConnection closes and disposes it, and Query calls CloseConnection on
 * every path. The parameterless helpers need an already open connection, while the parameterized
 * ones open it through PrepareCommand.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace DAL
{
    public class AccessUtil
    {
       /// <summary>
       /// Each call to GetConnection or initDB assigns a new connection here; CloseConnection acts
       /// only on the connection currently held.
       /// </summary>
       public OleDbConnection myConnection;//新建连接对象。
      //创建 OleDbCommand 对象。
       private OleDbCommand myCommand = new OleDbCommand();//创建sql语句

       /// <summary>
       /// 建立连接
       /// </summary>
       public void GetConnection(string dbpath,string mdwpath)
       {
           // dbpath is the database file and mdwpath the workgroup information file passed as
           // Jet's System Database. Both are inserted into the connection string as given.
           myConnection = new OleDbConnection(
                  "PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA Source=" + dbpath + 
               ";Jet Oledb:System Database="+mdwpath+";User ID=<ACCESS_USER_ID>;Password=<ACCESS_PASSWORD>");
           myConnection.Open();
           Console.WriteLine("建立数据连接");
       }
       /// <summary>
       /// 初始化一个连接，不要open
       /// </summary>
       /// <param name="dbpath"></param>
       public OleDbConnection initDB(string dbpath, string mdwpath)
       {
           // Builds the same connection string as GetConnection but does not open it; AccessDAL
           // and AccsGetKmyeDAL call Open themselves.
           myConnection = new OleDbConnection(
               "PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA Source=" + dbpath +
               ";Jet Oledb:System Database=" + mdwpath + ";User ID=<ACCESS_USER_ID>;Password=<ACCESS_PASSWORD>");
           //有的是Winka.mdw 也有的是system.mdw，当有system.mdw时Winka.mdw不会出现
           Console.WriteLine("建立数据连接");
           return myConnection;
       }



        /// <summary>
        /// 关闭连接
        /// </summary>

       public void CloseConnection()
       {
           // Throws NullReferenceException if neither GetConnection nor initDB has run.
           myConnection.Close();
           myConnection.Dispose();          
           Console.WriteLine("断开数据连接");
       }

       /// <summary>
       /// 执行增查改Sql语句
       /// </summary>
       /// <param name="SQLString"></param>
       /// <returns></returns>
       public DataSet Query(string SQLString)
       {
           DataSet dataSet = new DataSet();

           try
           {
               Console.WriteLine(SQLString);
               // Fill opens a closed connection itself and closes it again afterwards, so Query
               // works whether or not the connection was opened first.
               OleDbDataAdapter da = new OleDbDataAdapter(SQLString, myConnection);
               da.Fill(dataSet);
               return dataSet;
           }
           catch (OleDbException e)
           {
               Console.WriteLine("【ErrorType】" + e.GetType());
               Console.WriteLine("【TargetSite】" + e.TargetSite);
               Console.WriteLine("【Source】" + e.Source);
               Console.WriteLine("【StackTrace】" + e.StackTrace);
               Console.WriteLine("【Message】" + e.Message);
               // On an OleDbException the details go to the console and the caller gets null.
               // Other exception types propagate, and the finally block still runs first.
               return null;
           }
           finally
           {
               // Runs on success and failure alike, so every Query call ends with the connection
               // closed and disposed.
               if (myConnection != null)
               {                   
                   CloseConnection();
               }
           }
       }

       /// <summary>
       /// 执行传入的增加，修改，删除SQL语句
       /// </summary>
       /// <param name="SQLString"></param>
       /// <returns></returns>
       public int ExecuteSql(string SQLString)
       {
           // Uses myConnection as it is, so the connection must already be open. The result is the
           // affected-row count reported by the provider.
           myCommand = new OleDbCommand(SQLString, myConnection);
           int result = myCommand.ExecuteNonQuery();
           return result;
       }
       /// <summary>
       /// 执行传入的查询SQL语句
       /// </summary>
       /// <param name="strSql"></param>
       /// <returns></returns>
       public bool Exists(string strSql)
       {
           object obj = GetSingle(strSql);
           int cmdresult;
           if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
           {
               cmdresult = 0;
           }
           else
           {
               // Null or DBNull counts as 0, and any non-zero integer, negatives included, gives
               // true. int.Parse throws FormatException on a non-integer result such as "1.5", so
               // the query is expected to return a count.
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
       /// 返回传入查询SQL语句首行第一列的结果对象
       /// </summary>
       /// <param name="SQLString"></param>
       /// <returns></returns>
       public object GetSingle(string SQLString)
       {
           try
           {

               // Null and DBNull results both come back as null, so callers need to test only for
               // null.
               myCommand = new OleDbCommand(SQLString, myConnection);
               object obj = myCommand.ExecuteScalar();
               if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
               {
                   return null;
               }
               else
               {
                   return obj;
               }
           }
           catch (System.Exception e)
           {
               // On failure the connection is closed and disposed before the new Exception is
               // thrown; only the original message is carried over.
               CloseConnection();
               throw new Exception(e.Message);
           }
       }
        /// <summary>
        /// 执行传入查询SQL语句的 首行首列 是否有记录
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
       public bool Exists(string strSql, params OleDbParameter[] cmdParms)
       {
           object obj = GetSingle(strSql, cmdParms);
           int cmdresult;
           if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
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
       /// 执行传入的增加，修改，删除SQL语句，且传入新建的OleDbParameter参数数组
       /// </summary>
       /// <param name="SQLString"></param>
       /// <param name="cmdParms"></param>
       /// <returns></returns>
       public int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
       {
           try
           {
               // Reuses the single myCommand field, so calls on the same AccessUtil must not
               // overlap.
               PrepareCommand(myCommand, myConnection, null, SQLString, cmdParms);
               int rows = myCommand.ExecuteNonQuery();
               // Clearing detaches the parameters after execution, since an OleDbParameter can
               // belong to only one parameter collection at a time and callers may reuse the
               // objects.
               myCommand.Parameters.Clear();
               return rows;
           }
           catch (System.Exception e)
           {
               throw new Exception(e.Message);
           }
       }

       /// <summary>
       /// 返回传入查询SQL语句 首行首列 结果对象
       /// </summary>
       /// <param name="SQLString"></param>
       /// <param name="cmdParms"></param>
       /// <returns></returns>
       public object GetSingle(string SQLString, params OleDbParameter[] cmdParms)
       {
           try
           {

               // Same preparation and clearing as the parameterized ExecuteSql; the scalar result
               // then follows the null and DBNull rule of the other GetSingle.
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
           catch (System.Exception e)
           {
               throw new Exception(e.Message);
           }
       }
       /// <summary>
       /// Both callers pass null for trans, so no transaction is ever attached here.
       /// </summary>
       private void PrepareCommand(OleDbCommand myCommand, OleDbConnection conn, OleDbTransaction trans, string cmdText, OleDbParameter[] cmdParms)
       {
           // Opening on demand lets the parameterized helpers run straight after initDB without a
           // separate Open.
           if (conn.State != System.Data.ConnectionState.Open)
               conn.Open();
           myCommand.Connection = conn;
           myCommand.CommandText = cmdText;
           if (trans != null)
               myCommand.Transaction = trans;
           myCommand.CommandType = CommandType.Text;
           // Removes any parameters left from an earlier call before the new ones are added.
           myCommand.Parameters.Clear();
           if (cmdParms != null)
           {
               foreach (OleDbParameter parameter in cmdParms)
               {
                   // Input and input-output parameters with a null Value get DBNull.Value, so the
                   // provider sends SQL NULL. Output parameters are left untouched.
                   if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                       (parameter.Value == null))
                   {
                       parameter.Value = DBNull.Value;
                   }
                   myCommand.Parameters.Add(parameter);
               }
           }
       }
    }
}

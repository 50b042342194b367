/*
 * Opens a SQLite connection to the given path and returns it already open. Errors while opening
 * are not caught here, and the caller disposes the connection.
 */
using System.Data.SQLite;

namespace ValdaTor.FileManager
{
    /// <summary>
    /// 打开 dbtax.db，返回已打开的连接（UserFileDAL 的方法直接在上面执行）。
    /// </summary>
    public class SqliteCon
    {
        public SQLiteConnection GetConnection(string dbPath)
        {
            SQLiteConnection con = new SQLiteConnection("Data Source=" + dbPath);
            con.Open();
            return con;
        }
    }
}

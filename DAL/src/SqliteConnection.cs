/*
 * Opens a connection to an existing SQLite file and returns it already open. FailIfMissing makes
 * an absent file an error rather than creating a new empty database, and any error gives null.
 */
using System;
using System.Data.SQLite;

namespace DAL
{
    /// <summary>
    /// 打开SQLite数据库连接；调用者拿到的是已打开的连接，失败时返回null
    /// </summary>
    public class SqliteConnection
    {
        public SQLiteConnection GetConnection(string dbPath)
        {
            try
            {
                SQLiteConnection con = new SQLiteConnection("Data Source=" + dbPath + ";FailIfMissing=True");
                con.Open();
                return con;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }
    }
}

// Stand-in for System.Data.OleDb with Microsoft.Jet.OLEDB.4.0 (no Jet here, and Mono's OleDb throws):
// the seven OleDb types the DAL uses, members it calls only, running its SQL through System.Data.SQLite
// on the file named by the connection string's "DATA Source" (a SQLite file holding the Access tables).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;

namespace Jet
{
    public class OleDbException : Exception
    {
        public OleDbException(string message, Exception inner) : base(message, inner) { }

        // SQLite errors reach the DAL as OleDbException, as Jet's would.
        internal static T Run<T>(Func<T> f)
        {
            try { return f(); }
            catch (SQLiteException e) { throw new OleDbException(e.Message, e); }
        }
    }

    public class OleDbTransaction
    {
    }

    public class OleDbConnection : IDisposable
    {
        internal readonly SQLiteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            // Only the file matters; provider, workgroup file and credentials have no SQLite counterpart.
            Match m = Regex.Match(connectionString, @"(?:^|;)\s*Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            Sqlite = new SQLiteConnection("Data Source=" + m.Groups[1].Value.Trim() + ";FailIfMissing=True");
        }

        public ConnectionState State { get { return Sqlite.State; } }
        public void Open() { OleDbException.Run(() => { Sqlite.Open(); return 0; }); }
        public void Close() { Sqlite.Close(); }
        public void Dispose() { Sqlite.Dispose(); }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public string ParameterName { get; set; }
        public object Value { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = new OleDbParameter(name, value);
            Add(p);
            return p;
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        // Jet writes a qualified name inside one bracket pair, [table.column]; SQLite reads table.column.
        internal SQLiteCommand ToSqlite()
        {
            string sql = Regex.Replace(CommandText, @"\[([^\[\]]+)\]", m => m.Groups[1].Value.Contains(".") ? m.Groups[1].Value : m.Value);
            SQLiteCommand cmd = new SQLiteCommand(sql, Connection.Sqlite);
            foreach (OleDbParameter p in Parameters)
                cmd.Parameters.AddWithValue(p.ParameterName, p.Value);
            return cmd;
        }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(OleDbException.Run(() => ToSqlite().ExecuteReader())); }
        public int ExecuteNonQuery() { return OleDbException.Run(() => ToSqlite().ExecuteNonQuery()); }
        public object ExecuteScalar() { return OleDbException.Run(() => ToSqlite().ExecuteScalar()); }
        public void Dispose() { }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SQLiteDataReader reader;
        internal OleDbDataReader(SQLiteDataReader reader) { this.reader = reader; }
        public bool Read() { return reader.Read(); }
        public object this[string name] { get { return reader[name]; } }
        public void Dispose() { reader.Dispose(); }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand command;
        public OleDbDataAdapter(OleDbCommand selectCommand) { command = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection) : this(new OleDbCommand(selectCommandText, connection)) { }

        // Like the OleDb adapter, it opens a closed connection for the fill and closes it again.
        public int Fill(DataSet dataSet)
        {
            return OleDbException.Run(() => new SQLiteDataAdapter(command.ToSqlite()).Fill(dataSet));
        }

        public void Dispose() { }
    }
}

using System;
using System.Data.SQLite;
using System.IO;

namespace ValdaTor.Tests
{
    /// <summary>A fresh dbtax.db in a temporary folder, made from the shipped SQL.</summary>
    public sealed class TestDb : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "vt-" + Guid.NewGuid().ToString("N"));
        public readonly string Path_;
        public readonly SQLiteConnection Con;

        public TestDb()
        {
            Directory.CreateDirectory(Dir);
            Path_ = Path.Combine(Dir, "dbtax.db");
            Con = new SQLiteConnection("Data Source=" + Path_);
            Con.Open();
            string[] files = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql"), "*.sql");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string f in files)
                Exec(File.ReadAllText(f));
        }

        public int Exec(string sql)
        {
            using (var cmd = new SQLiteCommand(sql, Con)) return cmd.ExecuteNonQuery();
        }

        public object Scalar(string sql)
        {
            using (var cmd = new SQLiteCommand(sql, Con)) return cmd.ExecuteScalar();
        }

        public void Dispose()
        {
            Con.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}

/*
 * Builds a throwaway SQLite database for a test by running every .sql file from the sql folder
 * beside the test binaries against a new file in a unique temp folder. Install copies that file
 * into a config tree and points XDG_CONFIG_HOME there, InstalledScalar reads the copy back, and
 * Dispose deletes the whole folder.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace ValdaTor.Tests
{
    /// <summary>A fresh dbtax.db in a temporary folder, made from the shipped SQL.</summary>
    public sealed class TestDb : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits without hyphens, so each instance gets its own
        /// folder.
        /// </summary>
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
            // Ordinal sort runs scripts in byte order, the same on every platform; "10.sql" runs
            // before "9.sql".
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

        /// <summary>
        /// Puts a copy where the program looks for it (GetURL: %APPDATA%\TaxAssist\... is
        /// $XDG_CONFIG_HOME/TaxAssist/... under Mono) and returns that application-data root.
        /// </summary>
        public string Install()
        {
            string cfg = Path.Combine(Dir, "cfg");
            Directory.CreateDirectory(Path.Combine(cfg, "TaxAssist", "Sources"));
            Directory.CreateDirectory(Path.Combine(cfg, "TaxAssist", "KMDY", "Files"));
            // File.Copy does not overwrite, so a second Install on the same instance throws.
            File.Copy(Path_, Path.Combine(cfg, "TaxAssist", "Sources", "dbtax.db"));
            // The variable is set for the whole process, not just this test.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", cfg);
            return cfg;
        }

        /// <summary>A value from the installed copy, as the program left it.</summary>
        public object InstalledScalar(string sql)
        {
            using (var con = new SQLiteConnection("Data Source=" + Path.Combine(Dir, "cfg", "TaxAssist", "Sources", "dbtax.db")))
            {
                con.Open();
                return new SQLiteCommand(sql, con).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            Con.Dispose();
            // Finalizing unreferenced SQLite objects releases their file handles so the delete can
            // succeed; if the folder is still locked, the IOException is swallowed and the folder
            // stays.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}

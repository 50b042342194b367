/*
 * Builds absolute locations for the application's data: one database file and several working
 * folders. Each getter picks one of two roots using the private LYpath flag. When the flag is
 * false, the root is the current user's roaming application data folder, under a TaxAssist
 * subfolder. When it is true, the root is the application's base directory. Every getter rebuilds
 * its path on each call and stores it in its matching field before returning it, so the calls can
 * be made in any order.
 */
using System;

namespace ValdaTor.DALs
{
    class GetURL
    {
        /// <summary>
        /// Each of these fields only holds the last value its getter returned, and no getter reads
        /// it back.
        /// </summary>
        private string sourcesPath;
        private string uploadfilePath;
        private string kmdyPath;
        private string sjcjPath;
        private string reportPath;
        private string mdbPath;
        //数据库路径
        private string dbPath;
        public string getdbPath()
        {
            // With LYpath false, the roaming branch is taken; for example, roaming folder
            // <AppData> yields <AppData>\TaxAssist\Sources\dbtax.db.
            if (!LYpath)
            {
                // Path.Combine receives a one-element array, so it returns the concatenated string
                // as is; the separators come only from the literal.
                dbPath = System.IO.Path.Combine(new string[] { System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TaxAssist\Sources\dbtax.db" });
            }
            else
            {
                dbPath = System.IO.Path.Combine(new string[] { System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\sources\dbtax.db" });
            }
            return dbPath;
        }

        /// <summary>
        /// Unlike getdbPath, which returns a file, this and the remaining getters return folders
        /// ending in a backslash, so a file name can be appended directly.
        /// </summary>
        public string getmdbPath()
        {
            if (!LYpath)
            {
                mdbPath = System.IO.Path.Combine(new string[] { System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TaxAssist\KMDY\Files\" });
            }
            else
            {
                mdbPath = System.IO.Path.Combine(new string[] { System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\KMDY\Files\" });
            }
            return mdbPath;
        }


        public string getsourcesPath()
        {
            if (!LYpath)
            {
                sourcesPath = System.IO.Path.Combine(new string[] { System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TaxAssist\Sources\" });
            }
            else
            {
                sourcesPath = System.IO.Path.Combine(new string[] { System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\sources\" });
            }
            return sourcesPath;
        }

        public string getuploadfilePath()
        {
            if (!LYpath)
            {
                uploadfilePath = System.IO.Path.Combine(new string[] { System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TaxAssist\上传资料\" });
            }
            else
            {
                uploadfilePath = System.IO.Path.Combine(new string[] { System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\上传资料\" });
            }
            return uploadfilePath;
        }

        public string getreportPath()
        {
            if (!LYpath)
            {
                reportPath = System.IO.Path.Combine(new string[] { System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TaxAssist\风控报告\" });
            }
            else
            {
                reportPath = System.IO.Path.Combine(new string[] { System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\风控报告\" });
            }
            return reportPath;
        }

        public string getsjcjPath()
        {
            if (!LYpath)
            {
                sjcjPath = System.IO.Path.Combine(new string[] { System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TaxAssist\sjcj\" });
            }
            else
            {
                sjcjPath = System.IO.Path.Combine(new string[] { System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\sjcj\" });
            }
            return sjcjPath;
        }

        public string getkmdyPath()
        {
            if (!LYpath)
            {
                kmdyPath = System.IO.Path.Combine(new string[] { System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TaxAssist\kmdy\" });
            }
            else
            {
                kmdyPath = System.IO.Path.Combine(new string[] { System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\kmdy\" });
            }
            return kmdyPath;
        }

        /// <summary>
        /// Initialised to false, which makes every getter use the roaming application data root;
        /// true switches all of them to the application base directory.
        /// </summary>
        bool LYpath = false;
    }
}

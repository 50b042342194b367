using System;
using System.Windows.Forms;

namespace ValdaTor
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As on .NET, an exception left unhandled in a window's event shows its message, and the program and its
            // windows go on (Mono alone would print it and drop the windows).
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, e.Exception.GetType().FullName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Run(new mainForm());
        }
    }
}

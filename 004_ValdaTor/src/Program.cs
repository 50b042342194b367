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
            // As on .NET, an exception left unhandled in a window's event is shown, and the program goes on
            // (Mono would only print it); the dialog's Quit ends the program.
            Application.ThreadException += (s, e) => { if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort) Application.Exit(); };
            Application.Run(new mainForm());
        }
    }
}

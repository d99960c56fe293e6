using System;
using System.Windows.Forms;

namespace Testador
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // EnableVisualStyles must run before any control is created.
            // SetCompatibleTextRenderingDefault must run before the first window, or it throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}

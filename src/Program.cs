/*
 * Runs the application with visual styles on, opening the login form as its main window.
 */
using System;
using System.Windows.Forms;

namespace Reception
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Login_Frm());
        }
    }
}

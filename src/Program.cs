/*
 * Starts the program with visual styles on and runs LoginPanel as the main form; closing it ends
 * the message loop.
 */
using System;
using System.Windows.Forms;

namespace OracleToMySQL
{
    static class Program
    {
        /*** The program starts at the login window.***/
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LoginPanel());
        }
    }
}

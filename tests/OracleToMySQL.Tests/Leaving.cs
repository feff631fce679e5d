using System;
using System.Threading;
using System.Windows.Forms;

namespace OracleToMySQL.Tests
{
    // Leaving the program ends the process, so each way out runs in a process of its own: this one, started by
    // ExitTests with the way to take. It prints what it met; the program must end it with exit code 0.
    public static class Leaving
    {
        public static int Main(string[] args)
        {
            Form window;
            switch (args[0])
            {
                case "login-exit":
                    Ui.Show(() => new LoginPanel());
                    Ui.Click(Ui.Window("LoginPanel"), "btnexit");
                    break;
                case "login-close":
                    Ui.Show(() => new LoginPanel());
                    window = Ui.Window("LoginPanel");
                    Close(window);
                    // Answering No must leave the login window open; the second close asks again,
                    // and the Yes after the switch answers it.
                    Console.WriteLine(Ui.Answer("No"));
                    Console.WriteLine("still open: " + Ui.On(window, () => window.Visible));
                    Close(window);
                    break;
                case "rule-close":
                    Ui.Login("hr");
                    Close(Ui.Window("Conversion_Rule"));
                    break;
                case "tables-exit":
                    Ui.Click(Ui.Tables("rbDefinitionAndData"), "Btn_Exit");
                    break;
                case "tables-close":
                    Close(Ui.Tables("rbDefinitionAndData"));
                    break;
            }
            Console.WriteLine(Ui.Answer("Yes"));
            Form demo = Ui.Window("DemoLimitation");
            Console.WriteLine(demo.Name);
            Ui.Click(demo, "button1");
            // The program should end the process once the demo window is dismissed; if it does
            // not, this wait runs out and exit code 1 fails the test.
            Thread.Sleep(20000);
            return 1;
        }

        static void Close(Form window)
        {
            // Posted rather than invoked, since closing may open a modal question on the UI
            // thread.
            window.BeginInvoke((Action)(() => window.Close()));
        }
    }
}

/*
 * Starts this test assembly again as its own process under mono, passing one way of leaving. It
 * then checks that the process's standard output is exactly the expected exit question or
 * questions followed by DemoLimitation, and that the process ends with code 0.
 */
using System.Diagnostics;
using Xunit;

namespace OracleToMySQL.Tests
{
    public class ExitTests
    {
        /// <summary>
        /// For login-close the first close is answered No, so the window stays open and the
        /// question comes again before Yes.
        /// </summary>
        [Theory]
        [InlineData("login-exit", "Do you want to exit from ELTETIX Database Converter - Oracle to MySQL?\n")]
        [InlineData("login-close", "Do you want to exit from ELTETIX Database Converter - Oracle to MySQL(Demo)?\nstill open: True\nDo you want to exit from ELTETIX Database Converter - Oracle to MySQL(Demo)?\n")]
        [InlineData("rule-close", "Do you want to exit from ELTETIX Database Converter - Oracle to MySQL(Demo)?\n")]
        [InlineData("tables-exit", "Do you want to exit from ELTETIX Database Converter - Oracle to MySQL?\n")]
        [InlineData("tables-close", "Do you want to exit from ELTETIX Database Converter - Oracle to MySQL(Demo)?\n")]
        public void Leaving_asks_then_shows_the_demo_limits_and_ends_the_program(string way, string asked)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", new System.Uri(typeof(Leaving).Assembly.CodeBase).LocalPath + " " + way);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process program = Process.Start(start))
            {
                // The whole output is read before WaitForExit, so a full output pipe cannot stall
                // the child.
                string output = program.StandardOutput.ReadToEnd();
                program.WaitForExit();
                Assert.Equal(asked + "DemoLimitation\n", output);
                // Leaving returns 1 only after a 20-second sleep, so code 0 means the program
                // ended the process itself.
                Assert.Equal(0, program.ExitCode);
            }
        }
    }
}

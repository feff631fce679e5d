using System;

namespace OracleToMySQL
{
    /*** Shown when the user leaves: the limits of the demo, which the conversions enforce. Closing it ends the program.***/
    public class DemoLimitation : InfoDialog
    {
        public DemoLimitation() : base("DemoLimitation", "Demo Limitation",
            "ELTETIX Database Converter - Oracle to MySQL (Demo)\n\nThe demo version converts:\n"
            + "- the first 10 rows of each table, where data is converted;\n"
            + "- half of the selected tables, where only the definitions are converted.\n\n"
            + "Order the full version online to convert whole databases.")
        {
            this.FormClosed += delegate { Environment.Exit(0); };
        }
    }
}

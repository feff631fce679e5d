/*
 * Shows the help and support dialog, an InfoDialog whose fixed text points users to support and
 * the help manual.
 */
namespace OracleToMySQL
{
    /*** Help and support details.***/
    public class Contact_us : InfoDialog
    {
        public Contact_us() : base("Contact_us", "Help and Support",
            "ELTETIX Database Converter - Oracle to MySQL (Demo)\n\n"
            + "For help and support, write to the ELTETIX support team; the help manual (help-manual.chm) is beside the program.")
        {
        }
    }
}

/*
 * Shows the order dialog, an InfoDialog whose fixed text tells demo users to order the full
 * version without its limits.
 */
namespace OracleToMySQL
{
    /*** How to order the full version.***/
    public class BuyNow : InfoDialog
    {
        public BuyNow() : base("BuyNow", "Order Online",
            "ELTETIX Database Converter - Oracle to MySQL\n\n"
            + "This is the demo version. Order the full version online from ELTETIX to convert whole databases without the demo's limits.")
        {
        }
    }
}

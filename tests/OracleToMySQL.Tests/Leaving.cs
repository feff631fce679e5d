namespace OracleToMySQL.Tests
{
    public static class Leaving
    {
        public static int Main(string[] args) { return 0; }
    }
}

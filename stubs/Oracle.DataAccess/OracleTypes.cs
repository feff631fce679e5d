// Stand-in for ODP.NET's Oracle.DataAccess.Types (see OracleClient.cs): the two types the program reads.
using System;

namespace Oracle.DataAccess.Types
{
    public struct OracleDecimal
    {
        private readonly decimal value;

        public OracleDecimal(decimal value) { this.value = value; }

        public double ToDouble() { return (double)value; }

        public override string ToString() { return value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }

    // INTERVAL YEAR TO MONTH, which MariaDB lacks: OracleDataReader.GetOracleIntervalYM never returns one.
    public struct OracleIntervalYM
    {
    }
}

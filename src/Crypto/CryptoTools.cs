namespace Gartetix.GartetixX.Crypto
{
    public static class CryptoTools
    {
        /// <summary>
        /// The program's pass phrase for the encrypted connection string in pmxdb.ini.
        /// </summary>
        public static string GetConnectionStringPassPhrase()
        {
            return "GartetixX-pmxdb";
        }
    }
}

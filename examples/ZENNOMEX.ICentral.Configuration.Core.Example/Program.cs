/*
 * Reads typed values and connection strings from App.config through the two reader interfaces; the
 * calls with a second argument pass the value to use when the key is missing.
 */
using System;
using System.Globalization;
using ZENNOMEX.ICentral.Configuration.Core;

namespace ZENNOMEX.ICentral.Configuration.Core.Example
{
    /// <summary>
    /// Reads typed settings and a connection string from this program's App.config.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            ISettingsReader settings = new SettingsReader();
            IConnectionStringReader connectionStrings = new ConnectionStringReader();

            Console.WriteLine("MaxConnections   = " + settings.ReadIntegerValue("MaxConnections"));
            Console.WriteLine("ServerName       = " + settings.ReadStringValue("ServerName"));
            // The fallback DateTime.MinValue prints as 0001-01-01 in this invariant format.
            Console.WriteLine("LastUpdate       = " + settings.ReadDateTimeValue("LastUpdate", DateTime.MinValue).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            Console.WriteLine("UseCache         = " + settings.ReadBooleanValue("UseCache", false));
            Console.WriteLine("Central          = " + connectionStrings.ReadConnectionString("Central"));
            Console.WriteLine("RetryCount (missing, fallback 3) = " + settings.ReadIntegerValue("RetryCount", 3));
            // The quotes make an empty result visible.
            Console.WriteLine("Archive (missing connection)     = \"" + connectionStrings.ReadConnectionString("Archive") + "\"");
        }
    }
}

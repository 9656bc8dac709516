/*
 * Returns the named connection string from the application configuration, or an empty string when
 * the name is blank, no entry has that name, or the configuration can't be read.
 */
using System;
using System.Configuration;

namespace ZENNOMEX.ICentral.Configuration.Core
{
    public class ConnectionStringReader : IConnectionStringReader
    {
        public string ReadConnectionString(string name)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    return string.Empty;
                }
                // An unknown name makes the indexer return null, so reading ConnectionString
                // throws a NullReferenceException, which the handler below turns into an empty
                // string.
                return ConfigurationManager.ConnectionStrings[name].ConnectionString;
            }
            catch (ConfigurationErrorsException)
            {
                return string.Empty;
            }
            catch (NullReferenceException)
            {
                return string.Empty;
            }
            catch (ArgumentNullException)
            {
                return string.Empty;
            }
        }
    }
}

/*
 * Contract for fetching a connection string by its name.
 */
namespace ZENNOMEX.ICentral.Configuration.Core
{
    public interface IConnectionStringReader
    {
        string ReadConnectionString(string name);
    }
}

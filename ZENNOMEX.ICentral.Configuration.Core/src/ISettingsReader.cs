/*
 * Contract for reading typed application settings by key, each falling back to a default supplied
 * by the caller.
 */
using System;

namespace ZENNOMEX.ICentral.Configuration.Core
{
    public interface ISettingsReader
    {
        int ReadIntegerValue(string key, int defaultValue = default(int));
        string ReadStringValue(string key, string defaultValue = "");
        DateTime ReadDateTimeValue(string key, DateTime defaultValue);
        /// <summary>
        /// This declares no default value, so callers holding this interface type must pass one.
        /// </summary>
        bool ReadBooleanValue(string key, bool defaultValue);
    }
}

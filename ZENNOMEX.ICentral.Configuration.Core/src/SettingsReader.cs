/*
 * Reads appSettings entries by key and converts them to int, string, DateTime or bool. Each method
 * returns the supplied default when the entry is missing or its text won't parse. Nothing is
 * cached here, so every call queries ConfigurationManager again.
 */
using System;
using System.Configuration;

namespace ZENNOMEX.ICentral.Configuration.Core
{
    public class SettingsReader : ISettingsReader
    {
        public virtual int ReadIntegerValue(string key, int defaultValue = default(int))
        {
            try
            {
                // A missing key yields null, which throws ArgumentNullException. Invariant parsing
                // rejects "1,000" with a FormatException and "2147483648" with an
                // OverflowException; each of these cases returns defaultValue.
                return int.Parse(ConfigurationManager.AppSettings[key], System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (ArgumentNullException)
            {
                return defaultValue;
            }
            catch (FormatException)
            {
                return defaultValue;
            }
            catch (OverflowException)
            {
                return defaultValue;
            }
        }

        public virtual string ReadStringValue(string key, string defaultValue = "")
        {
            try
            {
                if (string.IsNullOrWhiteSpace(key))
                {
                    return defaultValue;
                }
                // If the key exists with an empty value, "" comes back rather than the default;
                // only a missing key falls back.
                return ConfigurationManager.AppSettings[key] ?? defaultValue;
            }
            catch (ConfigurationErrorsException)
            {
                return defaultValue;
            }
            catch (ArgumentOutOfRangeException)
            {
                return defaultValue;
            }
        }

        public virtual DateTime ReadDateTimeValue(string key, DateTime defaultValue)
        {
            try
            {
                // The invariant culture keeps parsing independent of the machine's regional
                // settings. A missing key or unparseable text returns defaultValue.
                return DateTime.Parse(ConfigurationManager.AppSettings[key], System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (ArgumentNullException)
            {
                return defaultValue;
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Unlike the other readers, this method is not virtual. bool.Parse accepts only "true" or
        /// "false", ignoring case, so "1" or "yes" throws a FormatException and returns
        /// defaultValue.
        /// </summary>
        public bool ReadBooleanValue(string key, bool defaultValue = false)
        {
            try
            {
                return bool.Parse(ConfigurationManager.AppSettings[key]);
            }
            catch (ArgumentNullException)
            {
                return defaultValue;
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }
    }
}

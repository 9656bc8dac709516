/*
 * Checks the typed reads of SettingsReader and ConnectionStringReader against this test assembly's
 * own .config, which a module initializer selects before any test runs. Each typed read is tried
 * on keys whose values should parse and on keys that should make it return the caller's fallback.
 */
using System;
using System.Runtime.CompilerServices;
using Xunit;

namespace ZENNOMEX.ICentral.Configuration.Core.Tests
{
    internal static class TestConfig
    {
        // dotnet test reads testhost.dll.config; point the configuration at this assembly's own.
        [ModuleInitializer]
        internal static void UseOwnConfig()
        {
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", typeof(TestConfig).Assembly.Location + ".config");
        }
    }

    public class SettingsReaderTests
    {
        /// <summary>
        /// xUnit creates the class once per test, so each test has its own reader.
        /// </summary>
        private readonly ISettingsReader _reader = new SettingsReader();

        [Fact]
        public void ReadsTypedSettings()
        {
            Assert.Equal(42, _reader.ReadIntegerValue("Count"));
            Assert.Equal("central", _reader.ReadStringValue("Name"));
            Assert.Equal(new DateTime(2020, 3, 4), _reader.ReadDateTimeValue("Date", DateTime.MinValue));
            Assert.True(_reader.ReadBooleanValue("True", false));
        }

        [Theory]
        [InlineData("Missing")]
        [InlineData("Word")]
        [InlineData("Huge")]
        public void IntegerFallsBack(string key)
        {
            // Each of the three keys must give the fallback 7 instead of throwing.
            Assert.Equal(7, _reader.ReadIntegerValue(key, 7));
        }

        [Fact]
        public void DateFallsBackOnMissingOrBadValue()
        {
            DateTime fallback = new DateTime(1999, 1, 1);
            Assert.Equal(fallback, _reader.ReadDateTimeValue("Missing", fallback));
            Assert.Equal(fallback, _reader.ReadDateTimeValue("Word", fallback));
        }

        [Theory]
        [InlineData("Empty", "")]
        [InlineData("Missing", "fallback")]
        [InlineData(" ", "fallback")]
        [InlineData(null, "fallback")]
        public void StringKeepsEmptyValueAndFallsBackOnMissingKey(string key, string expected)
        {
            Assert.Equal(expected, _reader.ReadStringValue(key, "fallback"));
        }

        [Theory]
        [InlineData("One")]
        [InlineData("Word")]
        [InlineData("Missing")]
        public void BooleanAcceptsOnlyTrueOrFalse(string key)
        {
            // Getting the fallback back for both true and false shows that the value under each
            // key was not accepted as a boolean.
            Assert.True(_reader.ReadBooleanValue(key, true));
            Assert.False(_reader.ReadBooleanValue(key, false));
        }
    }

    public class ConnectionStringReaderTests
    {
        [Theory]
        [InlineData("Main", "Data Source=main")]
        [InlineData("Unknown", "")]
        [InlineData("", "")]
        public void ReadsNamedConnectionString(string name, string expected)
        {
            // An unknown or empty name gives an empty string, not null.
            Assert.Equal(expected, new ConnectionStringReader().ReadConnectionString(name));
        }
    }
}

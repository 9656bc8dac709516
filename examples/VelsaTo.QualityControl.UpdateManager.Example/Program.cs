using System;
using VelsaTo.QualityControl.UpdateManager;

namespace VelsaTo.QualityControl.UpdateManager.Example
{
    /// <summary>
    /// Writes a user setting, saves it to isolated storage, reads it back through a new
    /// ConfigurationManager and reads a key that only appSettings holds.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string channel = args.Length > 0 ? args[0] : "beta";

            ConfigurationManager writer = new ConfigurationManager();
            Console.WriteLine("Channel before   = " + writer.GetSettingAsString("Channel"));
            writer.WriteUserSettingAsString("Channel", channel);
            Console.WriteLine("Saved            = " + writer.SaveUserSettings());

            ConfigurationManager reader = new ConfigurationManager();
            Console.WriteLine("Channel reloaded = " + reader.GetSettingAsString("Channel"));
            Console.WriteLine("UpdateServer     = " + reader.GetSettingAsString("UpdateServer"));
        }
    }
}

/*
 * Holds the settings for an external communications executable: its path plus send and receive
 * switch strings, each property carrying a fixed OptionId. The constructor supplies defaults for
 * the first two.
 */
namespace Editor.Options
{
    #region USING STATEMENTS

    using DorririaExtensions.Infrastructure.Services.ApplicationOptions;

    #endregion

    public class CommunicationsOptions
    {
        #region INITIALIZATION

        public CommunicationsOptions()
        {
            this.Communications = DorririaExtensions.Infrastructure.DorririaSettings.DefaultCommunicationsExecutable;
            // ReceiveSwitch gets no default here, so it stays null until assigned.
            this.SendSwitch = "/transmit";
        }

        #endregion

        #region PROPERTIES

        [OptionId("6C00D956-2F8F-4ABE-A401-9148396965E1")]
        public string Communications { get; set; }

        [OptionId("18F0D3F1-CAEE-42EB-AC42-1AE5D9AF7C54")]
        public string SendSwitch { get; set; }

        [OptionId("FAC34E39-3C62-4EEF-9F23-98F584D5025B")]
        public string ReceiveSwitch { get; set; }

        #endregion
    }
}

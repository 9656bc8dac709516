using System.Configuration;

namespace SelneVel.Properties
{
  // The part's settings. All of them are user-scoped: the service addresses can be pointed at a
  // server in the host program's configuration file (userSettings section) or set and saved.
  internal sealed partial class Settings : ApplicationSettingsBase
  {
    private static readonly Settings defaultInstance = (Settings) Synchronized(new Settings());

    public static Settings Default
    {
      get { return defaultInstance; }
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string InstanceId
    {
      get { return (string) this["InstanceId"]; }
      set { this["InstanceId"] = value; }
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string RegistrationAddress
    {
      get { return (string) this["RegistrationAddress"]; }
      set { this["RegistrationAddress"] = value; }
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string CoroPlusLicenseAddress
    {
      get { return (string) this["CoroPlusLicenseAddress"]; }
      set { this["CoroPlusLicenseAddress"] = value; }
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string CoroPlusAssemblyExportAddress
    {
      get { return (string) this["CoroPlusAssemblyExportAddress"]; }
      set { this["CoroPlusAssemblyExportAddress"] = value; }
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string NotificationHubAddress
    {
      get { return (string) this["NotificationHubAddress"]; }
      set { this["NotificationHubAddress"] = value; }
    }
  }
}

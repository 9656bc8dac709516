/*
 * Each address is read from Settings.Default on every get, so a changed setting shows on the next
 * read. An unset address reads as the empty default.
 */
namespace SelneVel.Services
{
  /// <summary>
  /// Addresses of the remote services, read from the part's settings.
  /// </summary>
  static class EldatixSettings
  {
    public static string RegistrationAddress
    {
      get { return Properties.Settings.Default.RegistrationAddress; }
    }

    public static string CoroPlusLicenseAddress
    {
      get { return Properties.Settings.Default.CoroPlusLicenseAddress; }
    }

    public static string CoroPlusAssemblyExportAddress
    {
      get { return Properties.Settings.Default.CoroPlusAssemblyExportAddress; }
    }

    public static string NotificationHubAddress
    {
      get { return Properties.Settings.Default.NotificationHubAddress; }
    }
  }
}

/*
 * Turns three numbers and an optional coolant name into a drilling query, registers with the
 * service, then uses the same session parameters for licensing, cutting data and the tool
 * assemblies. Each stage catches EldatixCommunicationException. Only a failed registration stops
 * the program, with exit code 1; later failures are printed and the next stage still runs. Bad
 * arguments end with exit code 2.
 */
using System;
using System.Globalization;
using System.Linq;

using SelneVel.CuttingDataService;
using SelneVel.Services;
using SelneVel.Services.ClientFactories.Registration;
using SelneVel.Services.Notification;
using SelneVel.Services.Session;
using SelneVel.Services.Session.CoroGuideConnect;
using SelneVel.Services.Session.CoroPlusConnect;
using SelneVel.Services.Session.Licensing;
using SelneVel.Services.Session.Registration;

namespace SelneVel.Example
{
  // Runs the client library against the services that the part's settings name (App.config):
  // registers, sends the licence, asks drilling data and lists the tool assemblies.
  // Usage: SelneVel.Example DIAMETER_MM CUTTING_SPEED_M_MIN FEED_MM_REV [DRY|INT|EXT]
  // Without a coolant the service asks for it on a web page, which the default browser opens.
  static class Program
  {
    static int Main(string[] args)
    {
      // A fourth argument must match a CoolantStyle name ignoring case, the same way Enum.Parse
      // reads it below, so "dry" and "DRY" both pass.
      if (args.Length < 3 || (args.Length > 3 && !Enum.GetNames(typeof(CoolantStyle)).Contains(args[3], StringComparer.OrdinalIgnoreCase)))
      {
        Console.Error.WriteLine("usage: SelneVel.Example DIAMETER_MM CUTTING_SPEED_M_MIN FEED_MM_REV [DRY|INT|EXT]");
        return 2;
      }

      var input = new DrillingInput
      {
        Diameter          = double.Parse(args[0], CultureInfo.InvariantCulture),
        CuttingSpeed      = double.Parse(args[1], CultureInfo.InvariantCulture),
        FeedPerRevolution = double.Parse(args[2], CultureInfo.InvariantCulture),
        CoolantStyle      = args.Length > 3 ? (CoolantStyle) Enum.Parse(typeof(CoolantStyle), args[3], true) : CoolantStyle.Undefined
      };

      // The instance id is saved with the user settings, under the local application data folder.
      Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);

      var sessionParams = new LicensedSessionParams
      {
        ConsumerName      = "SelneVel.Example",
        ConsumerVersion   = "1.0",
        ConsumerPublicKey = "example-public-key",
        ProviderSignature = "example-signature",
        LicenseKey        = "EXAMPLE-LICENSE-KEY"
      };

      var registration = new RegistrationSession(new RegistrationClientFactory(), sessionParams);
      try
      {
        registration.Register(false);
      }
      catch (EldatixCommunicationException e)
      {
        Console.WriteLine("Registration: failed (" + e.Message + ")");
        return 1;
      }
      Console.WriteLine("Instance id: " + registration.InstanceId);

      using (var hub = new NotificationHub())
      {
        // Licensing works from the registration above and from the notification hub, which is
        // disposed once the licence step is done.
        var licensing = new LicensingSession(registration, hub, sessionParams);
        try
        {
          licensing.Initialize();
          licensing.SendLicense();
          Console.WriteLine("Licence: accepted");
        }
        catch (EldatixCommunicationException e)
        {
          Console.WriteLine("Licence: refused (" + e.Message + ")");
        }
      }

      using (var cuttingData = new CoroGuideConnectSession(sessionParams))
      {
        try
        {
          // A null answer is reported as no answer instead of being read.
          DrillingOutput output = cuttingData.RetrieveData(input);
          Console.WriteLine(output == null
            ? "Cutting data: no answer"
            : string.Format(CultureInfo.InvariantCulture, "Cutting data: {0}, spindle speed {1} 1/min, feed rate {2} mm/min, coolant {3}",
                            output.CuttingResponseData.QueryResultState, output.SpindleSpeed, output.FeedRate, output.CoolantStyle));
        }
        catch (EldatixCommunicationException e)
        {
          Console.WriteLine("Cutting data: failed (" + e.Message + ")");
        }
      }

      using (var assemblies = new CoroPlusConnectSession(sessionParams))
      {
        try
        {
          // ToList enumerates the whole result inside the try, so a failure while reading the list
          // is caught here as well.
          var list = assemblies.GetAssemblies().ToList();
          Console.WriteLine("Assemblies: " + list.Count);
          foreach (var assembly in list)
          {
            Console.WriteLine("  " + assembly.Id + " " + assembly.Name);
          }
        }
        catch (EldatixCommunicationException e)
        {
          Console.WriteLine("Assemblies: refused (" + e.Message + ")");
        }
      }

      return 0;
    }
  }
}

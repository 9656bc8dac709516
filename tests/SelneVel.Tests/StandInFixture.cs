/*
 * Hosts the services the tests talk to and prepares the process environment before any client
 * reads its settings. The constructor moves HOME and XDG_DATA_HOME into a temporary folder, puts
 * an xdg-open script first on PATH, starts the server and points Properties.Settings.Default at
 * it. Dispose stops the server and removes the folder. License and Hub expose server-side state,
 * so tests can observe what the clients sent.
 */
extern alias standin;

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

using SelneVel.Services.Session;

using Server = standin::SelneVel.Server;

namespace SelneVel.Tests
{
  /// <summary>
  /// Hosts the stand-in services on a free loopback port (and the cutting data on the port the client
  /// names), points the part's settings at it, keeps user settings in a temporary folder and puts a
  /// browser on PATH that only fetches the page it is given.
  /// </summary>
  public sealed class StandInFixture : IDisposable
  {
    /// <summary>
    /// Bound for both starting and stopping a server.
    /// </summary>
    static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);
    readonly WebApplication server;
    readonly string folder;

    public StandInFixture()
    {
      folder = Directory.CreateTempSubdirectory("selnevel-tests-").FullName;
      Directory.CreateDirectory(Path.Combine(folder, ".local", "share"));
      // Set before any settings are read, so user settings land in this run's folder.
      Environment.SetEnvironmentVariable("HOME", folder);
      Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(folder, ".local", "share"));

      string browser = Path.Combine(folder, "xdg-open");
      // The script uses only its first argument and fetches that URL silently, so a page that a
      // session opens in a browser is requested without a window.
      File.WriteAllText(browser, "#!/bin/sh\nexec curl -s -o /dev/null \"$1\"\n");
      // On Unix the script needs the execute bit to be run from PATH.
      if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(browser, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
      // Prepending makes this xdg-open take precedence over any installed one.
      Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));

      Port = FreePort();

      // One server answers both on the random port and on the fixed cutting-data port.
      server = Start(Port, Server.StandInServer.CuttingDataPort);

      var settings = Properties.Settings.Default;
      settings.RegistrationAddress           = Address("Services/Registration");
      settings.CoroPlusLicenseAddress        = Address("Services/License");
      settings.CoroPlusAssemblyExportAddress = Address("Services/AssemblyExport");
      // The hub address is the server root.
      settings.NotificationHubAddress        = Address("");
    }

    public int Port { get; private set; }

    /// <summary>A loopback port where nothing listens.</summary>
    public static int FreePort()
    {
      var listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      // Port 0 lets the system choose a port; reading it back before Stop returns that number with
      // the listener released.
      int port = ((IPEndPoint) listener.LocalEndpoint).Port;
      listener.Stop();
      return port;
    }

    /// <summary>Starts the stand-in services on 127.0.0.1 on each port given.</summary>
    public static WebApplication Start(params int[] ports)
    {
      var server = Server.StandInServer.Build(ports);
      // Waits at most Timeout for startup; the server keeps running after this returns.
      if (!server.StartAsync().Wait(Timeout))
      {
        throw new TimeoutException("stand-in server did not start");
      }
      return server;
    }

    public Server.LicenseStandIn License
    {
      // Resolved from the running server's own services, so tests read the state that its
      // endpoints change.
      get { return server.Services.GetRequiredService<Server.LicenseStandIn>(); }
    }

    public Server.NotificationHubStandIn Hub
    {
      get { return server.Services.GetRequiredService<Server.NotificationHubStandIn>(); }
    }

    public string Address(string path)
    {
      return "http://127.0.0.1:" + Port + "/" + path;
    }

    internal static LicensedSessionParams Params(bool forceRegistration = false)
    {
      // Only ForceRegistration varies; the other fields are the same for every session.
      return new LicensedSessionParams
      {
        ForceRegistration = forceRegistration,
        ConsumerName      = "SelneVel.Tests",
        ConsumerVersion   = "1.0",
        ConsumerPublicKey = "test-key",
        ProviderSignature = "test-signature",
        LicenseKey        = "TEST-LICENSE"
      };
    }

    public void Dispose()
    {
      server.StopAsync().Wait(Timeout);
      ((IDisposable) server).Dispose();
      // An IOException while deleting is ignored, so leftover files do not fail the test run.
      try { Directory.Delete(folder, true); } catch (IOException) { }
    }
  }
}

/*
 * Exercises the SelneVel client sessions end to end against services hosted by StandInFixture,
 * which xUnit creates once for the class and passes to the constructor. Registration, licensing,
 * the notification hub, cutting data and assembly export are each driven through their public
 * calls. Results are checked through the fixture's License and Hub views of server state. Tests
 * that change Properties.Settings.Default restore the saved address in a finally block, because
 * every later test relies on the fixture's addresses. Asynchronous effects are awaited with a
 * bounded wait, so a hang fails the test instead of blocking the run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using SelneVel.CuttingDataService;
using SelneVel.Services;
using SelneVel.Services.ClientFactories.Licensing;
using SelneVel.Services.ClientFactories.Registration;
using SelneVel.Services.Notification;
using SelneVel.Services.Session.CoroGuideConnect;
using SelneVel.Services.Session.CoroPlusConnect;
using SelneVel.Services.Session.Licensing;
using SelneVel.Services.Session.Registration;

using Xunit;

namespace SelneVel.Tests
{
  public class SessionTests : IClassFixture<StandInFixture>
  {
    /// <summary>
    /// Upper bound for every wait on a server side effect or a background request; a test that
    /// needs longer fails rather than stalls.
    /// </summary>
    static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);
    readonly StandInFixture standIn;

    public SessionTests(StandInFixture standIn)
    {
      this.standIn = standIn;
    }

    /// <summary>
    /// Builds the one drilling query that every cutting-data test sends; only the coolant style
    /// varies, because the expected spindle speed and feed rate in AssertDrillingData depend on the
    /// other three values.
    /// </summary>
    static DrillingInput Drilling(CoolantStyle coolant)
    {
      return new DrillingInput { Diameter = 10, CuttingSpeed = 100, FeedPerRevolution = 0.2, CoolantStyle = coolant };
    }

    static void AssertDrillingData(DrillingOutput output, CoolantStyle coolant)
    {
      Assert.NotNull(output);
      Assert.Equal(QueryResultState.Ok, output.CuttingResponseData.QueryResultState);
      // 3183.1 is 1000 × 100 / (π × 10) rounded to one decimal, and 636.6 is 3183.1 × 0.2, so
      // changing the diameter, speed or feed in Drilling means changing both expectations.
      Assert.Equal(3183.1, output.SpindleSpeed);
      Assert.Equal(636.6, output.FeedRate);
      Assert.Equal(coolant, output.CoolantStyle);
    }

    [Fact]
    public void Register_keeps_the_instance_id_until_forced()
    {
      // Forcing registration leaves InstanceId empty until Register runs, which is the starting
      // point the first assertion checks.
      var first = new RegistrationSession(new RegistrationClientFactory(), StandInFixture.Params(forceRegistration: true));
      Assert.Equal(string.Empty, first.InstanceId);
      first.Register(false);
      Assert.False(string.IsNullOrEmpty(first.InstanceId));

      // Built without forcing, the second session ends up with the id the first one obtained, so
      // the id outlives the session object.
      var second = new RegistrationSession(new RegistrationClientFactory(), StandInFixture.Params());
      second.Register(false);
      Assert.Equal(first.InstanceId, second.InstanceId);

      // Register(true) asks for a fresh id even though one exists, and the new id is also written
      // to the shared settings.
      second.Register(true);
      Assert.NotEqual(first.InstanceId, second.InstanceId);
      Assert.Equal(second.InstanceId, Properties.Settings.Default.InstanceId);
    }

    [Fact]
    public void Refused_licence_ends_in_LicensingError_after_one_retry()
    {
      var registration = new RegistrationSession(new RegistrationClientFactory(), StandInFixture.Params());
      using (var hub = new NotificationHub())
      {
        var licensing = new LicensingSession(registration, hub, StandInFixture.Params());
        licensing.Initialize();
        // Refusals is a running total on the shared server, so only its growth during this test is
        // compared.
        int refusals = standIn.License.Refusals;

        var e = Assert.Throws<EldatixCommunicationException>(() => licensing.SendLicense());

        Assert.Equal(EldatixCommunicationErrorCode.LicensingError, e.ErrorCode);
        // One SendLicense adds two refusals: the first send and the single retry before the error
        // is raised.
        Assert.Equal(refusals + 2, standIn.License.Refusals);
      }
    }

    [Fact]
    public void Hub_Connected_and_RenewLicense_resend_the_licence()
    {
      var registration = new RegistrationSession(new RegistrationClientFactory(), StandInFixture.Params());
      registration.Register(false);
      using (var hub = new NotificationHub())
      {
        var licensing = new LicensingSession(registration, hub, StandInFixture.Params());
        licensing.Initialize();
        int refusals = standIn.License.Refusals;

        // Watching makes the hub connect; the Connected event alone must send the licence, which
        // shows up as two more refusals.
        hub.WatchForNotifications(registration.InstanceId);
        Assert.True(SpinWait.SpinUntil(() => standIn.License.Refusals == refusals + 2, Timeout), "no licence sent on Connected");
        Assert.True(licensing.ConnectedToNotificationHub);

        // A RenewLicense push from the server must trigger another send and retry, taking the
        // total to four past the baseline.
        standIn.Hub.Notify(registration.InstanceId, "RenewLicense", null, null);
        Assert.True(SpinWait.SpinUntil(() => standIn.License.Refusals == refusals + 4, Timeout), "no licence sent on RenewLicense");
      }
    }

    [Fact]
    public void Cutting_data_for_drilling_round_trip()
    {
      using (var session = new CoroGuideConnectSession(StandInFixture.Params()))
      {
        AssertDrillingData(session.RetrieveData(Drilling(CoolantStyle.INT)), CoolantStyle.INT);
      }
    }

    [Fact]
    public void SecurityException_fault_initialises_a_new_token_and_retries_once()
    {
      using (var session = new CoroGuideConnectSession(StandInFixture.Params()))
      {
        // The first call establishes a token for the current instance id.
        AssertDrillingData(session.RetrieveData(Drilling(CoolantStyle.DRY)), CoolantStyle.DRY);

        // A new instance id: the service no longer accepts the token made for the old one.
        session.RegistrationSession.Register(true);

        // Succeeding again shows that the session recovered from the rejected token within this
        // one call.
        AssertDrillingData(session.RetrieveData(Drilling(CoolantStyle.DRY)), CoolantStyle.DRY);
      }
    }

    [Fact]
    public async Task Validation_failed_flow_completes_on_the_hubs_CuttingDataReady()
    {
      using (var session = new CoroGuideConnectSession(StandInFixture.Params()))
      {
        // The browser on PATH opens the page, which completes the request with external coolant.
        var request = Task.Run(() => session.RetrieveData(Drilling(CoolantStyle.Undefined)));

        // WhenAny returns the delay task if the request hangs, so Assert.Same fails after Timeout
        // instead of blocking the run.
        Assert.Same(request, await Task.WhenAny(request, Task.Delay(Timeout)));
        // The request asked for Undefined coolant, so receiving EXT shows the answer came through
        // the page the browser script opened.
        AssertDrillingData(await request, CoolantStyle.EXT);
      }
    }

    [Fact]
    public void Unlicensed_assembly_listing_and_import_end_in_their_errors()
    {
      using (var session = new CoroPlusConnectSession(StandInFixture.Params()))
      {
        // Without a licence, listing and importing fail with different error codes, one for each
        // call.
        var list = Assert.Throws<EldatixCommunicationException>(() => session.GetAssemblies());
        Assert.Equal(EldatixCommunicationErrorCode.AssemblyQueryError, list.ErrorCode);

        var import = Assert.Throws<EldatixCommunicationException>(() => session.ImportAssembly("A-1"));
        Assert.Equal(EldatixCommunicationErrorCode.AssemblyRetrievalError, import.ErrorCode);
      }
    }

    [Theory]
    [InlineData("not an address")]
    [InlineData("signalr/ping")]  // answers, but no SOAP
    public void Bad_endpoint_ends_in_ConnectionInitializationError(string address)
    {
      var settings = Properties.Settings.Default;
      string saved = settings.CoroPlusLicenseAddress;
      // A value containing a space is used as it stands, so it cannot be parsed as an address; any
      // other value becomes a path on the fixture's server.
      settings.CoroPlusLicenseAddress = address.Contains(' ') ? address : standIn.Address(address);
      try
      {
        var e = Assert.Throws<EldatixCommunicationException>(() => new LicensingClientFactory().CreateClientInstance());
        Assert.Equal(EldatixCommunicationErrorCode.ConnectionInitializationError, e.ErrorCode);
      }
      finally
      {
        settings.CoroPlusLicenseAddress = saved;
      }
    }

    [Fact]
    public async Task Factory_retries_while_nothing_listens_until_the_service_is_up_or_its_timeout()
    {
      var settings = Properties.Settings.Default;
      string saved = settings.CoroPlusLicenseAddress;
      try
      {
        int port = StandInFixture.FreePort();
        settings.CoroPlusLicenseAddress = "http://127.0.0.1:" + port + "/Services/License";
        var request = Task.Run(() => new LicensingClientFactory().CreateClientInstance());
        // Nothing listens on the port yet, so after one second the factory must still be retrying
        // rather than having failed.
        Assert.NotSame(request, await Task.WhenAny(request, Task.Delay(TimeSpan.FromSeconds(1))));
        // Starting a server on that same port lets the pending attempt succeed; disposing it
        // afterwards stops only this extra server.
        using (StandInFixture.Start(port))
        {
          Assert.NotNull(await request);
        }

        // This second unused port is never served, so the factory keeps retrying until its own
        // timeout and reports ConnectionInitializationTimeout.
        settings.CoroPlusLicenseAddress = "http://127.0.0.1:" + StandInFixture.FreePort() + "/Services/License";
        var e = Assert.Throws<EldatixCommunicationException>(() => new LicensingClientFactory().CreateClientInstance());
        Assert.Equal(EldatixCommunicationErrorCode.ConnectionInitializationTimeout, e.ErrorCode);
      }
      finally
      {
        settings.CoroPlusLicenseAddress = saved;
      }
    }
  }
}

using SelneVel.Services.ClientFactories;
using SelneVel.Services.Session.Licensing;

namespace SelneVel.Services.Session
{
  /// <summary>
  /// A session with a service whose answers depend on a licence: a licensing session on the same
  /// registration and notification hub sends the licence, and again whenever the hub asks for it.
  /// </summary>
  abstract class LicensedSessionBase<TService> : RegisteredSessionBase<TService> where TService : class
  {
    readonly ILicensingSession licensingSession;

    protected LicensedSessionBase(IServiceClientFactory<TService> clientFactory, LicensedSessionParams sessionParams)
      : base(clientFactory, sessionParams)
    {
      this.licensingSession = new LicensingSession(RegistrationSession, NotificationHub, sessionParams);
    }

    protected override bool DoInitialize()
    {
      bool result = base.DoInitialize();

      if (result)
      {
        licensingSession.Initialize();
        NotificationHub.WatchForNotifications(RegistrationSession.InstanceId);
      }

      return result;
    }

    protected void SendLicenseIfNeeded()
    {
      Initialize();

      if (!licensingSession.ConnectedToNotificationHub)
      {
        // The hub sends the licence once it is connected; until then it goes from here. A refusal
        // is logged: the service then refuses the unlicensed request itself.
        try
        {
          licensingSession.SendLicense();
        }
        catch (EldatixCommunicationException e)
        {
          Logger.WriteLine(GetType().Name + " - license not accepted: " + e.Message);
        }
      }
    }
  }
}

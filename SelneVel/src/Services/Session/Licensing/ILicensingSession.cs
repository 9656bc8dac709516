/*
 * Session that sends the license key to the licensing service on demand and whenever the
 * notification hub asks. A Connected notification marks the hub as connected and sends the
 * license; a RenewLicense notification sends it again. Each send stores the token the service
 * returns, and a FaultException resets the token and retries once before a LicensingError is
 * thrown.
 */
using System;
using System.ServiceModel;

using SelneVel.Services.ClientFactories.Licensing;
using SelneVel.Services.Notification;
using SelneVel.Services.Session.Registration;
using SelneVel.LicensingService;

namespace SelneVel.Services.Session.Licensing
{

    internal interface ILicensingSession : ISession
    {
      bool ConnectedToNotificationHub { get; set; }
      void SendLicense();
    }

    internal class LicensingSession : RegisteredSessionBase<ILicenseService>, ILicensingSession
    {
    readonly string licenseId;

      /// <summary>
      /// Takes an existing registration session and hub, so it shares their instance id and
      /// notifications with the session that created it.
      /// </summary>
      public LicensingSession(IRegistrationSession registrationSession,
                              INotificationHub notificationHub,
                              LicensedSessionParams sessionParams) : base(new LicensingClientFactory(), registrationSession, notificationHub, sessionParams)
      {
        this.licenseId = sessionParams.LicenseKey;
        // Stays false until the hub reports Connected through OnNotificationReceived.
        this.ConnectedToNotificationHub = false;
      }

      protected override string GenerateToken(string signature, string instanceId)
      {
        var input = new InitializeRequestData
        {
          ConsumerSignature = signature,
          InstanceId = instanceId
        };
        var result = this.ServiceClient.Initialize(input);

        return result.Token;
      }

    /// <summary>
    /// Calls the base handler first, then acts only on Connected and RenewLicense; other commands
    /// reach only the base handling.
    /// </summary>
    protected override void OnNotificationReceived(INotification notification)
    {
      base.OnNotificationReceived(notification);
      if (notification.CommandName == "Connected")
      {
        this.ConnectedToNotificationHub = true;
        SendLicense();
      }
      if (notification.CommandName == "RenewLicense")
      {
        SendLicense();
      }

    }
    RequestData GetRequestData()
      {
        var generatedRequestData = GenerateRequestData();
        return new RequestData { ConsumerSignature = generatedRequestData.Signature, InstanceId = generatedRequestData.InstanceId, Token = generatedRequestData.AuthToken };

      }

      /// <summary>
      /// Always claims one seat; the token in the reply replaces the current authorization token
      /// for later requests.
      /// </summary>
      void DoSendLicense()
      {
        var result = ServiceClient.SendLicenseData(new LicenseData { LicenseId = licenseId, NumberOfSeats = 1 }, GetRequestData());
        SetAuthorizationToken(result.Token);
      }
    
    public bool ConnectedToNotificationHub { get; set; }
    
    /// <summary>
    /// Exceptions thrown here reach whoever raised the notification when called from
    /// OnNotificationReceived.
    /// </summary>
    public void SendLicense()
      {
        try
        {         
          DoSendLicense();
        }
        catch(FaultException)
        {
          ResetAuthorizationToken();
          try
          {
            DoSendLicense();
          }
          catch(System.Exception e)
          {
            throw new EldatixCommunicationException(EldatixCommunicationErrorCode.LicensingError, e);
          }

        }
      }
  }
}

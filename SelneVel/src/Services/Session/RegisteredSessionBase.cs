/*
 * Runs one service session for a registered installation. Initialize calls DoInitialize until it
 * reports success once: it registers, then asks the factory for a client, and a null client leaves
 * the session uninitialized so the next call retries. GenerateRequestData builds the token lazily
 * through the subclass's GenerateToken and reuses it until SetAuthorizationToken or
 * ResetAuthorizationToken changes it. Hub notifications pass through HandleNotification to the
 * overridable OnNotificationReceived, with any exception logged.
 */
using System;

using SelneVel.Services.ClientFactories;
using SelneVel.Services.ClientFactories.Registration;
using SelneVel.Services.Notification;
using SelneVel.Services.Session.Registration;

namespace SelneVel.Services.Session
{
  /// <summary>The signature, instance id and authorization token that go with every request.</summary>
  class GeneratedRequestData
  {
    public string Signature { get; set; }
    public string InstanceId { get; set; }
    public string AuthToken { get; set; }
  }

  /// <summary>
  /// A session with one service for a registered installation: registers first, then creates the
  /// service client and keeps the authorization token that the service hands out.
  /// </summary>
  abstract class RegisteredSessionBase<TService> : ISession where TService : class
  {
    readonly IServiceClientFactory<TService> clientFactory;
    readonly string signature;
    string authorizationToken;

    /// <summary>
    /// Builds the default collaborators: a registration session on a new registration client
    /// factory, and a new notification hub.
    /// </summary>
    protected RegisteredSessionBase(IServiceClientFactory<TService> clientFactory, RegisteredSessionParams sessionParams)
      : this(clientFactory, new RegistrationSession(new RegistrationClientFactory(), sessionParams), new NotificationHub(), sessionParams)
    {
    }

    protected RegisteredSessionBase(IServiceClientFactory<TService> clientFactory,
                                    IRegistrationSession registrationSession,
                                    INotificationHub notificationHub,
                                    RegisteredSessionParams sessionParams)
    {
      this.clientFactory       = clientFactory;
      this.signature           = sessionParams.ProviderSignature;
      this.RegistrationSession = registrationSession;
      this.NotificationHub     = notificationHub;
      // Subscribed in the constructor, so notifications are handled even before Initialize runs.
      this.NotificationHub.NotificationReceived += HandleNotification;
    }

    public IRegistrationSession RegistrationSession { get; private set; }

    public INotificationHub NotificationHub { get; private set; }

    protected TService ServiceClient { get; private set; }

    public bool Initialized { get; private set; }

    public void Initialize()
    {
      // A failed or throwing DoInitialize leaves Initialized false, and the next call starts over,
      // registering again.
      if (Initialized)
      {
        return;
      }

      Initialized = DoInitialize();
    }

    protected virtual bool DoInitialize()
    {
      // Registration runs before the client is created. If Register throws, the exception leaves
      // Initialize and no client is made.
      RegistrationSession.Register(false);
      ServiceClient = clientFactory.CreateClientInstance();

      return ServiceClient != null;
    }

    protected abstract string GenerateToken(string signature, string instanceId);

    protected GeneratedRequestData GenerateRequestData()
    {
      // A null or empty token is regenerated. For example, after ResetAuthorizationToken, or after
      // SetAuthorizationToken(""), the next call asks GenerateToken again.
      if (string.IsNullOrEmpty(authorizationToken))
      {
        authorizationToken = GenerateToken(signature, RegistrationSession.InstanceId);
      }

      // InstanceId is read from the registration session on each call and is not cached here.
      return new GeneratedRequestData { Signature = signature, InstanceId = RegistrationSession.InstanceId, AuthToken = authorizationToken };
    }

    protected void SetAuthorizationToken(string token)
    {
      authorizationToken = token;
    }

    protected void ResetAuthorizationToken()
    {
      authorizationToken = null;
    }

    /// <summary>
    /// Does nothing by default; subclasses override it to act on notifications.
    /// </summary>
    protected virtual void OnNotificationReceived(INotification notification)
    {
    }

    void HandleNotification(INotification notification)
    {
      // Notifications arrive on the hub's thread: nobody there can catch what a handler throws.
      try
      {
        OnNotificationReceived(notification);
      }
      catch (Exception e)
      {
        Logger.WriteLine(GetType().Name + " - error handling notification " + notification + ": " + e.Message);
      }
    }
  }
}

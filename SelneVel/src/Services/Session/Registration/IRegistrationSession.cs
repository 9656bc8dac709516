using System;

using SelneVel.Services.ClientFactories.Registration;
using SelneVel.RegistrationService;

using Properties = SelneVel.Properties;

namespace SelneVel.Services.Session.Registration
{
  interface IRegistrationSession : ISession
  {
    string InstanceId { get; }
    void Register (bool force);
  }

  /// <summary>
  /// Obtains and persists the instance id that other sessions use for their requests.
  /// </summary>
  class RegistrationSession : IRegistrationSession
  {
    readonly IRegistrationClientFactory clientFactory;

    readonly string consumerPublicKey;
    readonly string consumerName;
    readonly string consumerVersion;
    readonly string providerSignature;

    IRegistrationService registrationClient;

    public RegistrationSession (IRegistrationClientFactory clientFactory, RegisteredSessionParams sessionParams)
    {
      // With ForceRegistration the id starts empty, so Register goes to the server even when
      // called without force.
      this.InstanceId = sessionParams.ForceRegistration ? string.Empty : Properties.Settings.Default.InstanceId;

      this.consumerName         = sessionParams.ConsumerName;
      this.consumerVersion      = sessionParams.ConsumerVersion;
      this.consumerPublicKey    = sessionParams.ConsumerPublicKey;
      this.providerSignature    = sessionParams.ProviderSignature;

      this.clientFactory        = clientFactory;

      this.Initialized          = false;
    }

    public string InstanceId
    {
      get;
      private set;
    }

    public bool Initialized
    {
      get;
      private set;
    }

    /// <summary>
    /// Idempotent. The service client is created once, on first use.
    /// </summary>
    public void Initialize()
    {
      if(Initialized)
      {
        return;
      }
      registrationClient = clientFactory.CreateClientInstance();

      Initialized = true;
    }

    public void Register(bool force)
    {
      // Registration is skipped when an id already exists, unless force is set.
      if (!string.IsNullOrEmpty(InstanceId) && !force)
      {
        // No need to register if we already have an instance id.
        return;
      }
      // The registration session is the first point at which we attempt
      // to contact the licensing server.  It is the place that will throw
      // expected exceptions when the service is not available and thus
      // is the place that these exceptions must be caught and handled.
      try
      {
        if (registrationClient == null)
        {
          Initialize();
        }
        var request = new RegistrationRequest
        {
          ConsumerPublicKey = consumerPublicKey,
          Name = consumerName,
          Signature = providerSignature,
          Version = consumerVersion,
          ConsumerId = consumerName + "." + consumerVersion
        };
        var response = registrationClient.Register(request);
        this.InstanceId = response.InstanceId;

        // Persisted so that later sessions reuse this id and skip registration.
        Properties.Settings.Default.InstanceId = response.InstanceId;
        Properties.Settings.Default.Save();
      }
      catch(Exception e)
      {
        // Every failure, including client creation and saving the settings, surfaces as
        // RegistrationError.
        throw new EldatixCommunicationException(EldatixCommunicationErrorCode.RegistrationError, e);
      }
    }
  }

}

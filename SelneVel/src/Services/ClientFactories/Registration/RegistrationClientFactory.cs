/*
 * Supplies the shared client factory with the registration service's binding, endpoint from
 * settings, client constructor and version probe; CreateClientInstance runs the base retry loop
 * and returns a client that answered GetVersion.
 */
using System.ServiceModel;

using SelneVel.RegistrationService;

namespace SelneVel.Services.ClientFactories.Registration
{
  class RegistrationClientFactory : ServiceClientFactoryBase<RegistrationServiceClient, IRegistrationService>, IRegistrationClientFactory
  {
    protected override WSHttpBinding CreateBinding()
    {
      var result                                                    = new WSHttpBinding(SecurityMode.None);
      // Windows credential types are set on both message and transport, but with SecurityMode.None
      // WCF applies neither message nor transport security, so these values take effect only if
      // the mode above is changed.
      result.Security.Message.ClientCredentialType                 = MessageCredentialType.Windows;
      result.Security.Transport.ClientCredentialType                = HttpClientCredentialType.Windows;

      return result;
    }

    protected override EndpointAddress CreateEndpoint()
    {
      return new EndpointAddress(EldatixSettings.RegistrationAddress);
    }

    protected override RegistrationServiceClient CreateClient(WSHttpBinding binding, EndpointAddress endpoint)
    {
      return new RegistrationServiceClient(binding, endpoint);
    }

    protected override string GetServerVersion(RegistrationServiceClient client)
    {
      return client.GetVersion();        // may throw EndpointNotFoundException
    }

    /// <summary>
    /// Called by the registration session when it first needs a client.
    /// </summary>
    public IRegistrationService CreateClientInstance()
      {
        return GenerateClientInstance();
      }
    }
}

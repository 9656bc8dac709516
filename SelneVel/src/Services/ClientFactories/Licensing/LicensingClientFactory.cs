/*
 * Supplies the shared client factory with the licensing service's binding, endpoint from settings,
 * client constructor and version probe; CreateClientInstance runs the base retry loop that calls
 * them and returns the connected client.
 */
using System.ServiceModel;

using SelneVel.LicensingService;

namespace SelneVel.Services.ClientFactories.Licensing
{
  class LicensingClientFactory : ServiceClientFactoryBase<LicenseServiceClient, ILicenseService>, ILicensingClientFactory
  {
    protected override WSHttpBinding CreateBinding()
    {
      // Unsecured binding with default message limits; license calls exchange small messages, so
      // the default receive size is kept.
      var result                                                    = new WSHttpBinding(SecurityMode.None);

      return result;
    }
      
    protected override EndpointAddress CreateEndpoint()
    {
      return new EndpointAddress(EldatixSettings.CoroPlusLicenseAddress);
    }

    protected override LicenseServiceClient CreateClient(WSHttpBinding binding, EndpointAddress endpoint)
    {
      return new LicenseServiceClient(binding, endpoint);
    }

    protected override string GetServerVersion(LicenseServiceClient client)
    {
      return client.GetVersion();        // may throw EndpointNotFoundException
    }

    /// <summary>
    /// Used by the licensing session to obtain its service client.
    /// </summary>
    public ILicenseService CreateClientInstance()
      {
        return GenerateClientInstance();
      }
    }
}

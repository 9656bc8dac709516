/*
 * Supplies the shared client factory with the cutting data service's unsecured binding, a fixed
 * local endpoint, the client constructor and a GetVersion probe; CreateClientInstance runs the
 * base retry loop over these steps.
 */
using System.ServiceModel;
using SelneVel.CuttingDataService;

namespace SelneVel.Services.ClientFactories.CuttingData
{
  class CuttingDataClientFactory : ServiceClientFactoryBase<CuttingDataServiceClient, ICuttingDataService>, ICuttingDataClientFactory
  {
    protected override WSHttpBinding CreateBinding()
    {
        return new WSHttpBinding(SecurityMode.None);
    }

    protected override EndpointAddress CreateEndpoint()
    {
      // Unlike the other factories, this endpoint is fixed in code rather than read from settings,
      // so moving the service means changing this line.
      return new EndpointAddress("http://localhost:59750/Services/CuttingData");
    }

    protected override CuttingDataServiceClient CreateClient(WSHttpBinding binding, EndpointAddress endpoint)
    {
      return new CuttingDataServiceClient(binding, endpoint);
    }

    protected override string GetServerVersion(CuttingDataServiceClient client)
    {
      return client.GetVersion();        // may throw EndpointNotFoundException
    }

      /// <summary>
      /// Returns only after GetVersion has succeeded, or throws a timeout or initialization error
      /// from the base loop.
      /// </summary>
      public ICuttingDataService CreateClientInstance()
      {
        return GenerateClientInstance();
      }
    }
}

/*
 * Supplies the shared client factory with the assembly export service's binding, endpoint from
 * settings, client constructor and version probe; CreateClientInstance runs the base retry loop
 * over them and returns a client that has answered once.
 */
using System.ServiceModel;

using SelneVel.AssemblyExportService;

namespace SelneVel.Services.ClientFactories.AssemblyExport
{
  class AssemblyExportClientFactory : ServiceClientFactoryBase<AssemblyExportServiceClient, IAssemblyExportService>, IAssemblyExportClientFactory
  {
    protected override WSHttpBinding CreateBinding()
    {
        // Raises the receive limit from the WCF default of 65536 bytes to int.MaxValue, so large
        // replies such as the assembly package streams the session saves to disk are not rejected.
        return new WSHttpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
    }
      
    protected override EndpointAddress CreateEndpoint()
    {
      return new EndpointAddress(EldatixSettings.CoroPlusAssemblyExportAddress);
    }

    protected override AssemblyExportServiceClient CreateClient(WSHttpBinding binding, EndpointAddress endpoint)
    {
      return new AssemblyExportServiceClient(binding, endpoint);
    }

    protected override string GetServerVersion(AssemblyExportServiceClient client)
    {
      return client.GetVersion();        // may throw EndpointNotFoundException
    }

      /// <summary>
      /// Blocks in the base retry loop for up to about 15 seconds and throws a communication
      /// exception if the service never answers.
      /// </summary>
      public IAssemblyExportService CreateClientInstance()
      {
        return GenerateClientInstance();
      }
    }
}

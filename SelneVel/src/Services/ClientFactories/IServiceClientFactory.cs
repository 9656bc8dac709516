/*
 * Declares one generic factory contract and four empty interfaces that fix its service type to the
 * registration, licensing, cutting data and assembly export contracts. This lets a factory for
 * each service be asked for by its own interface type.
 */
namespace SelneVel.Services.ClientFactories
{
  /// <summary>Creates a connected client of one service.</summary>
  interface IServiceClientFactory<TService> where TService : class
  {
    /// <summary>
    /// RegisteredSessionBase treats a null result as failed initialization.
    /// </summary>
    TService CreateClientInstance();
  }
}

namespace SelneVel.Services.ClientFactories.Registration
{
  interface IRegistrationClientFactory : IServiceClientFactory<SelneVel.RegistrationService.IRegistrationService>
  {
  }
}

namespace SelneVel.Services.ClientFactories.Licensing
{
  interface ILicensingClientFactory : IServiceClientFactory<SelneVel.LicensingService.ILicenseService>
  {
  }
}

namespace SelneVel.Services.ClientFactories.CuttingData
{
  interface ICuttingDataClientFactory : IServiceClientFactory<SelneVel.CuttingDataService.ICuttingDataService>
  {
  }
}

namespace SelneVel.Services.ClientFactories.AssemblyExport
{
  interface IAssemblyExportClientFactory : IServiceClientFactory<SelneVel.AssemblyExportService.IAssemblyExportService>
  {
  }
}

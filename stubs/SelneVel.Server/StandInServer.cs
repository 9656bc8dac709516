// Stand-in for the remote services of SelneVel: one Microsoft.AspNetCore host on 127.0.0.1 that serves
// the four SOAP services (SOAP 1.2 with WS-Addressing 1.0, DataContractSerializer), the notification
// hub and the page the cutting-data service sends the user to when it needs more input.
using System.Net;
using System.ServiceModel.Channels;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using SoapCore;

namespace SelneVel.Server
{
  public static class StandInServer
  {
    public const int CuttingDataPort = 59750;

    /// <summary>Builds the host, listening on 127.0.0.1 on each port given.</summary>
    public static WebApplication Build(params int[] ports)
    {
      var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = System.AppContext.BaseDirectory });
      builder.Logging.SetMinimumLevel(LogLevel.Warning);
      builder.WebHost.ConfigureKestrel(options =>
      {
        foreach (int port in ports)
        {
          options.Listen(IPAddress.Loopback, port);
        }
      });

      builder.Services.AddSoapCore();
      builder.Services.AddHttpContextAccessor();
      builder.Services.AddSingleton<NotificationHubStandIn>();
      builder.Services.AddSingleton<RegistrationStandIn>();
      builder.Services.AddSingleton<LicenseStandIn>();
      builder.Services.AddSingleton<CuttingDataStandIn>();
      builder.Services.AddSingleton<AssemblyExportStandIn>();
      builder.Services.AddSingleton<RegistrationService.IRegistrationService>(s => s.GetRequiredService<RegistrationStandIn>());
      builder.Services.AddSingleton<LicensingService.ILicenseService>(s => s.GetRequiredService<LicenseStandIn>());
      builder.Services.AddSingleton<CuttingDataService.ICuttingDataService>(s => s.GetRequiredService<CuttingDataStandIn>());
      builder.Services.AddSingleton<AssemblyExportService.IAssemblyExportService>(s => s.GetRequiredService<AssemblyExportStandIn>());

      var app = builder.Build();

      var encoder = new SoapEncoderOptions { MessageVersion = MessageVersion.Soap12WSAddressing10 };
      ((IApplicationBuilder) app).UseSoapEndpoint<RegistrationService.IRegistrationService>("/Services/Registration", encoder, SoapSerializer.DataContractSerializer);
      ((IApplicationBuilder) app).UseSoapEndpoint<LicensingService.ILicenseService>("/Services/License", encoder, SoapSerializer.DataContractSerializer);
      ((IApplicationBuilder) app).UseSoapEndpoint<CuttingDataService.ICuttingDataService>("/Services/CuttingData", encoder, SoapSerializer.DataContractSerializer);
      ((IApplicationBuilder) app).UseSoapEndpoint<AssemblyExportService.IAssemblyExportService>("/Services/AssemblyExport", encoder, SoapSerializer.DataContractSerializer);

      app.Services.GetRequiredService<NotificationHubStandIn>().Map(app);

      // The page that the user would complete a failed cutting-data request on.
      app.MapGet("/Validation/{correlationId}", (string correlationId, string coolant, CuttingDataStandIn cuttingData) =>
        cuttingData.CompleteValidation(correlationId, coolant)
          ? Results.Text("The cutting data is ready.")
          : Results.NotFound("Unknown request."));

      return app;
    }
  }
}

// Stand-ins for the remote SOAP services of SelneVel: registration, licence, cutting data and
// tool-assembly export. The licence service, and the export service whose answers depend on a
// licence, always refuse.
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using System.Threading;

using Microsoft.AspNetCore.Http;

namespace SelneVel.Server
{
  /// <summary>The tokens that one service handed out, each bound to the instance it was made for.</summary>
  class Tokens
  {
    readonly ConcurrentDictionary<string, string> instanceOfToken = new ConcurrentDictionary<string, string>();

    public string Issue(string instanceId)
    {
      if (string.IsNullOrEmpty(instanceId))
      {
        throw new FaultException("An instance id is required.");
      }

      string token = Guid.NewGuid().ToString("N");
      instanceOfToken[token] = instanceId;
      return token;
    }

    public bool IsValid(string token, string instanceId)
    {
      string owner;
      return token != null && instanceOfToken.TryGetValue(token, out owner) && owner == instanceId;
    }
  }

  public class RegistrationStandIn : RegistrationService.IRegistrationService
  {
    public string GetVersion()
    {
      return "1.0 (stand-in)";
    }

    public RegistrationService.RegistrationResponse Register(RegistrationService.RegistrationRequest request)
    {
      if (request == null || string.IsNullOrEmpty(request.ConsumerId))
      {
        throw new FaultException("A consumer id is required.");
      }

      return new RegistrationService.RegistrationResponse { InstanceId = Guid.NewGuid().ToString() };
    }
  }

  public class LicenseStandIn : LicensingService.ILicenseService
  {
    readonly Tokens tokens = new Tokens();
    int refusals;

    /// <summary>How many licences this server has refused.</summary>
    public int Refusals
    {
      get { return Volatile.Read(ref refusals); }
    }

    public string GetVersion()
    {
      return "1.0 (stand-in)";
    }

    public LicensingService.InitializeResponseData Initialize(LicensingService.InitializeRequestData input)
    {
      return new LicensingService.InitializeResponseData { Token = tokens.Issue(input?.InstanceId) };
    }

    public LicensingService.LicenseResponseData SendLicenseData(LicensingService.LicenseData licenseData, LicensingService.RequestData requestData)
    {
      Interlocked.Increment(ref refusals);
      throw new FaultException("This server grants no licence.");
    }
  }

  public class AssemblyExportStandIn : AssemblyExportService.IAssemblyExportService
  {
    readonly Tokens tokens = new Tokens();

    public string GetVersion()
    {
      return "1.0 (stand-in)";
    }

    public AssemblyExportService.InitializeResponseData Initialize(AssemblyExportService.InitializeRequestData input)
    {
      return new AssemblyExportService.InitializeResponseData { Token = tokens.Issue(input?.InstanceId) };
    }

    public AssemblyExportService.AssemblyList GetAssemblyList(AssemblyExportService.RequestData requestData, string gtcNode, DateTime? changedSince)
    {
      throw new FaultException("No licence for this installation.");
    }

    public AssemblyExportService.AssemblyPackage GetAssembly(string assemblyId, AssemblyExportService.RequestData requestData)
    {
      throw new FaultException("No licence for this installation.");
    }
  }

  /// <summary>
  /// Cutting data for drilling, worked out from the request: spindle speed from cutting speed and
  /// diameter, feed rate from feed per revolution. A request without coolant fails validation: its
  /// answer names a page where the user completes it; once completed, the hub tells the client
  /// (CuttingDataReady) and the data is served by correlation id.
  /// </summary>
  public class CuttingDataStandIn : CuttingDataService.ICuttingDataService
  {
    class PendingRequest
    {
      public CuttingDataService.DrillingInput Input;
      public string InstanceId;
      public bool Completed;
    }

    readonly Tokens tokens = new Tokens();
    readonly ConcurrentDictionary<string, PendingRequest> pending = new ConcurrentDictionary<string, PendingRequest>();
    readonly IHttpContextAccessor httpContext;
    readonly NotificationHubStandIn hub;

    public CuttingDataStandIn(IHttpContextAccessor httpContext, NotificationHubStandIn hub)
    {
      this.httpContext = httpContext;
      this.hub = hub;
    }

    public string GetVersion()
    {
      return "1.0 (stand-in)";
    }

    public CuttingDataService.InitializeResponseData Initialize(CuttingDataService.InitializeRequestData input)
    {
      return new CuttingDataService.InitializeResponseData { Token = tokens.Issue(input?.InstanceId) };
    }

    public CuttingDataService.DrillingOutput GetCuttingDataForDrilling(CuttingDataService.DrillingInput input)
    {
      CheckToken(input.RequestData);

      if (input.CoolantStyle == CuttingDataService.CoolantStyle.Undefined)
      {
        string correlationId = Guid.NewGuid().ToString("N");
        pending[correlationId] = new PendingRequest { Input = input, InstanceId = input.RequestData.InstanceId };
        var request = httpContext.HttpContext.Request;

        return new CuttingDataService.DrillingOutput
        {
          CuttingResponseData = new CuttingDataService.CuttingResponseData
          {
            QueryResultState = CuttingDataService.QueryResultState.ValidationFailed,
            CorrelationId = correlationId,
            Url = request.Scheme + "://" + request.Host + "/Validation/" + correlationId
          }
        };
      }

      return Calculate(input);
    }

    public CuttingDataService.DrillingOutput GetCuttingDataForDrillingByCorrelationId(string correlationId, CuttingDataService.RequestData requestData)
    {
      CheckToken(requestData);

      PendingRequest request;
      if (correlationId == null || !pending.TryGetValue(correlationId, out request) || !request.Completed ||
          request.InstanceId != requestData.InstanceId)
      {
        return Answer(CuttingDataService.QueryResultState.NothingFound);
      }

      pending.TryRemove(correlationId, out request);
      return Calculate(request.Input);
    }

    /// <summary>Completes a request that failed validation with the coolant chosen on the page (external if none).</summary>
    public bool CompleteValidation(string correlationId, string coolant)
    {
      PendingRequest request;
      if (!pending.TryGetValue(correlationId, out request))
      {
        return false;
      }

      CuttingDataService.CoolantStyle style;
      request.Input.CoolantStyle = Enum.TryParse(coolant, true, out style) && style != CuttingDataService.CoolantStyle.Undefined
        ? style
        : CuttingDataService.CoolantStyle.EXT;
      request.Completed = true;

      hub.Notify(request.InstanceId, "CuttingDataReady", correlationId, correlationId);
      return true;
    }

    void CheckToken(CuttingDataService.RequestData requestData)
    {
      if (requestData == null || !tokens.IsValid(requestData.Token, requestData.InstanceId))
      {
        throw new FaultException<CuttingDataService.SecurityException>(
          new CuttingDataService.SecurityException { Message = "Unknown or expired token." },
          new FaultReason("Unknown or expired token."));
      }
    }

    static CuttingDataService.DrillingOutput Calculate(CuttingDataService.DrillingInput input)
    {
      if (input.Diameter <= 0 || input.CuttingSpeed <= 0 || input.FeedPerRevolution <= 0)
      {
        return Answer(CuttingDataService.QueryResultState.NothingFound);
      }

      double spindleSpeed = input.CuttingSpeed * 1000.0 / (Math.PI * input.Diameter);
      var output = Answer(CuttingDataService.QueryResultState.Ok);
      output.SpindleSpeed = Math.Round(spindleSpeed, 1);
      output.FeedRate = Math.Round(spindleSpeed * input.FeedPerRevolution, 1);
      output.CoolantStyle = input.CoolantStyle;
      return output;
    }

    static CuttingDataService.DrillingOutput Answer(CuttingDataService.QueryResultState state)
    {
      return new CuttingDataService.DrillingOutput
      {
        CuttingResponseData = new CuttingDataService.CuttingResponseData { QueryResultState = state }
      };
    }
  }
}

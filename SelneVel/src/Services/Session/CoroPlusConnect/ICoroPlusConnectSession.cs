/*
 * Session for the assembly export service, licensed through its base class. It lists assemblies as
 * lightweight wrappers and downloads assembly packages into uniquely named zip files in the temp
 * folder, returning their paths. Each service call first sends the license if needed; on any
 * FaultException it resets the token and tries once more without resending, wrapping a second
 * failure in a query or retrieval error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;

using SelneVel.Services.ClientFactories.AssemblyExport;
using SelneVel.AssemblyExportService;

namespace SelneVel.Services.Session.CoroPlusConnect
{
    internal interface ICoroPlusConnectSession : ISession, IDisposable
    {
        IEnumerable<ICoroPlusAssembly> GetAssemblies();
        string ImportAssembly(string assemblyId);
        IEnumerable<string> ImportAssemblies(IEnumerable<string> assemblyIds);
    }

    /// <summary>
    /// Read-only adapter over a service assembly record; Name maps to the record's Description and
    /// GtcNode to its GTCNode.
    /// </summary>
    internal class CoroPlusAssembly : ICoroPlusAssembly
    {
    private readonly Assembly backingAssembly;

    public CoroPlusAssembly(Assembly backingAssembly)
      {
        this.backingAssembly = backingAssembly;
      }

      public string Id
      {
        get
        {
          return backingAssembly.Id;
        }
      }

      public string Name
      {
        get
        {
          return backingAssembly.Description;
        }
      }

      public string GtcNode
      {
        get
        {
          return backingAssembly.GTCNode;
        }
      }

      public DateTime LastChanged
      {
        get
        {
          return backingAssembly.LastChanged;
        }
      }

    }

    internal class CoroPlusConnectSession : LicensedSessionBase<IAssemblyExportService>, ICoroPlusConnectSession
    {
      public CoroPlusConnectSession(LicensedSessionParams sessionParams) : base(new AssemblyExportClientFactory(), sessionParams)
      {
      }

      /// <summary>
      /// Same token exchange as the other sessions, against this service's Initialize call.
      /// </summary>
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
      /// Returns an empty string when the service sent Stream.Null; otherwise writes a new
      /// GUID-named zip in the temp folder and returns its path. The caller owns the file.
      /// </summary>
      static string SaveStreamToTempDirectory(Stream fileStream)
      {
        string fileName = string.Empty;
        if (fileStream != Stream.Null)
        {

          // save stream to file using guid as name
          fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
          using (FileStream file = new FileStream(fileName, FileMode.Create, System.IO.FileAccess.Write))
          {
            // Setting Position needs a seekable stream; a stream that cannot seek throws
            // NotSupportedException here.
            fileStream.Position = 0;
            fileStream.CopyTo(file);
          }
        }

        return fileName;
      }

      RequestData GetRequestData()
      {
        var generatedRequestData = GenerateRequestData();
        return new RequestData { ConsumerSignature = generatedRequestData.Signature, InstanceId = generatedRequestData.InstanceId, Token = generatedRequestData.AuthToken };
      }

      /// <summary>
      /// Select is lazy, so wrappers are built each time the caller enumerates the result, not
      /// during this call. An exception other than FaultException on the first try propagates
      /// unwrapped.
      /// </summary>
      IEnumerable<ICoroPlusAssembly> DoGetAssemblyData()
      {
        try
        {
          SendLicenseIfNeeded();
          var result = ServiceClient.GetAssemblyList(this.GetRequestData(), null, null);
          return result.Assemblies.Select(assembly => new CoroPlusAssembly(assembly));
        }
        catch(FaultException)
        {
          ResetAuthorizationToken();
          try
          {
            var result = ServiceClient.GetAssemblyList(this.GetRequestData(), null, null);
            return result.Assemblies.Select(assembly => new CoroPlusAssembly(assembly));
          }
          catch(System.Exception e)
          {
            throw new EldatixCommunicationException(EldatixCommunicationErrorCode.AssemblyQueryError, e);
          }
        }
      }


      /// <summary>
      /// A fault on the second try, or any other error, becomes an AssemblyRetrievalError; a
      /// non-fault error on the first try propagates as is.
      /// </summary>
      string DoGetAssembly(string assemblyId)
      {
        try
        {
          SendLicenseIfNeeded();
          var result = ServiceClient.GetAssembly(assemblyId, GetRequestData());
          return SaveStreamToTempDirectory(result.Package);
        }
        catch(FaultException)
        {
          // Try again if we are processing an expired token.
          ResetAuthorizationToken();
          try
          {
            var result = ServiceClient.GetAssembly(assemblyId, GetRequestData());
            return SaveStreamToTempDirectory(result.Package);
          }
          catch(System.Exception e)
          {
            throw new EldatixCommunicationException(EldatixCommunicationErrorCode.AssemblyRetrievalError, e);
          }
        }
      }

      /// <summary>
      /// Skips ids whose package was empty or whose file is gone: for ids a, b and c where b
      /// returns Stream.Null, the result holds only the paths for a and c. A thrown error ends the
      /// whole import and discards paths gathered so far.
      /// </summary>
      IEnumerable<string> DoImportAssemblies(IEnumerable<string> assemblyIds)
      {
        var result = new List<string>();
        foreach (var id in assemblyIds)
        {
          var path = DoGetAssembly(id);

          if (path != string.Empty && File.Exists(path))
          {
            result.Add(path);
          }
        }

        return result;
      }

      #region ICoroPlusConnectSession implementation

      public IEnumerable<ICoroPlusAssembly> GetAssemblies()
      {
        return DoGetAssemblyData();
      }

      /// <summary>
      /// Returns the saved file path, or an empty string when nothing was written.
      /// </summary>
      public string ImportAssembly(string assemblyId)
      {
        string path = DoGetAssembly(assemblyId);

        if( path != string.Empty && File.Exists(path) )
        {
          return path;
        }
 
        return string.Empty;
      }

      public IEnumerable<string> ImportAssemblies(IEnumerable<string> assemblyIds)
      {
        return DoImportAssemblies(assemblyIds);
      }

      #endregion ICoroPlusConnectSession implementation

      /// <summary>
      /// Disposes the shared notification hub inherited from the base class.
      /// </summary>
      public void Dispose()
      {
        NotificationHub.Dispose();
      }

  }
    
}

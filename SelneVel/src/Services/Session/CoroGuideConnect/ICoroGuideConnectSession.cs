/*
 * Session for the drilling cutting-data service, registered through the base class and listening
 * for hub notifications. RetrieveData sends the request with fresh request data; if the service
 * reports failed validation, the user is sent to a web page and the call waits for a hub
 * notification, then fetches the result by correlation id. A security fault on the first try
 * resets the token and runs the whole request once more.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;

using SelneVel.Services.Notification;
using SelneVel.Services.Session.Registration;

using SelneVel.Services.ClientFactories.CuttingData;
using SelneVel.CuttingDataService;

namespace SelneVel.Services.Session.CoroGuideConnect
{
    internal interface ICoroGuideConnectSession : ISession, IDisposable
    {
        DrillingOutput RetrieveData (DrillingInput input);
    }

    /// <summary>
    /// Builds its own cutting-data client factory; the registration session, notification hub and
    /// service client come from the base class.
    /// </summary>
    internal class CoroGuideConnectSession : RegisteredSessionBase<ICuttingDataService>, ICoroGuideConnectSession
    {
        public CoroGuideConnectSession(RegisteredSessionParams sessionParams) : base(new CuttingDataClientFactory(), sessionParams)
        {
        }

        /// <summary>
        /// The hub watch starts only after base initialization succeeds, using the registered
        /// instance id as the client id for notifications.
        /// </summary>
        protected override bool DoInitialize()
        {
          bool result = base.DoInitialize();

          if (result)
          {
            NotificationHub.WatchForNotifications(RegistrationSession.InstanceId);
          }

          return result;
        }

        /// <summary>
        /// Exchanges the consumer signature and instance id for a service token through the
        /// Initialize call.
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
        /// Lazy initialization: the first request triggers Initialize if no client exists yet.
        /// </summary>
        void PrepForServiceRequest()
        {
          if(ServiceClient == null)
          {
            Initialize();
          }
        }

      /// <summary>
      /// Maps the base class's generated signature, instance id and token into this service's
      /// RequestData type.
      /// </summary>
      RequestData GetRequestData()
      {
        var generatedRequestData = GenerateRequestData();
        return new RequestData { ConsumerSignature = generatedRequestData.Signature, InstanceId = generatedRequestData.InstanceId, Token = generatedRequestData.AuthToken };
      }

      /// <summary>
      /// Retries once only for a FaultException&lt;SecurityException&gt;, after resetting the
      /// token; other first-try exceptions propagate unchanged, and a second failure is logged and
      /// rethrown. The retry calls the worker again from the start, so it builds new request data.
      /// </summary>
      TOutput ExecuteDataRequest<TInput, TOutput> (TInput inputValue, Func<TInput, TOutput> workerFunc)
      {
        TOutput result =  default(TOutput);
        try
        {
          result = workerFunc(inputValue);
        }
        catch(FaultException<SecurityException>)
        {
          ResetAuthorizationToken();
          try
          {
            result = workerFunc(inputValue);
          }
          catch(System.Exception e)
          {
            Logger.WriteLine("CoroGuideConnectSession - error executing request: " + e.Message);
            throw;
          }
        }

        return result;
      }

      /// <summary>
      /// Returns true only when a CuttingDataReady or CuttingDataExpired notification carries this
      /// correlation id; an address that is not absolute http or https returns false without
      /// opening anything.
      /// </summary>
      bool GetAlternativeFlowData(string url, string correlationId)
      {
        Uri flowUri;
        if(!Uri.TryCreate(url, UriKind.Absolute, out flowUri) ||
           (flowUri.Scheme != Uri.UriSchemeHttp && flowUri.Scheme != Uri.UriSchemeHttps))
        {
          Logger.WriteLine("CoroGuideConnectSession - alternative flow address is not a web address: " + url);
          return false;
        }

        bool waitForData = true;
        bool cuttingDataRecieved = false;

        // Any Ready or Expired notification ends the wait; the result is true only if its
        // parameter equals the correlation id.
        Action<INotification> notificationReceivedAction = (INotification msg) =>
                                                           {
                                                             if(msg.CommandName == "CuttingDataReady" ||
                                                                msg.CommandName == "CuttingDataExpired")
                                                             {
                                                               cuttingDataRecieved = msg.CommandParameter == correlationId;
                                                               waitForData = false;
                                                             }
                                                           };

        this.NotificationHub.NotificationReceived += notificationReceivedAction;

        // Opens the address with the shell's default handler, then spins on a volatile read of the
        // flag; the wait ends only when a matching notification arrives, and the handler is
        // removed afterward.
        Process.Start(new ProcessStartInfo(flowUri.AbsoluteUri) { UseShellExecute = true });

        // Wait for a response
        do
        {
        }
        while(System.Threading.Volatile.Read(ref waitForData));

        this.NotificationHub.NotificationReceived -= notificationReceivedAction;

        return cuttingDataRecieved;
      }

      /// <summary>
      /// Example: a first query with state ValidationFailed, URL u and correlation id c opens u;
      /// once a notification with parameter c arrives, the data is fetched again by c with new
      /// request data.
      /// </summary>
      DrillingOutput DoRetrieveData (DrillingInput input)
      {
        PrepForServiceRequest();
        input.RequestData = GetRequestData();

        var result = ServiceClient.GetCuttingDataForDrilling(input);

        if(result.CuttingResponseData.QueryResultState == QueryResultState.ValidationFailed)
        {  
          if(GetAlternativeFlowData(result.CuttingResponseData.Url, result.CuttingResponseData.CorrelationId))
          {
            result = ServiceClient.GetCuttingDataForDrillingByCorrelationId(result.CuttingResponseData.CorrelationId, GetRequestData());
          }
        }

        return result;
      }


      public DrillingOutput RetrieveData (DrillingInput input)
        {
          return ExecuteDataRequest<DrillingInput, DrillingOutput>(input, DoRetrieveData);
        }

        /// <summary>
        /// Disposes the shared notification hub, which stops its subscriber and reconnect loop.
        /// </summary>
        public void Dispose()
        {
         NotificationHub.Dispose();
        }

  }
 
}

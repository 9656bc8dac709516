/*
 * Builds a WCF client for any service through four abstract steps and retries until the service
 * answers or a 15-second timer fires. GenerateClientInstance creates the endpoint, wrapping a
 * failure as a connection-initialization error, then the binding, then loops creating a client and
 * calling GetServerVersion, whose first call opens the channel. Endpoint-not-found and wrapped
 * HTTP request failures lead to a growing pause and another attempt; any other exception ends the
 * loop at once. Timings go to Trace, and a timeout without an opened client raises
 * ConnectionInitializationTimeout.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using System.Timers;

namespace SelneVel.Services.ClientFactories
{
  abstract class ServiceClientFactoryBase<TClient,TService> where TClient : ClientBase<TService> where TService : class
  {
      protected abstract WSHttpBinding CreateBinding();

      protected abstract EndpointAddress CreateEndpoint();

      protected abstract TClient CreateClient(WSHttpBinding binding, EndpointAddress endpoint);

      protected abstract string GetServerVersion(TClient client);

      /// <summary>
      /// Subclasses call this from their public CreateClientInstance; it either returns a client
      /// that answered the version call or throws a communication exception.
      /// </summary>
      protected TClient GenerateClientInstance()
      {
        TimeSpan totalExceptionTime  = TimeSpan.Zero;   // Time spent hammering the network
        TimeSpan totalSleepTime = TimeSpan.Zero;   // Time we've spent trying ot ease up on the network.

        DateTime startTime = DateTime.Now;
        TimeSpan openTime  = TimeSpan.Zero;
        TimeSpan createTime = TimeSpan.Zero;
        int openTimeoutInSeconds = 15;
        int sleepDurationInMsecs = 1000;

        string serverVersion = string.Empty;

        TClient          client   = null;
        EndpointAddress  endpoint;
        WSHttpBinding    binding;

        try
        {
          endpoint = CreateEndpoint();
        }
        catch (Exception e)
        {
          throw new EldatixCommunicationException (EldatixCommunicationErrorCode.ConnectionInitializationError, e);
        }

        binding  = CreateBinding();

        Trace.WriteLine("EndpointAddress: " + endpoint);
        Trace.WriteLine("Binding: " + binding);

        bool hasElapsed = false;

        // One-shot timer: AutoReset is false, so the handler runs once and only sets the flag the
        // loop checks.
        var timer = new System.Timers.Timer(openTimeoutInSeconds*1000);
        
        timer.Elapsed += (object o, ElapsedEventArgs e) => 
                         {
                           hasElapsed = true;
                         };

        timer.AutoReset = false;
        timer.Enabled = true;

        // The flag is checked only here, so an attempt or pause already under way finishes before
        // the timeout is noticed.
        while(client == null && !hasElapsed)
        {
          DateTime createStartTime = DateTime.Now;

          try
          {
            client  = CreateClient(binding, endpoint);
 
            // The version call is the first real request; a client counts as connected only once
            // it returns.
            serverVersion = GetServerVersion(client);

            DateTime endTime = DateTime.Now;
            createTime = endTime - createStartTime;
            openTime = endTime - startTime;
          }
          catch(CommunicationException e) when (e is EndpointNotFoundException || e.InnerException is System.Net.Http.HttpRequestException)
          {
            totalExceptionTime += DateTime.Now - createStartTime;

            Trace.WriteLine("Retrying connection to the service.  EndpointNotFoundExceptions are ok.");

            // Clearing the client keeps the loop running and drops the failed instance.
            client = null;

            // The running total grows by one second per failure and each pause sleeps the whole
            // total: failures one to five pause 1, 2, 3, 4 and 5 seconds, 15 seconds together,
            // which already fills the timer's window.
            totalSleepTime += new TimeSpan(0, 0, 0, 0, sleepDurationInMsecs);
            Thread.Sleep(totalSleepTime);
          }
          catch(Exception e)
          {
            throw new EldatixCommunicationException(EldatixCommunicationErrorCode.ConnectionInitializationError, e);
          }
        }

        timer.Dispose();

        Trace.WriteLine("SleepDuration\tTotalExceptionTime\tTotalSleepTime\tOpenTime\tCreateTime");
        Trace.Write(sleepDurationInMsecs + "\t");
        Trace.Write(totalExceptionTime + "\t");
        Trace.Write(totalSleepTime + "\t");
        Trace.WriteIf(client != null, createTime + "\t");

        Trace.WriteLineIf(client != null, openTime);
        Trace.WriteLine("");

        Trace.WriteLineIf(hasElapsed, "Timed out connecting to the Cutting Data Service.");
        Trace.WriteLineIf(client == null, "client == null");

        if (client != null)
        {
          Trace.WriteLine("Server Version = " + serverVersion);
          Trace.WriteLine("client.State = " + client.State);
        }

        // If the timer never fired the loop ended with a client, which is returned whatever its
        // state; after a timeout only a client in the Opened state is returned.
        if ((client == null || client.State != CommunicationState.Opened) && hasElapsed)
        {
          throw new EldatixCommunicationException(EldatixCommunicationErrorCode.ConnectionInitializationTimeout);
        }

        return client;
      }
    }
}

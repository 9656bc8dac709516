/*
 * Wraps a SignalR hub connection for one client id: Subscribe sets a client id header, routes
 * Notify messages to a callback and starts the connection. Each time the connection reaches
 * Connected, a synthetic Connected notification is sent to the same callback, and when the
 * connection closes it is restarted after three seconds until Dispose turns that off.
 */
using System;
using System.Threading;

using Microsoft.AspNet.SignalR.Client;

namespace SelneVel.Services.Notification
{
  class NotificationHubSubscriber : IDisposable
  {
      private readonly HubConnection hubConnection;
      private readonly IHubProxy hubProxy;
      private Action<INotification> notificationAction;

      private bool autoReconnect;

      public NotificationHubSubscriber(string serverUrl, string hubName)
      {
        this.autoReconnect = true;
        this.hubConnection = new HubConnection(serverUrl);
        // Attached before any start so a closed connection is always restarted while autoReconnect
        // is true.
        this.hubConnection.Closed += Reconnect;
        this.hubConnection.StateChanged += ConnectionStateChanged;
        this.hubProxy = this.hubConnection.CreateHubProxy(hubName);
      }

    public void Subscribe (string clientId, Action<INotification> action, CancellationToken cancellationToken = default(CancellationToken))
    {
      this.notificationAction = action;
      // The header must be present before Start, since the server sees it only during the
      // connection handshake.
      this.hubConnection.Headers.Add("clientid", clientId);
      // Handler registration must precede Start for messages to reach the callback.
      this.hubProxy.On<Notification>("Notify",
                                val =>
                                {
                                  this.notificationAction(val);
                                });
      // Blocks the calling thread until the start completes or the token is cancelled.
      this.hubConnection.Start().Wait(cancellationToken);
    }

    /// <summary>
    /// Also fires after each restart, so listeners get a Connected notification on every reconnect,
    /// not only the first.
    /// </summary>
    private void ConnectionStateChanged(StateChange stateInfo)
    {
      if(stateInfo.NewState == ConnectionState.Connected)
      {
        if(this.notificationAction != null)
        {
          this.notificationAction(new Notification {CommandName = "Connected"});
        }
      }
    }

    private void Reconnect()
    {
      if (autoReconnect == false)
        {
          return;
        }

        // Waits three seconds, then blocks on a restart; it runs inside the Closed event.
        Thread.Sleep(3000);
        this.hubConnection.Start().Wait();
      }

      public void Dispose()
      {
        // The flag is cleared before disposing, because disposing can raise Closed and the handler
        // must then return instead of restarting.
        autoReconnect = false;
        this.hubConnection?.Dispose();
      }
   }

}

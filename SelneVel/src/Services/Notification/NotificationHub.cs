/*
 * Owns at most one hub subscriber and relays each message it receives to the NotificationReceived
 * event. Starting a new watch disposes any earlier subscriber first, and Dispose tears the current
 * one down.
 */
using System;
using System.Threading.Tasks;

namespace SelneVel.Services.Notification
{

  class NotificationHub : INotificationHub
  {

    private const string HubName = "AdveonConsumerNotificationHub";

    NotificationHubSubscriber subscriber;

    /// <summary>
    /// Copies nothing before the null check, so it raises to whatever handlers are attached at that
    /// moment.
    /// </summary>
    void RaiseNotification (INotification notification)
    {
      if(NotificationReceived != null)
      {
        NotificationReceived(notification);
      }
    }

    public event Action<INotification> NotificationReceived;

    /// <summary>
    /// async void: callers cannot await it or see failures; any exception from creating or
    /// subscribing is swallowed and leaves no subscriber.
    /// </summary>
    public  async void WatchForNotifications (string clientId)
    {
      try
      {
        if(subscriber != null)
        {
          subscriber.Dispose();
          subscriber = null;
        }
        
        subscriber  = new NotificationHubSubscriber(EldatixSettings.NotificationHubAddress, HubName);
        
        // Subscribe blocks until the connection has started, so it runs on a pool thread and the
        // caller returns at the first await.
        await Task.Factory.StartNew(() => { subscriber.Subscribe(clientId, RaiseNotification); });
      }
      catch(Exception)
      {
        if(subscriber != null)
        {
          subscriber.Dispose();
          subscriber = null;
        }
      }
    }

    public void Dispose()
    {
      if(subscriber != null)
      {
        subscriber.Dispose();
        subscriber = null;
      }
    }
  }
}

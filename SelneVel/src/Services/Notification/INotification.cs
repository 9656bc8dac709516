/*
 * A notification is a set of string fields. The hub raises NotificationReceived once per
 * notification after WatchForNotifications is given a client id.
 */
using System;

namespace SelneVel.Services.Notification
{
  interface INotification
  {
    string CorrelationId { get; }
    string CommandName { get; }
    string CommandParameter { get; }
    string Application { get; }
    string Module { get; }
    string ConsumerSystem { get; }
    string Version { get; }
  }

  interface INotificationHub : IDisposable
  {
    event Action<INotification> NotificationReceived;
    void WatchForNotifications(string clientId);
  }
}

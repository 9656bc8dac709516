/*
 * Carries one message pushed by the notification hub, deserialized from JSON by its short property
 * names. Sessions branch on CommandName, and CommandParameter carries a value such as a
 * correlation id.
 */
using System;

using Newtonsoft.Json;

namespace SelneVel.Services.Notification
{
  [Serializable]
  class Notification : INotification
  {
    /// <summary>
    /// These short keys are the wire names in incoming messages; changing them stops the matching
    /// fields from being filled.
    /// </summary>
    [JsonProperty("corid")]
    public string CorrelationId { get; set; }

    [JsonProperty("cmd")]
    public string CommandName { get; set; }

    [JsonProperty("cmdprm")]
    public string CommandParameter { get; set; }

    [JsonProperty("app")]
    public string Application { get; set; }

    [JsonProperty("module")]
    public string Module { get; set; }

    [JsonProperty("sys")]
    public string ConsumerSystem { get; set; }

    [JsonProperty("ver")]
    public string Version { get; set; }

    /// <summary>
    /// Log text only; CommandParameter is left out of it.
    /// </summary>
    public override string ToString()
    {
      return string.Format("CommandName='{0}' CorrelationID:'{1}' Application:'{2}' Module:'{3}' ConsumerSystem:'{4}' Version:'{5}'",
        CommandName,
        CorrelationId,
        Application,
        Module,
        ConsumerSystem,
        Version);
    }
  }
}

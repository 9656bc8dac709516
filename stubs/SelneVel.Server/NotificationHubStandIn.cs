// Stand-in for the remote notification hub of SelneVel: the smallest responder of the classic
// SignalR 2.x protocol that its client accepts (negotiate, connect over server-sent events, start,
// abort, ping). It only pushes: each notification goes as a hub call of `Notify` to every connection
// of the client id that the client sends in its `clientid` header, and waits for the first one if
// that client is not connected yet.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace SelneVel.Server
{
  public class NotificationHubStandIn
  {
    class HubClient
    {
      public string ClientId;
      public string HubName;
      public readonly Channel<string> Messages = Channel.CreateUnbounded<string>();
      public readonly CancellationTokenSource Aborted = new CancellationTokenSource();
      public bool Streaming;
    }

    readonly ConcurrentDictionary<string, HubClient> connections = new ConcurrentDictionary<string, HubClient>();
    readonly ConcurrentDictionary<string, ConcurrentQueue<Dictionary<string, string>>> waiting =
      new ConcurrentDictionary<string, ConcurrentQueue<Dictionary<string, string>>>();
    readonly object sync = new object();
    long messageId;

    /// <summary>
    /// No /signalr/send route is mapped, so hub method calls from the client get 404 here, where a
    /// classic SignalR 2.x server would dispatch them to the hub.
    /// </summary>
    public void Map(WebApplication app)
    {
      app.MapGet("/signalr/negotiate", Negotiate);
      app.MapGet("/signalr/connect", Connect);
      // Reconnect is served exactly like connect and ignores the messageId the client sends,
      // whereas a classic SignalR server resumes the stream from that cursor.
      app.MapGet("/signalr/reconnect", Connect);
      app.MapGet("/signalr/start", (HttpContext context) =>
        Find(context) == null ? Results.NotFound() : Response("started"));
      app.MapGet("/signalr/ping", () => Response("pong"));
      app.MapMethods("/signalr/abort", new[] { "GET", "POST" }, (HttpContext context) =>
      {
        HubClient client = Find(context);
        if (client != null && connections.TryRemove(context.Request.Query["connectionToken"], out client))
        {
          client.Aborted.Cancel();
        }
        return Results.Ok();
      });
    }

    /// <summary>Pushes a notification to the client with this id.</summary>
    public void Notify(string clientId, string command, string parameter, string correlationId)
    {
      var notification = new Dictionary<string, string> { { "cmd", command }, { "cmdprm", parameter }, { "corid", correlationId } };

      lock (sync)
      {
        var targets = connections.Values.Where(c => c.ClientId == clientId && c.Streaming).ToList();
        if (targets.Count == 0)
        {
          waiting.GetOrAdd(clientId ?? string.Empty, _ => new ConcurrentQueue<Dictionary<string, string>>()).Enqueue(notification);
          return;
        }
        foreach (var client in targets)
        {
          Send(client, notification);
        }
      }
    }

    // Dictionary keys keep their case in the JSON that Results.Json writes (property names would not).
    static IResult Response(string value)
    {
      return Results.Json(new Dictionary<string, string> { { "Response", value } });
    }

    IResult Negotiate(HttpContext context)
    {
      var client = new HubClient { ClientId = context.Request.Headers["clientid"], HubName = "hub" };
      try
      {
        using (var data = JsonDocument.Parse((string) context.Request.Query["connectionData"] ?? "[]"))
        {
          client.HubName = data.RootElement.EnumerateArray().Select(h => h.GetProperty("Name").GetString()).FirstOrDefault() ?? client.HubName;
        }
      }
      catch (JsonException)
      {
        return Results.BadRequest();
      }

      string token = Guid.NewGuid().ToString("N");
      connections[token] = client;

      return Results.Json(new Dictionary<string, object>
      {
        { "Url", "/signalr" },
        { "ConnectionToken", token },
        { "ConnectionId", token },
        { "KeepAliveTimeout", null },
        { "DisconnectTimeout", 30.0 },
        { "ConnectionTimeout", 110.0 },
        { "TryWebSockets", false },
        { "ProtocolVersion", (string) context.Request.Query["clientProtocol"] ?? "1.5" },
        { "TransportConnectTimeout", 5.0 },
        { "LongPollDelay", 0.0 }
      });
    }

    async Task Connect(HttpContext context)
    {
      HubClient client = Find(context);
      // Only the serverSentEvents transport is accepted; longPolling, foreverFrame and webSockets,
      // which a classic SignalR 2.x server also offers, get 400 here.
      if (client == null || context.Request.Query["transport"] != "serverSentEvents")
      {
        context.Response.StatusCode = StatusCodes.Status400BadRequest;
        return;
      }

      context.Response.ContentType = "text/event-stream";
      context.Response.Headers.CacheControl = "no-cache";
      await context.Response.WriteAsync("data: initialized\n\n");
      await context.Response.WriteAsync("data: " + JsonSerializer.Serialize(new { C = NextId(), S = 1, M = new object[0] }) + "\n\n");
      await context.Response.Body.FlushAsync();

      lock (sync)
      {
        client.Streaming = true;
        ConcurrentQueue<Dictionary<string, string>> queue;
        if (client.ClientId != null && waiting.TryRemove(client.ClientId, out queue))
        {
          foreach (var notification in queue)
          {
            Send(client, notification);
          }
        }
      }

      using (var stop = CancellationTokenSource.CreateLinkedTokenSource(context.RequestAborted, client.Aborted.Token))
      {
        try
        {
          await foreach (string message in client.Messages.Reader.ReadAllAsync(stop.Token))
          {
            await context.Response.WriteAsync("data: " + message + "\n\n", stop.Token);
            await context.Response.Body.FlushAsync(stop.Token);
          }
        }
        catch (OperationCanceledException)
        {
        }
      }

      client.Streaming = false;
    }

    void Send(HubClient client, Dictionary<string, string> notification)
    {
      var call = new { H = client.HubName, M = "Notify", A = new object[] { notification } };
      client.Messages.Writer.TryWrite(JsonSerializer.Serialize(new { C = NextId(), M = new object[] { call } }));
    }

    HubClient Find(HttpContext context)
    {
      HubClient client;
      string token = context.Request.Query["connectionToken"];
      return token != null && connections.TryGetValue(token, out client) ? client : null;
    }

    string NextId()
    {
      return "s-0," + Interlocked.Increment(ref messageId).ToString("X");
    }
  }
}

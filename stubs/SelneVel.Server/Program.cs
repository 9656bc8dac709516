// Stand-in for the remote services of SelneVel: starts them all on 127.0.0.1 on the port given
// as the first argument (default 59750, the cutting-data port that the client names).
namespace SelneVel.Server
{
  public static class Program
  {
    public static void Main(string[] args)
    {
      int port = args.Length > 0 ? int.Parse(args[0]) : StandInServer.CuttingDataPort;
      var app = StandInServer.Build(port);
      System.Console.WriteLine("Stand-in services listening on http://127.0.0.1:" + port + "/");
      app.Run();
    }
  }
}

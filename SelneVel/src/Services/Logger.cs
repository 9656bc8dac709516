/*
 * Writes messages through Trace under a fixed category.
 */
using System.Diagnostics;

namespace SelneVel.Services
{
  static class Logger
  {
    public static void WriteLine(string message)
    {
      Trace.WriteLine(message, "SelneVel");
    }
  }
}

/*
 * A read-only view of one listed assembly.
 */
using System;

namespace SelneVel.Services.Session.CoroPlusConnect
{
  interface ICoroPlusAssembly
  {
    string Id { get; }
    string Name { get; }
    string GtcNode { get; }
    DateTime LastChanged { get; }
  }
}

/*
 * RegisteredSessionBase returns early from Initialize once Initialized is true.
 */
namespace SelneVel.Services.Session
{
  interface ISession
  {
    bool Initialized { get; }
    void Initialize();
  }
}

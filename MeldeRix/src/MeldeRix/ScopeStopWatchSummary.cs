using System.Diagnostics;

namespace MeldeRix
{
  /// <summary>
  /// Contains elapsed time for a global stopwatch and a specifc stopwatch.
  /// </summary>
  public class ScopeStopWatchSummary
  {
    internal ScopeStopWatchSummary()
    {   
    }

    /// <summary>
    /// Starts the scope stopwatch. This should be called at the beginning of a scope.
    /// </summary>
    public void StartScope()
    {
      // Start and Stop accumulate across scopes because the stopwatch is never reset, so the
      // elapsed time is the sum of all scopes.
      m_scopeSw.Start();
    }

    /// <summary>
    /// Stops the scope stopwatch. This should be called at the end of a scope.
    /// </summary>
    public void StopScope()
    {
      m_scopeSw.Stop();
    }

    /// <summary>
    /// Stops the global stopwatch. This should be called at the end of a stream.
    /// </summary>
    public void StopStream()
    {
      m_streamSw.Stop();
    }

    /// <summary>
    /// Gets the number of milliseconds since the scope stopwatch started.
    /// </summary>
    /// <returns>The number of milliseconds since the scope stopwatch was started.</returns>
    public long GetScopeElapsedMilliSeconds()
    {
      return m_scopeSw.ElapsedMilliseconds;
    }

    /// <summary>
    /// Gets the number of milliseconds since the stream stopwatch was started.
    /// </summary>
    /// <returns>The mumber of millisenconds since the stream stopwatch was started.</returns>
    public long GetStreamElapsedMilliSeconds()
    {
      return m_streamSw.ElapsedMilliseconds;
    }

    #region Fields
    private Stopwatch m_scopeSw = new Stopwatch();

    /// <summary>
    /// The stream stopwatch starts when the object is created, whereas the scope stopwatch runs
    /// only between StartScope and StopScope.
    /// </summary>
    private Stopwatch m_streamSw = Stopwatch.StartNew();
    #endregion
  }
}

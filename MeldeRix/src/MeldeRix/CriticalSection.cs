using System;
using System.Linq;

namespace MeldeRix
{
  /// <summary>
  /// Encapsulate a win32 CriticalSection with an IDisposable class. Use this class with AutoCriticalSection
  /// for to ensure that the CriticalSection is properly unlocked.
  /// </summary>
  public partial class CriticalSection : IDisposable
  {
    #region Construction
    /// <summary>
    /// Destructor.
    /// </summary>
    ~CriticalSection()
    {
      Dispose(false);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Releases the native critical section.
    /// </summary>
    /// <param name="disposing">Whether to dispose managed resources.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      ReleaseNativeSection();
    }

    public void Dispose()
    {
      // Dispose of unmanaged resources.
      Dispose(true);

      // Suppress finalization.
      GC.SuppressFinalize(this);
    }

    #endregion

    #region Fields
    private unsafe misc.mwCriticalSection* m_pCriticalSection;
    #endregion
  }

  /// <summary>
  /// This class ensures that a CriticalSection is properly unlocked after the critical section is left.
  /// Use like this:
  /// using (AutoCriticalSection autoSection = new AutoCriticalSection(criticalSection))
  /// {
  ///   return something;
  /// }
  /// </summary>
  public class AutoCriticalSection : IDisposable
  {
    #region Construction
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="section">The CriticalSection to be unlocked automatically.</param>
    public AutoCriticalSection(CriticalSection section)
    {
      m_section = section;
      m_section.Lock();
    }
    #endregion

    #region Methods

    /// <summary>
    /// Dispose method to unlock CriticalSection.
    /// </summary>
    /// <param name="disposing">whether called from dispose method.</param>
    protected virtual void Dispose(bool disposing)
    {
      // Unlock runs only from an explicit Dispose and never from a finalizer, so an
      // AutoCriticalSection must be disposed, typically through a using block.
      if (disposing)
      {
        m_section.Unlock();
      }
    }

    public void Dispose()
    {
      // Dispose of unmanaged resources.
      Dispose(true);

      // Suppress finalization.
      GC.SuppressFinalize(this);
    }

    #endregion
    #region Fields
    CriticalSection m_section;
    #endregion
  }
}

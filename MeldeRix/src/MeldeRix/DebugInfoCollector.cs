/*
 * Accumulates a debug text, either appending lines or replacing it outright, and raises
 * CompleteInfoChanged after every change.
 */
using System;

namespace MeldeRix
{
  public class DebugInfoCollector
  {
    public DebugInfoCollector()
    {
    }

    public event EventHandler CompleteInfoChanged;

    public void AddDebugInfo(string str)
    {
      // A newline goes in only between entries. Example: "a" followed by "b" gives "a", newline,
      // "b", with no leading break.
      if (!String.IsNullOrEmpty(m_strDebugInfo))
        m_strDebugInfo += Environment.NewLine;
      m_strDebugInfo += str;

      FireCompleteInfoChanged();
    }

    public void ShowDebugInfo(string str)
    {
      m_strDebugInfo = str;
      FireCompleteInfoChanged();
    }

    public string CompleteInfo
    {
      get { return m_strDebugInfo; }
    }

    #region Private Members
    private string m_strDebugInfo = String.Empty;
    private void FireCompleteInfoChanged()
    {
      if (CompleteInfoChanged != null)
      {
        CompleteInfoChanged(this, EventArgs.Empty);
      }
    }
    #endregion
  }
}

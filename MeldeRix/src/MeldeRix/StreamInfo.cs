using System;

namespace MeldeRix
{
  /// <summary>
  /// Stream information.
  /// </summary>
  [Serializable]
  public class StreamInfo
  {
    /// <summary>
    /// Get or set the name of the stream.
    /// </summary>
    public String Name
    {
      // Name stays null until set.
      get { return m_name; }
      set { m_name = value; }
    }
    String m_name;
  }
}

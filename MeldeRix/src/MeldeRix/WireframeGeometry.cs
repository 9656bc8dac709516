using System;
using System.Collections.Generic;
using System.Drawing;
namespace MeldeRix
{
  /// <summary>
  /// Stores information for displaying a wireframe.
  ///
  /// The class maintains a collection of InteropPolylineF instances.
  /// </summary>
  [Serializable]
  public partial class WireframeGeometry : IDisposable
  {
    #region Construction

    /// <summary>
    /// The width starts at 1 and the color at the default Color.
    /// </summary>
    public WireframeGeometry(InteropPolylineF polyLine)
    {
      this.m_polyLines = new List<InteropPolylineF>();

      Width = 1;

      this.Add(polyLine);
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    public WireframeGeometry()
    {
      this.m_polyLines = new List<InteropPolylineF>();

      Width = 1;
    }
    #endregion

    #region Dispose
    /// <summary>
    /// Destructor.
    /// </summary>
    ~WireframeGeometry()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      // A List is not IDisposable, so this check never disposes anything; the method only drops
      // the collection. Any use after Dispose then fails because the list is null.
      var temp = m_polyLines as IDisposable;

      if (temp != null)
      {
        temp.Dispose();
      }

      m_polyLines = null;
    }

    /// <summary>
    /// Dispose method.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion 

    /// <summary>
    /// Gets or sets the color of the wireframe.
    /// </summary>
    public Color Color
    {
      get
      {
        return m_color;
      }

      set
      {
        m_color = value;
      }
    }

    /// <summary>
    /// Get or sets the width of the wireframe.
    /// </summary>
    public int Width
    {
      get
      {
        return m_width;
      }

      set
      {
        m_width = value;
      }
    }

    /// <summary>
    /// Triggered when the internal collection of InteropPolylineF instances changes.
    /// </summary>
    public event EventHandler CollectionChanged;

    /// <summary>
    /// Add a new polyline to the InteropPolylineF collection.
    /// </summary>
    /// <param name="polyLine">Instance of InteropPolylineF.</param>
    public void Add(InteropPolylineF polyLine)
    {
      m_polyLines.Add(polyLine);

      // CollectionChanged fires once for each Add.
      if (CollectionChanged != null)
      {
        CollectionChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Add a collection of new InteropPolylineF instances to the internal collection of InteropPolylineF instances.
    /// </summary>
    ///
    /// <param name="polyLines">Collection of InteropPolylineF instances.</param>
    public void AddRange(IEnumerable<InteropPolylineF> polyLines)
    {
      // AddRange raises CollectionChanged only once, after all polylines are added, even when the
      // sequence is empty.
      foreach (InteropPolylineF polyLine in polyLines)
      {
        m_polyLines.Add(polyLine);
      }

      if (CollectionChanged != null)
      {
        CollectionChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Gets access to the internal collection of InteropPolylineF instances.
    /// </summary>
    internal IEnumerable<InteropPolylineF> PolyLines
    {
      // This returns the live list, so callers see later additions.
      get
      {
        return this.m_polyLines;
      }
    }

    #region Fields
    private List<InteropPolylineF> m_polyLines;

    private Color m_color;

    private int m_width;
    #endregion
  }
}

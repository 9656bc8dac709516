using misc;
namespace MeldeRix
{
  /// <summary>
  /// information for inital scene view.
  /// </summary>
  public class SceneView
  {
    /// <summary>
    /// constructor of SceneView class.
    /// </summary>
    public SceneView()
    {
      Eye = new Vectorf();
      Center = new Vectorf();
      Up = new Vectorf();
      VirtualScreenWidth = 0.0f;
    }
    /// <summary>
    /// eye position.
    /// </summary>
    public Vectorf Eye
    {
      get { return m_pos; }
      set { m_pos = value; }
    }
    /// <summary>
    /// look at point.
    /// </summary>
    public Vectorf Center
    {
      get { return m_center; }
      set { m_center = value; }
    }
    /// <summary>
    /// up vector.
    /// </summary>
    public Vectorf Up
    {
      get { return m_up; }
      set { m_up = value; }
    }

    private Vectorf m_pos;
    private Vectorf m_center;
    private Vectorf m_up;
    /// <summary>
    /// Width of the virtual screen.
    /// </summary>
    public float VirtualScreenWidth
    {
      get { return m_virtualScreenWidth; }
      set { m_virtualScreenWidth = value; }
    }
    float m_virtualScreenWidth;
  }
}

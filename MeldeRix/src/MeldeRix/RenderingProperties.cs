using System;
using System.Collections.Generic;
using System.Drawing;

namespace MeldeRix
{
  /// <summary>
  /// Stores render property information for a LatheComponent.
  /// </summary>
  [Serializable]
  public struct DisplayInfo
  {
    public DisplayInfo(Color color)
    {
      this.m_color = color;
    }

    public Color Color
    {
      get
      {
        return this.m_color;
      }

      set
      {
        this.m_color = value;
      }
    }

    #region private members
    private Color m_color;
    #endregion
  }

  /// <summary>
  /// Class to store rendering information like color.
  /// </summary>
  public class RenderingProperties
  {
    /// <summary>
    /// constructor.
    /// </summary>
    public RenderingProperties()
    {
      renderingData = new Dictionary<LatheComponents, DisplayInfo>();
    }

    /// <summary>
    /// Adds a rendering property to the collection.
    /// </summary>
    ///
    /// <param name="comp">Rendering Property id.</param>
    /// <param name="color">Color of the rendering property.</param>
    public void AddDisplayInfo(LatheComponents comp, Color color)
    {
      var displayInfo = new DisplayInfo
        {
          Color = color
        };

      // Dictionary.Add throws when the component already has display info.
      renderingData.Add(comp, displayInfo);
    }

    /// <summary>
    /// Gets DisplayInfo for the passed in LatheComponents value. If not found, a default DisplayInfo.
    /// </summary>
    ///
    /// <param name="comp">The LatheComponent id to get display info for.</param>
    ///
    /// <returns>DisplayInfo containing color information.</returns>
    public DisplayInfo GetDisplayInfo(LatheComponents comp)
    {
      // When the component has no entry, the result is the default DisplayInfo, whose Color is the
      // empty Color.
      DisplayInfo displayInfo = new DisplayInfo();
      renderingData.TryGetValue(comp, out displayInfo);

      return displayInfo;
    }

    #region Private Members
    Dictionary<LatheComponents, DisplayInfo> renderingData;
    #endregion
  }
}

/*
 * Keeps overlay labels keyed by increasing integer ids, stacks new ones down the left edge, and
 * lets the user drag or delete them by window position. PickLabel is the hit test shared by Move
 * and Remove. It checks labels in the reverse of the dictionary's enumeration order. A drag is a
 * series of Move calls: the first picks the label under the previous pointer position, later calls
 * keep moving that label, and ResetMove ends the drag. Draw updates every label and clamps each to
 * the screen. It then draws all connecting lines, and only after that the overlay labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeRix.Math;
using MeldeRix.Util;
using MeldeRix.ZennomexSim;

namespace MeldeRix
{
  /// <summary>
  /// Keeps the labels shown on the machine view and lets the user move and remove them.
  /// </summary>
  public partial class MachineLabelHandler : IMachineLabelHandler
  {
    private Dictionary<int, IMachineLabel> m_labels;
    private int m_nextLabelId;
    private IMachineLabel m_lastMovedLabel;
    private IOpenGLUtilities m_openGLUtilities;

    public MachineLabelHandler(IOpenGLUtilities openGLUtilities)
    {
      m_labels = new Dictionary<int, IMachineLabel>();
      // Ids start at 0 and ClearLabels resets them, so ids are reused after a clear.
      m_nextLabelId = 0;
      m_openGLUtilities = openGLUtilities;
    }

    public virtual void ClearLabels()
    {
      m_labels.Clear();
      m_nextLabelId = 0;
    }

    public virtual void ResetMove()
    {
      m_lastMovedLabel = null;
    }

    public virtual void Move(int winX, int winY, int lastWinX, int lastWinY)
    {
      // Example: last position (100,50), current (110,45) gives a delta of (10,-5), added to the
      // label's top-left corner.
      Point2d<int> delta = new Point2d<int>(winX - lastWinX, winY - lastWinY);
      if (m_lastMovedLabel == null)
      {
        // Picks at the previous pointer position, where the drag step began.
        m_lastMovedLabel = PickLabel(new Point2d<int>(lastWinX, lastWinY));
      }
      if (m_lastMovedLabel != null)
      {
        m_lastMovedLabel.LabelPosition = new Point2d<int>(m_lastMovedLabel.LabelPosition.X + delta.X, m_lastMovedLabel.LabelPosition.Y + delta.Y);
        System.Windows.Size screenSize = m_openGLUtilities.GetScreenSize();
        KeepLabelInBoundaries(m_lastMovedLabel, screenSize);
      }
    }

    public virtual void AddLabel(IMachineLabel label)
    {
      // Stacks below the existing labels with 5-pixel gaps. Example: next id 2 and labels of
      // heights 20 and 30 give (2+2)*5+50 = 70, at x 10. The id counter is not lowered by Remove,
      // so the gaps grow after removals.
      int posY = (m_nextLabelId + 2) * 5;
      foreach (IMachineLabel existingLabel in m_labels.Values)
      {
        posY += existingLabel.GetLabelSize().Y;
      }
      label.LabelPosition = new Point2d<int>(10, posY);
      m_labels[m_nextLabelId++] = label;
    }

    public virtual void Draw()
    {
      foreach (IMachineLabel label in m_labels.Values)
      {
        label.Update();
      }
      System.Windows.Size screenSize = m_openGLUtilities.GetScreenSize();
      foreach (IMachineLabel label in m_labels.Values)
      {
        KeepLabelInBoundaries(label, screenSize);
      }
      foreach (IMachineLabel label in m_labels.Values)
      {
        label.DrawConnectingLines();
      }
      TransformationMatrixManaged overlayMatrix = m_openGLUtilities.GetOverlayTransformationMatrix();
      foreach (IMachineLabel label in m_labels.Values)
      {
        label.DrawOverlayLabel(overlayMatrix);
      }
    }

    /// <summary>
    /// Returns true only when a label lay under the point. It removes that one label and returns at
    /// once, so the dictionary it just changed is not enumerated further.
    /// </summary>
    public virtual bool Remove(int winX, int winY)
    {
      IMachineLabel picked = PickLabel(new Point2d<int>(winX, winY));
      if (picked != null)
      {
        foreach (KeyValuePair<int, IMachineLabel> entry in m_labels)
        {
          if (entry.Value == picked)
          {
            m_labels.Remove(entry.Key);
            return true;
          }
        }
      }
      return false;
    }

    public virtual IMachineLabel PickLabel(Point2d<int> pos)
    {
      foreach (IMachineLabel label in m_labels.Values.Reverse())
      {
        Point2d<int> topLeft = label.LabelPosition;
        Point2d<int> size = label.GetLabelSize();
        Point2d<int> bottomRight = new Point2d<int>(size.X + topLeft.X, size.Y + topLeft.Y);
        // Hit area is half-open: the left and top edges count, the right and bottom do not.
        // Example: a label at (10,20) with size (50,15) covers x 10..59 and y 20..34.
        if (pos.X >= topLeft.X && pos.Y >= topLeft.Y && pos.X < bottomRight.X && pos.Y < bottomRight.Y)
        {
          return label;
        }
      }
      return null;
    }
  }
}

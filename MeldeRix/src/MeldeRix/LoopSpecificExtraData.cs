/*
 * Carries jaw-axis and stock state from one simulation loop into the next. Two name lists work in
 * steps. Callers first build the set of jaw translation axes that must keep their values next
 * loop. SetListOfJawAxisNotUpdatedWithValuesFromOperation then copies that set into the active
 * list. ShouldUpdateValueForAxis and ApplyLoopSpecificExtraData use the active list to skip those
 * axes or strip them from operation segments. ResetStockAndWorkpiece reports that stock and
 * workpiece are rebuilt unless a stock transfer happened; a forced reset overrides the transfer.
 */
using System;
using System.Collections.Generic;
using MeldeRix.ZennomexSim;

namespace MeldeRix
{
  /// <summary>
  /// Data carried from one simulation loop to the next.
  /// </summary>
  internal class LoopSpecificExtraData
  {
    private List<string> m_jawTranslationAxisThatWillNotChangeNextLoop;
    private List<string> m_listOfJawTranslationAxisNotUpdatedWithValuesFromOperation;
    private bool m_transferStockHappenedInSimulation;
    private bool m_cutOffHappenedInLastLoop;
    /// <summary>
    /// Forced-reset flag, written through the ResetStockAndWorkpiece setter.
    /// </summary>
    public bool m_forceReset;

    /// <summary>
    /// Example: transfer true and force false gives false, so the stock is kept; transfer false
    /// gives true whatever the force flag is.
    /// </summary>
    public bool ResetStockAndWorkpiece
    {
      get
      {
        return !m_transferStockHappenedInSimulation || m_forceReset;
      }
      // Setting true empties the active list by swapping in a new list, so a list passed to the
      // constructor is no longer touched, and it clears both history flags. Setting false only
      // clears the force flag.
      set
      {
        if (value)
        {
          m_listOfJawTranslationAxisNotUpdatedWithValuesFromOperation = new List<string>();
          m_transferStockHappenedInSimulation = false;
          m_cutOffHappenedInLastLoop = false;
        }
        m_forceReset = value;
      }
    }

    /// <summary>
    /// Both lists are stored by reference, so a caller that keeps them sees the in-place Clear and
    /// Add calls below.
    /// </summary>
    public LoopSpecificExtraData(List<string> translationJawAxisThatWillNotChangeNextLoop, List<string> listOfJawTranslationAxisNotUpdatedWithValuesFromOperation, bool hasTransfer, bool hasCutOff)
    {
      m_jawTranslationAxisThatWillNotChangeNextLoop = translationJawAxisThatWillNotChangeNextLoop;
      m_listOfJawTranslationAxisNotUpdatedWithValuesFromOperation = listOfJawTranslationAxisNotUpdatedWithValuesFromOperation;
      m_transferStockHappenedInSimulation = hasTransfer;
      m_cutOffHappenedInLastLoop = hasCutOff;
      // Only clears the force flag here, leaving the given lists and flags as passed.
      ResetStockAndWorkpiece = false;
    }

    /// <summary>
    /// Replaces the contents in place rather than the list object, keeping any shared reference
    /// valid.
    /// </summary>
    public void SetJawTranslationAxisThatWillNotChangeNextLoop(List<string> AllJawAxisTranslationNames)
    {
      m_jawTranslationAxisThatWillNotChangeNextLoop.Clear();
      foreach (string name in AllJawAxisTranslationNames)
      {
        m_jawTranslationAxisThatWillNotChangeNextLoop.Add(name);
      }
    }

    /// <summary>
    /// Skips names already present, so the list holds no duplicates.
    /// </summary>
    public void AddToJawTranslationAxisThatWillNotChangeNextLoop(string jawName)
    {
      if (!m_jawTranslationAxisThatWillNotChangeNextLoop.Contains(jawName))
      {
        m_jawTranslationAxisThatWillNotChangeNextLoop.Add(jawName);
      }
    }

    public void RemoveFromJawTranslationAxisThatWillNotChangeNextLoop(string jawName)
    {
      if (m_jawTranslationAxisThatWillNotChangeNextLoop.Contains(jawName))
      {
        m_jawTranslationAxisThatWillNotChangeNextLoop.Remove(jawName);
      }
    }

    /// <summary>
    /// Takes a snapshot: later edits to the will-not-change list have no effect on which axes are
    /// skipped until this is called again.
    /// </summary>
    public void SetListOfJawAxisNotUpdatedWithValuesFromOperation()
    {
      m_listOfJawTranslationAxisNotUpdatedWithValuesFromOperation.Clear();
      foreach (string name in m_jawTranslationAxisThatWillNotChangeNextLoop)
      {
        m_listOfJawTranslationAxisNotUpdatedWithValuesFromOperation.Add(name);
      }
    }

    public bool ShouldUpdateValueForAxis(string axisName)
    {
      return !m_listOfJawTranslationAxisNotUpdatedWithValuesFromOperation.Contains(axisName);
    }

    /// <summary>
    /// Removes from the segment in place every axis value whose name is in the active list; an
    /// empty active list leaves the segment untouched.
    /// </summary>
    public void ApplyLoopSpecificExtraData(MachineMoveSegment segment)
    {
      if (m_listOfJawTranslationAxisNotUpdatedWithValuesFromOperation.Count > 0)
      {
        // Walking backwards keeps RemoveAt from shifting entries that have not been visited yet.
        // Example: [X, J1, Z] with {J1}: i=2 keeps Z, i=1 removes J1, giving [X, Z].
        for (int i = segment.AxisValues.Count - 1; i >= 0; --i)
        {
          foreach (string name in m_listOfJawTranslationAxisNotUpdatedWithValuesFromOperation)
          {
            if (segment.AxisValues[i].Name == name)
            {
              segment.AxisValues.RemoveAt(i);
              // One axis value can match at most once, so the search for that index stops.
              break;
            }
          }
        }
      }
    }

    public List<string> JawTranslationAxisThatWillNotChangeNextLoop
    {
      get
      {
        return m_jawTranslationAxisThatWillNotChangeNextLoop;
      }
      set
      {
        m_jawTranslationAxisThatWillNotChangeNextLoop = value;
      }
    }

    public List<string> ListOfJawTranslationAxisNotUpdatedWithValuesFromOperation
    {
      get
      {
        return m_listOfJawTranslationAxisNotUpdatedWithValuesFromOperation;
      }
      set
      {
        m_listOfJawTranslationAxisNotUpdatedWithValuesFromOperation = value;
      }
    }

    public bool TransferStockHappenedInSimulation
    {
      get
      {
        return m_transferStockHappenedInSimulation;
      }
      set
      {
        m_transferStockHappenedInSimulation = value;
      }
    }

    public bool CutOffHappenedInLastLoop
    {
      get
      {
        return m_cutOffHappenedInLastLoop;
      }
      set
      {
        m_cutOffHappenedInLastLoop = value;
      }
    }
  }
}

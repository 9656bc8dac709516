using System.Collections.Generic;
using MeldeRix.Util;
using System.Linq;

namespace MeldeRix
{
  /// <summary>
  /// Contains data parsed from an IOF file. This API is used to get the data from an IOF file
  /// before it is applied to a simulation.
  /// </summary>
  public class IOFData
  {
    /// <summary>
    /// Gets a map of stock pieces (name/mesh) stored inside an IOF file.
    /// </summary>
    public Dictionary<string, Meshf> Stocks
    {
      get { return m_stocks; }
      set { m_stocks = value; }
    }

    /// <summary>
    /// Gets a map of toolpath export transforms inside an IOF file.
    /// </summary>
    public Dictionary<ArmOrTurretStockPair, ManagedTransformationMatrix> ToolpathExportTransforms
    {
      get { return m_toolpathExportTransforms; }
      set { m_toolpathExportTransforms = value; }
    }

    /// <summary>
    /// Gets a map of workpieces (name/mesh) stored inside an IOF file.
    /// </summary>
    public Dictionary<string, Meshf> Workpieces
    {
      get { return m_workpieces; }
      set { m_workpieces = value; }
    }

    /// <summary>
    /// Gets the machine tree.
    /// </summary>
    public MachineTree MachineTree
    {
      get 
      { 
        return m_machineTree; 
      }
      set 
      {
        m_machineTree = value;
      }
    }

    /// <summary>
    /// Gets the operation list.
    /// </summary>
    public OperationList<MachineOperation,MachineMove> Operations
    {
      get { return m_operations; }
      set { m_operations = value; }
    }

    /// <summary>
    /// Gets the move length calculator.
    /// </summary>
    public MoveLengthCalculator LengthCalculator
    {
      get { return m_lengthCalculator; }
      set { m_lengthCalculator = value; }
    }

    /// <summary>
    /// Gets a collection of axis names which support manuall motion.
    /// </summary>
    public List<string> ManualControlAxes
    {
      get { return m_manualControlAxes; }
      set { m_manualControlAxes = value; }
    }

    /// <summary>
    /// Gets a collection of axis translation names for all jaw axes which have a non-empty displacement value.
    /// </summary>
    public List<string> AllJawAxisTranslationNames
    {
      get { return m_allJawAxisTranslationNames; }
      set { m_allJawAxisTranslationNames = value; }
    }

    public Dictionary<int, StreamInfo> StreamInfos
    {
      get { return m_streamInfos; }
      set { m_streamInfos = value; }
    }

    /// <summary>
    /// Gets or sets the maximum move length used to update the simulation.
    /// </summary>
    public float MaxMoveLength
    {
      get { return m_maxMoveLength; }
      set { m_maxMoveLength = value; }
    }

    /// <summary>
    /// Gets or sets the maximum move angle used to update the simulation.
    /// </summary>
    public float MaxMoveAngle
    {
      get { return m_maxMoveAngle; }
      set { m_maxMoveAngle = value; }
    }

    /// <summary>
    /// Operations and LengthCalculator are created together so the calculator works on this list.
    /// Replacing Operations afterwards does not update the calculator.
    /// </summary>
    public IOFData()
    {
      m_isComplete= false;
      // Stocks, Workpieces, MachineTree and StreamInfos stay null until assigned, while the other
      // collections start empty.
      m_toolpathExportTransforms = new Dictionary<ArmOrTurretStockPair, ManagedTransformationMatrix>();
      var opList = new OperationList<MachineOperation, MachineMove>();
      m_operations = opList;
      MoveLengthCalculator moveLengthCalc = new MoveLengthCalculator(opList,ExceptionHandler.GlobalInstance);
      m_lengthCalculator = moveLengthCalc;
      m_manualControlAxes = new List<string>();
      m_allJawAxisTranslationNames = new List<string>();
    }

    #region Private Members

    Dictionary<string, Meshf> m_stocks;
    Dictionary<ArmOrTurretStockPair, ManagedTransformationMatrix> m_toolpathExportTransforms;
    Dictionary<string, Meshf> m_workpieces;
    MachineTree m_machineTree;
    OperationList<MachineOperation, MachineMove> m_operations;
    MoveLengthCalculator m_lengthCalculator;
    List<string> m_manualControlAxes;
    List<string> m_allJawAxisTranslationNames;
    Dictionary<int, StreamInfo> m_streamInfos;
    float m_maxMoveLength;
    float m_maxMoveAngle;
    volatile bool m_isComplete;
    #endregion
  }
}

/*
 * Delegate types for callbacks from the native engine, each nested in its own holder class and
 * named Managed. They differ only in parameters. Most take the engine pointer, either alone or
 * with one node pointer of a given kind. The stock flag variant adds a bool, the stock precision
 * variant adds a float axial offset, and the rotation axis variant takes only the node pointer.
 */
namespace MeldeRix
{
  using System.Runtime.InteropServices;

  internal class EngineCallbackHolder
  {
    /// <summary>
    /// The engine pointer is the only argument.
    /// </summary>
    public unsafe delegate void Managed(cncsim.mwEngine* _this);
  }
  internal class EngineToolNodeCallbackHolder
  {
    public unsafe delegate void Managed(cncsim.mwEngine* _this, cncsim.mwToolNode* _tool);
  }
  internal class EngineGeometryNodeCallbackHolder
  {
    public unsafe delegate void Managed(cncsim.mwEngine* _this, cncsim.mwGeometryNode* _gnode);
  }
  internal class EngineStockNodeCallbackHolder
  {
    public unsafe delegate void Managed(cncsim.mwEngine* _this, cncsim.mwStockNode* _snode);
  }
  internal class EngineMachineGeometryNodeCallbackHolder
  {
    public unsafe delegate void Managed(cncsim.mwEngine* _this, cncsim.mwMachineGeometryNode* _snode);
  }
  internal class EngineMachineItemNodeCallbackHolder
  {
    public unsafe delegate void Managed(cncsim.mwEngine* _this, cncsim.mwMachineItemNode* _gnode);
  }
  internal class EngineMachineDefinitionNodeCallbackHolder
  {
    public unsafe delegate void Managed(cncsim.mwEngine* _this, cncsim.mwMachineDefinitionNode* _node);
  }
  internal class EngineStockFlagCallbackHolder
  {
    /// <summary>
    /// MarshalAs U1 marshals the bool as one byte, matching a C++ bool rather than the default
    /// 4-byte Win32 BOOL.
    /// </summary>
    public unsafe delegate void Managed(cncsim.mwEngine* _engine, cncsim.mwStockNode* _stock, [MarshalAs(UnmanagedType.U1)] bool enable);
  }
  internal class EngineStockPrecisionCallbackHolder
  {
    /// <summary>
    /// The float is passed by value as the axial offset for the given stock node.
    /// </summary>
    public unsafe delegate void Managed(cncsim.mwEngine* _engine, cncsim.mwStockNode* stock, float _axialOffset);
  }
  internal class EngineVirtualNodeCallbackHolder
  {
    public unsafe delegate void Managed(cncsim.mwEngine* _engine, cncsim.mwVirtualNode* VirtualNode);
  }
  internal class EngineRotationAxisNodeCallbackHolder
  {
    /// <summary>
    /// The only variant without an engine pointer; the node pointer alone is passed.
    /// </summary>
    public unsafe delegate void Managed(cncsim.mwRotationAxisNode* _node);
  }
}

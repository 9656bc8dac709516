/*
 * Keeps the OpenGL-side rendering state for a set of simulations: one cached renderer per
 * kinematic node, extra meshes, custom items and one SimulationRendering per simulation. Register
 * subscribes to a simulation's Initialized event and stores its display adapter. When the event
 * fires, Simulation_Initialized queues any older rendering for cleanup and builds a new one that
 * matches the simulation's concrete type. Mesh renderers share one RedrawRequiredBroadcaster, and
 * a draw that returns false sets redrawRequiredFlag. Disposal releases the caches, unsubscribes
 * from events and nulls the adapter map, so later Initialized events build nothing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading;
using MeldeRix.Graphics;
using MeldeRix.Graphics.OpenGL;
using MeldeRix.Util;

namespace MeldeRix
{
  public class Rendering : IDisposable
  {
    /// <summary>
    /// Items drawn by DrawCustomItems; null means none are drawn. Each item's SimulationPosition is
    /// overwritten with the current position on every pass.
    /// </summary>
    public List<RenderableItem> ToRenderList { get; set; }

    /// <summary>
    /// Only subscribes; no rendering exists until the simulation raises Initialized. Machine and
    /// IOF simulations need an adapter here, because Simulation_Initialized reads them through the
    /// dictionary indexer, which throws on a missing key. Registering the same simulation twice
    /// subscribes the handler twice.
    /// </summary>
    public void Register(ISimulation simulation, Optional<IMachineDisplayAttributes> machineRenderAdapter)
    {
      simulation.Initialized += Simulation_Initialized;
      if (machineRenderAdapter.HasValue)
      {
        machineRenderAdapterMap[simulation] = machineRenderAdapter.Value;
      }
    }

    /// <summary>
    /// Moves the simulation's rendering, if any, out of the live map into cleanOnNextDraw instead
    /// of releasing it here. A second call finds nothing and does nothing.
    /// </summary>
    public void RegisterCleanup(ISimulation simulation)
    {
      SimulationRendering simulationRendering = null;

      if (simulationRenderingMap.TryRemove(simulation, out simulationRendering))
      {
        cleanOnNextDraw.Add(simulationRendering);
      }
    }

    /// <summary>
    /// The mesh is registered with the broadcaster, as node renderers are, and a redraw is
    /// requested at once.
    /// </summary>
    public void AddAdditionalMeshes(MeshRenderer addMeshRenderer)
    {
      AdditionalMeshes.Add(addMeshRenderer);
      broadcaster.Register(addMeshRenderer);
      broadcaster.TriggerRedrawRequired();
    }

    public void ClearAdditionalMeshes()
    {
      // Meshes are unregistered, freed and then disposed one by one before the list is emptied. The
      // list itself is kept for later additions.
      if (AdditionalMeshes != null)
      {
        foreach (var glMeshVbo in AdditionalMeshes)
        {
          broadcaster.Unregister(glMeshVbo);
          glMeshVbo.FreeResources();

          glMeshVbo?.Dispose();
        }
        AdditionalMeshes.Clear();
        (AdditionalMeshes as IDisposable)?.Dispose();
      }
    }

    /// <summary>
    /// Returns null both for an unknown simulation and for one whose type matched no rendering
    /// kind, since Simulation_Initialized stores null then.
    /// </summary>
    public SimulationRendering GetSimulationRendering(Simulation simulation)
    {
      SimulationRendering simulationRendering = null;

      if (!simulationRenderingMap.TryGetValue(simulation, out simulationRendering))
      {
        return null;
      }

      return simulationRendering;
    }

    /// <summary>
    /// Calls FreeResources on the tool container, every cached node renderer and every live
    /// simulation rendering, but keeps the objects. Renderings already queued in cleanOnNextDraw
    /// and the additional meshes are not touched.
    /// </summary>
    public void FreeResources()
    {
      toolMeshContainer.FreeResources();

      foreach (var meshRenderer in nodeVboSet.Values)
      {
        meshRenderer.FreeResources();
      }

      foreach (var value in simulationRenderingMap.Values)
      {
        value?.FreeResources();
      }
    }

    /// <summary>
    /// Looks the id up in the picking colour table; null when nothing is registered under it.
    /// </summary>
    public object GetPickedObject(int id)
    {
      object pickedObject = pickingIdTable.GetItem(id);
      if (pickedObject == null)
      {
        return null;
      }

      return pickedObject;
    }

    public RedrawRequiredBroadcaster Broadcaster => broadcaster;
    public ToolpathCreatorProvider TPCreatorProvider => m_tpCreatorProvider;

    /// <summary>
    /// While picking, CanChangeState is cleared right after the identifying colour is set, so the
    /// renderer draws with that colour in force; otherwise it may change state itself. A false
    /// result from Render sets redrawRequiredFlag, which this class only sets and never clears.
    /// </summary>
    internal void RenderMeshRenderer(Renderer renderer, object identifier, bool forceWait)
    {
      if (UpdatePickingColorIfRequired(identifier))
      {
        renderer.CanChangeState = false;
      }
      else
      {
        renderer.CanChangeState = true;
      }

      if (!renderer.Render(forceWait))
      {
        redrawRequiredFlag = true;
      }
    }

    /// <summary>
    /// Uses the renderer itself as its picking identifier.
    /// </summary>
    internal void RenderMeshRenderer(Renderer renderer, bool forceWait)
    {
      RenderMeshRenderer(renderer, renderer, forceWait);
    }

    /// <summary>
    /// Active only when both IsPicking and IdentifyObject are on. The identifier's colour comes
    /// from pickingIdTable and goes to glColor4ub as red, green, blue and alpha bytes. A true
    /// result tells the caller that a picking colour is now set.
    /// </summary>
    internal bool UpdatePickingColorIfRequired(object identifier)
    {
      if (m_options.IsPicking && m_options.IdentifyObject)
      {
        var color = pickingIdTable.GetPickingColor(identifier);
        byte a = color.A;
        byte b = color.B;
        byte g = color.G;
        byte r = color.R;
        Module1.glColor4ub(r, g, b, a);
        return true;
      }

      return false;
    }

    /// <summary>
    /// Builds one renderer per node on first use, preprocesses it and registers it with the
    /// broadcaster; later calls reuse it. When a simulation position is set, the mesh is reassigned
    /// on every call: to the current operation's replacement for node.comp if it has one, else back
    /// to the node's own mesh, so a replacement from another operation does not stay.
    /// </summary>
    internal MeshRenderer GetMeshRenderer(KinematicNode node)
    {
      MeshRenderer glMeshVbo = null;
      Meshf mesh = null;
      glMeshVbo = null;
      if (!nodeVboSet.TryGetValue(node, out glMeshVbo))
      {
        glMeshVbo = new MeshRenderer(node.Mesh);
        glMeshVbo.PreprocessObject(true);
        broadcaster.Register(glMeshVbo);
        nodeVboSet.Add(node, glMeshVbo);
      }

      if (m_simulationPosition != null)
      {
        var operation = dataProvider.VerifyOperations[m_simulationPosition.OperationIndex];
        if (operation != null)
        {
          mesh = null;
          if (operation.MeshReplacements.TryGetValue(node.comp, out mesh))
          {
            glMeshVbo.Mesh = mesh;
          }
          else
          {
            glMeshVbo.Mesh = node.Mesh;
          }
        }
      }
      return glMeshVbo;
    }

    /// <summary>
    /// Runs under machineRenderAdapterMapLock, the same lock disposal holds while nulling the map.
    /// A null map therefore means disposal has happened, and nothing is built.
    /// </summary>
    private void Simulation_Initialized(object sender, EventArgs args)
    {
      ISimulation simulation = (ISimulation)sender;

      Monitor.Enter(machineRenderAdapterMapLock);
      try
      {
        if (machineRenderAdapterMap != null)
        {
          // A rendering from an earlier initialization of the same simulation is queued for
          // cleanup before it is replaced.
          RegisterCleanup(simulation);

          SimulationRendering simulationRendering = null;
          if (simulation is MachineSimulation)
          {
            var mill = machineRenderAdapterMap;
            simulationRendering = new MachineSimulationRendering((MachineSimulation)simulation, this, mill[simulation], m_tpCreatorProvider);
          }
          else if (simulation is VerificationSimulation)
          {
            simulationRendering = new VerificationSimulationRendering((VerificationSimulation)simulation, this, m_tpCreatorProvider);
          }
          else if (simulation is CollisionCheckingSimulation)
          {
            simulationRendering = new BackplotSimulationRendering((CollisionCheckingSimulation)simulation, this, m_tpCreatorProvider);
          }
          else if (simulation is IOFSimulation)
          {
            var millIam = machineRenderAdapterMap;
            simulationRendering = new IOFSimulationRendering((IOFSimulation)simulation, this, millIam[simulation], m_tpCreatorProvider);
          }
          // Null is stored when the simulation matched none of the four types.
          simulationRenderingMap[simulation] = simulationRendering;
        }
      }
      finally { Monitor.Exit(machineRenderAdapterMapLock); }
    }

    /// <summary>
    /// Every extra mesh is set to half transparency before drawing. A mesh for which
    /// RenderIfPreprocessed returns false sets redrawRequiredFlag.
    /// </summary>
    private void DrawAdditionalMeshes()
    {
      if (AdditionalMeshes != null)
      {
        foreach (var glMeshVbo in AdditionalMeshes)
        {
          glMeshVbo.AlphaChannel = 0.5f;
          Color color = glMeshVbo.MeshFrontColor;
          if (!glMeshVbo.RenderIfPreprocessed())
          {
            redrawRequiredFlag = true;
          }
        }
      }
    }

    /// <summary>
    /// Visible items draw now and hidden ones are skipped. Transparent items draw at once during
    /// picking and are otherwise appended to transparentItems; with the debug UI flag their centre
    /// points are also drawn. A visibility value outside the three cases throws
    /// InvalidOperationException.
    /// </summary>
    private void DrawCustomItems()
    {
      if (ToRenderList != null)
      {
        foreach (RenderableItem renderableItem in ToRenderList)
        {
          renderableItem.SimulationPosition = m_simulationPosition;
          var componentVisibility = renderableItem.GetVisibility();
          switch (componentVisibility)
          {
            case ComponentVisibility.CV_VISIBLE:
              renderableItem.Draw();
              break;

            case ComponentVisibility.CV_HIDE:
              break;

            case ComponentVisibility.CV_TRANSPARENT:
              if (m_options.IsPicking)
              {
                renderableItem.Draw();
              }
              else
              {
                transparentItems.Add(renderableItem);
                if (UbvsIniParams.ShowDebugUi)
                {
                  renderableItem.DrawCenterPoint();
                }
              }
              break;

            default:
              throw new InvalidOperationException();
          }
        }
      }
    }

    #region Implement IDispose

    /// <summary>
    /// Disposes the tool container first. DisposeMembers then finds it null and skips it, and
    /// disposes the node set's renderers.
    /// </summary>
    private void DisposeManaged()
    {
      IDisposable disposableContainer = toolMeshContainer as IDisposable;
      if (disposableContainer != null) { disposableContainer.Dispose(); }
      toolMeshContainer = null;

      DisposeMembers();
    }

    /// <summary>
    /// Each collection is disposed item by item, cleared and then set to null. The simulation
    /// rendering map is only cleared and stays usable.
    /// </summary>
    private void DisposeMembers()
    {
      IDisposable disposableContainer = toolMeshContainer as IDisposable;
      if (disposableContainer != null) { disposableContainer.Dispose(); }
      toolMeshContainer = null;

      if (AdditionalMeshes != null)
      {
        foreach (var item in AdditionalMeshes)
        {
          if (item != null) { item.Dispose(); }
        }

        AdditionalMeshes.Clear();

        var disposable = AdditionalMeshes as IDisposable;
        if (disposable != null) { disposable.Dispose(); }
        AdditionalMeshes = null;
      }

      if (nodeVboSet != null)
      {
        foreach (var item in nodeVboSet.Values)
        {
          if (item != null) { item.Dispose(); }
        }

        nodeVboSet.Clear();

        var disposable = nodeVboSet as IDisposable;
        if (disposable != null) { disposable.Dispose(); }
        nodeVboSet = null;
      }

      foreach (var item in simulationRenderingMap.Values)
      {
        if (item != null) { item.Dispose(); }
      }
      simulationRenderingMap.Clear();

      // Only simulations with an adapter entry are unsubscribed here. Nulling the map under the
      // lock makes an Initialized handler already waiting for the lock build nothing.
      Monitor.Enter(machineRenderAdapterMapLock);
      try
      {
        foreach (var entry in machineRenderAdapterMap)
        {
          ISimulation simulation = entry.Key;
          simulation.Initialized -= Simulation_Initialized;
        }

        machineRenderAdapterMap.Clear();
        machineRenderAdapterMap = null;
      }
      finally { Monitor.Exit(machineRenderAdapterMapLock); }

      if (m_tpCreatorProvider != null) { m_tpCreatorProvider.Dispose(); }
      m_tpCreatorProvider = null;
    }

    /// <summary>
    /// Both branches end in DisposeMembers; the disposing branch first disposes the tool container
    /// through DisposeManaged.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        DisposeManaged();
      }
      else
      {
        DisposeMembers();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

    #region Private members
    /// <summary>
    /// One renderer per kinematic node, filled lazily by GetMeshRenderer.
    /// </summary>
    private Dictionary<KinematicNode, MeshRenderer> nodeVboSet;
    private bool didFirstDraw = false;
    private List<MeshRenderer> AdditionalMeshes;
    private ConcurrentDictionary<ISimulation, SimulationRendering> simulationRenderingMap;
    /// <summary>
    /// Guarded by machineRenderAdapterMapLock in Simulation_Initialized and in disposal; null after
    /// disposal.
    /// </summary>
    private Dictionary<ISimulation, IMachineDisplayAttributes> machineRenderAdapterMap;
    private object machineRenderAdapterMapLock = new object();
    private ConcurrentBag<SimulationRendering> cleanOnNextDraw;
    private List<RenderableItem> transparentItems;
    #endregion

    #region Implementation
    /// <summary>
    /// Current simulation position. While null, GetMeshRenderer leaves meshes as they are, and
    /// custom items receive null.
    /// </summary>
    private SimulationPosition m_simulationPosition = null;
    #endregion

    #region Data members
    #region To be InitializedParameters

    internal ToolMeshRendererContainer toolMeshContainer;
    internal DataProvider dataProvider = null;
    internal RedrawRequiredBroadcaster broadcaster = null;
    internal IPickingColorTable pickingIdTable;
    internal ISimStreamParameterAdapter m_paramAdapter = null;
    internal RenderingOptions m_options = null;
    internal bool isAtEnd = false;
    internal bool redrawRequiredFlag = false;
    #endregion
    #endregion

    #region Create/Destroy

    /// <summary>
    /// Every collection is created here, so members treat them as non-null until disposal. The tool
    /// container gets the same broadcaster that node and extra meshes are registered with.
    /// </summary>
    public Rendering(DataProvider dataProvider, float toolMeshProfileTolerance)
    {
      this.dataProvider = dataProvider;
      this.broadcaster = new RedrawRequiredBroadcaster();
      this.toolMeshContainer = new ToolMeshRendererContainer(broadcaster, toolMeshProfileTolerance);
      this.nodeVboSet = new Dictionary<KinematicNode, MeshRenderer>();
      this.pickingIdTable = new PickingColorTable();
      this.AdditionalMeshes = new List<MeshRenderer>();
      this.transparentItems = new List<RenderableItem>();
      this.simulationRenderingMap = new ConcurrentDictionary<ISimulation, SimulationRendering>();
      this.machineRenderAdapterMap = new Dictionary<ISimulation, IMachineDisplayAttributes>();
      this.cleanOnNextDraw = new ConcurrentBag<SimulationRendering>();
      this.m_tpCreatorProvider = new ToolpathCreatorProvider(dataProvider);
      this.m_paramAdapter = new SimulationSettingsParameterAdapter(dataProvider.Settings);
      this.m_options = new RenderingOptions();
    }

    #endregion

    private ToolpathCreatorProvider m_tpCreatorProvider;
  }
}

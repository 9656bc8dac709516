using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace MeldeRix {
    /// <summary>
    /// The base class for the rendering components.
    /// It provides the minimum framework for OpenGL display in the MeldeRix environment.
    /// </summary>
    /// <remarks>
    /// <para>
    /// It is used to support operations such as 
    /// (a) rendering the internal data in OpenGL, 
    /// (b) computing view-dependent information (such as bounding boxes), and 
    /// (c) computing and applying transformation matrices for focusing.
    /// </para>
    /// <para>
    /// Subclasses must implement the <see cref="Draw" /> method that should render all primary items into the default graphics buffer.
    /// </para>
    /// <para>
    /// Instances of subclasses will usually be owned by a <see cref="Rendering" /> instance, which contains all rendering parameters and typically does not have any children.
    /// </para>
    /// </remarks>
    public abstract class RenderingComponent : IDisposable {
        void _init() {
        }

        void _destroy() {
        }

        /// <summary>
        /// Recurses into child components first; an override should call base so the children still
        /// free their resources.
        /// </summary>
        internal virtual void FreeResources()
        {
            foreach (var comp in ChildComponents) {
                comp.FreeResources();
            }
        }

        /// <summary>  Draws the object with the given options into the opengl framebuffer.  </summary>
        internal abstract void Draw(List<RenderableItem> transparentItems);

        // ###### Protected methods ######

        /// <summary>  Called in constructor by derived classes to create child components.
        /// They are then automatically added to <see cref="ChildComponents" />  </summary>
        protected void UpdateChildComponents() {
            // Reflection picks up only private and protected instance fields declared on the
            // concrete type, not inherited ones.
            var type = GetType();
            m_childComponents = m_childComponents ?? new List<RenderingComponent>();

            var fields = type.GetFields(
                                                     System.Reflection.BindingFlags.NonPublic |
                                                     System.Reflection.BindingFlags.DeclaredOnly |
                                                     System.Reflection.BindingFlags.Instance);
            var target = typeof(RenderingComponent);
            for (int n = 0; n < fields.Length; ++n) {
                var field = fields[n];
                var fieldType = field.FieldType;
                // A field whose type is a RenderingComponent is added even when its value is still
                // null, so it must be set before this runs.
                if (target.IsAssignableFrom(fieldType)) {
                    m_childComponents.Add((RenderingComponent)field.GetValue(this));
                }
            }
        }

        /// <summary>  A custom drawing function for the current RenderableItem object.
        /// This is necessary in order to cover for the situation where items in
        /// RenderableItem instances have different visibilities.  </summary>
        protected void RenderItem(RenderableItem item, List<RenderableItem> transparentItems) {
            // Stamps the current position on the item before its visibility is read, since the
            // visibility may depend on the position.
            var simPos = m_simulationPosition;
            item.SimulationPosition = simPos;
            switch (item.GetVisibility()) {
                case ComponentVisibility.CV_VISIBLE: {
                    item.Draw();
                    break;
                }
                case ComponentVisibility.CV_HIDE: {
                    break;
                }
                case ComponentVisibility.CV_TRANSPARENT: {
                    // In picking mode transparent items draw at once, so they can be hit;
                    // otherwise they are collected and drawn later.
                    if (!m_mainRendering.m_options.IsPicking) {
                        transparentItems.Add(item);
                        if (UbvsIniParams.ShowDebugUi) {
                            item.DrawCenterPoint();
                        }
                    }
                    else {
                        item.Draw();
                    }
                    break;
                }
                default:
                {
                    // A visibility value not handled above is treated as an error rather than
                    // skipped silently.
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>  Render a set of renderable items using <see cref="RenderItem" />  </summary>
        protected void RenderItems(IEnumerable<RenderableItem> items, List<RenderableItem> transparentItems) {
            foreach (RenderableItem item in items) {
                RenderItem(item, transparentItems);
            }
        }

        internal RenderingComponent(DataProvider data, ISimStreamParameterAdapter @params, Rendering mainRender) {
            m_dataProvider = data;
            m_simulationParameters = @params;
            m_mainRendering = mainRender;
            m_childComponents = null;
            m_simulationPosition = null;
        }
        #region IDisposable Members

        /// <inheritdoc />
        protected virtual void Dispose ( [MarshalAs ( UnmanagedType.U1 )] bool disposing ) {
        }

        /// <inheritdoc />
        public void Dispose () {
            Dispose ( true );
            GC.SuppressFinalize ( this );
        }
        #endregion

        /// <summary>
        /// Simulation data, i.e. all internal data structures like
        /// transformations, machine geometries, etc.
        /// </summary>
        protected DataProvider SimulationData { get { return m_dataProvider; } }

        /// <summary>
        /// Run-time changeable simulation parameters
        /// </summary>
        protected ISimStreamParameterAdapter SimulationParameters { get { return m_simulationParameters; } }

        /// <summary>
        /// Access the SimulationRendering object which created this object.
        /// </summary>
        protected Rendering MainRendering { get { return m_mainRendering; } }

        /// <summary>
        /// Built lazily on first access. Reading it before the component fields are assigned stores
        /// nulls, and the list is never built again.
        /// </summary>
        protected List<RenderingComponent> ChildComponents {
            get {
                if (m_childComponents == null) {
                    m_childComponents = new List<RenderingComponent>();
                    UpdateChildComponents();
                }
                return m_childComponents;
            }
        }

        /// <summary> The current simulation position, passed on to all child components. </summary>
        internal SimulationPosition SimulationPosition {
            get { return m_simulationPosition; }
            // Pushed down recursively so that the whole component tree shares one position.
            set {
                m_simulationPosition = value;
                foreach(var comp in ChildComponents) {
                    comp.SimulationPosition = value;
                }
            }
        }

        readonly DataProvider m_dataProvider;
        readonly ISimStreamParameterAdapter m_simulationParameters;
        readonly Rendering m_mainRendering;

        List<RenderingComponent> m_childComponents;
        SimulationPosition m_simulationPosition;
    }
}

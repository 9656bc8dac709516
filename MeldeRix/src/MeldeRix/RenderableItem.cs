namespace MeldeRix
{
    /// <summary>
    /// The base class for a renderable item that can be selected (picked)
    /// <remarks>
    /// This class provide a common interface for picking renderable items. 
    /// </remarks>
    /// </summary>
    public abstract class RenderableItem
    {
        #region members
        protected DataProvider dataProvider;
        protected Rendering rendering;
        /// <summary>
        /// Assigned only through SimulationPosition; nothing in this class sets it.
        /// </summary>
        SimulationPosition m_position;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Initializes a new instance of the RenderableItem class.
        /// </summary>
        /// <param name="dataProvider">The data provider (the simulation part)</param>
        /// <param name="rendering">The rendering part</param>
        public RenderableItem(DataProvider dataProvider, Rendering rendering)
        {
            this.dataProvider = dataProvider;
            this.rendering = rendering;
        }

        #endregion

        #region Public functions
        /// <summary>
        /// Gets the visibility of the item.
        /// </summary>
        /// <returns> a <see cref="ComponentVisibility" />that determines whether a item should be rendered or not</returns>
        public abstract ComponentVisibility GetVisibility();
        #endregion
        /// <summary>
        /// Method for getting the simulation position
        /// </summary>
        public SimulationPosition SimulationPosition
        {
            get => m_position;
            set => m_position = value;
        }

        /// <summary>
        /// A method that is called just before the actual rendering process 
        /// </summary>
        public virtual void BeforeDraw()
        { }

        /// <summary>
        /// Gets the center point of the item's bounding box in either the model or tool space.
        /// </summary>
        public abstract Vectorf GetCenterPoint();

        /// <summary>
        /// Draws the center of the bounding box of the renderable item.
        /// </summary>
        public virtual void DrawCenterPoint()
        {
            // Items without a center point draw nothing.
            var point = GetCenterPoint();
            if (point is null)
                return;

            // Saving all attributes lets this method turn off lighting and change color and point
            // size without leaking state to later draws.
            Helper.glPushAttrib(Misc.GL_ALL_ATTRIB_BITS);
            Helper.glDisable(Misc.GL_COLOR_MATERIAL);
            Helper.glDisable(Misc.GL_LIGHTING);
            Helper.glColor3f(1f, 0f, 0f);
            // The point size grows with the line width scale, for example a scale of 2 gives 10
            // pixels.
            Helper.glPointSize((float)dataProvider.Settings.Instance.RenderingSettings.LineWidthScale * 5f);
            Helper.glBegin(Misc.GL_POINTS);
            Helper.glVertex3f(point.X, point.Y, point.Z);
            Helper.glEnd();
            Helper.glPopAttrib();
        }

        public abstract void Draw();
    }
}

namespace MeldeRix
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using MeldeRix.Graphics;
  using OpenTK.Graphics.OpenGL;
  using System.Threading.Tasks;
	using MeldeRix.Util;

	/// <summary>
	/// This class draws the toolpath for this simulation step
	/// </summary>
	public class BackPlotter : IDisposable
	{
		private IToolpathLineCreator m_lineCreator;
		private IToolpathPointCreator m_pointCreator;
		private IToolpathLineCreator m_upperWireHolderLineCreator;
		private IToolpathPointCreator m_upperWireHolderPointCreator;
		private IToolpathWireVectorCreator m_wireVectorCreator;
		private IToolpathVectorCreator m_vectorCreator;
		private IQuickVerifyCreator m_quickVerifyCreator;
		private SimulationSettingsProvider m_simulationSettings;
		/// <summary>
		/// Operation i of this list pairs with m_toolpathSections[i]; Draw and AddRemainingSections
		/// rely on that index match.
		/// </summary>
		private IOperationList<IOperation<IMove>, IMove> m_operations;
		private RedrawRequiredBroadcaster m_redrawRequiredBroadcaster;
		private List<IToolpathRenderer> m_toolpathSections;
		/// <summary>
		/// Running total of moves in the operations before the newest section, used as each
		/// section's global move offset.
		/// </summary>
		private int m_numMovesProcessed;
		private IPickingColorTable m_pickingColorTable;
		private SimulationPosition m_simulationPosition;
		/// <summary>
		/// Set with the position; when true, the tool overlay is not drawn.
		/// </summary>
		private bool m_isAtEnd;
		/// <summary>
		/// Once the operation list reported itself complete and all its operations got sections, no
		/// further sections are added until a settings change resets this.
		/// </summary>
		private bool m_operationsComplete;

		/// <summary>
		/// Cached from when last asked to draw. Needed when an update only affects analysis settings.
		/// </summary>
		private RenderingOptions m_options;

		/// <summary>
		/// The simulation parameters
		/// </summary>
		private ISimStreamParameterAdapter m_parameters;

		/// <summary>
		/// True if the toolpath analysis has changed and the toolpath must be recalculated
		/// </summary>
		private bool m_toolpathAnalysisChanged;

		/// <summary>
		/// The axis group (lathe) or turret axis group (mill) the tool path should draw
		/// </summary>
		private Optional<ArmOrTurretAxisGroup> m_armOrTurretAxisGroup;

    /// <summary>
    /// Initializes a new instance of the <see cref="BackPlotter"/> class.
    /// </summary>
    /// <param name="operations">
    /// The operations.
    /// </param>
    /// <param name="simulationSettings">
    /// The simulation settings.
    /// </param>
    /// <param name="paramters">
    /// The parameters for the simulation.
    /// </param>
    /// <param name="pickingColorTable">
    /// The picking color table.
    /// </param>
    /// <param name="broadcaster">
    /// The broadcaster.
    /// </param>
    /// <param name="armOrTurretAxisGroup">
    /// The axis group (lathe) or turret axis group (mill) the tool path should draw.
    /// </param>
    public BackPlotter(IOperationList<IOperation<IMove>, IMove> operations, SimulationSettingsProvider simulationSettings, ISimStreamParameterAdapter paramters, IPickingColorTable pickingColorTable, RedrawRequiredBroadcaster broadcaster, Optional<ArmOrTurretAxisGroup> armOrTurretAxisGroup)
		{
			this.m_simulationSettings = simulationSettings;
			this.m_operations = operations;
			this.m_redrawRequiredBroadcaster = broadcaster;
			this.m_pickingColorTable = pickingColorTable;
			this.m_parameters = paramters;
			this.m_toolpathAnalysisChanged = false;
			this.m_armOrTurretAxisGroup = armOrTurretAxisGroup;

			m_toolpathSections = new List<IToolpathRenderer>();
			m_numMovesProcessed = 0;

			// Subscribed for the life of the object; Dispose(true) removes the handler so the
			// settings provider no longer keeps this plotter alive.
			m_simulationSettings.ToolpathSettingsChanged += Settings_ToolpathSettingsChanged;
		}

		/// <summary>
		/// The toolpath sections
		/// </summary>
		public IEnumerable<IToolpathRenderer> ToolpathSections
		{
			get
			{
				return this.m_toolpathSections;
			}
		}

		/// <summary>
		/// Gets the axis group (lathe) or turret axis group (mill) the tool path should draw.
		/// </summary>
		public Optional<ArmOrTurretAxisGroup> ArmOrTurretAxisGroup
		{
			get
			{
				return m_armOrTurretAxisGroup;
			}
		}

		#region Optional Accessors

		#region Toolpath.
		public IToolpathLineCreator LineCreator
		{
			get { return m_lineCreator; }
			set { m_lineCreator = value; }
		}

		public IToolpathPointCreator PointCreator
		{
			get { return m_pointCreator; }
			set { m_pointCreator = value; }
		}

		public IToolpathLineCreator UpperWireHolderLineCreator
		{
			get { return m_upperWireHolderLineCreator; }
			set { m_upperWireHolderLineCreator = value; }
		}

		public IToolpathPointCreator UpperWireHolderPointCreator
		{
			get { return m_upperWireHolderPointCreator; }
			set { m_upperWireHolderPointCreator = value; }
		}

		public IToolpathWireVectorCreator WireVectorCreator
		{
			get { return m_wireVectorCreator; }
			set { m_wireVectorCreator = value; }
		}

		public IToolpathVectorCreator VectorCreator
		{
			get { return m_vectorCreator; }
			set { m_vectorCreator = value; }
		}
		#endregion

		#region QuickVerify
		/// <summary>
		/// Sets or Gets the optional quick verify creator
		/// </summary>
		public IQuickVerifyCreator QuickVerifyCreator
		{
			get { return m_quickVerifyCreator; }
			set { m_quickVerifyCreator = value; }
		}
		#endregion
		#endregion

		/// <summary>
		/// Go ahead and draw the toolpath.
		/// </summary>
		public bool Draw(RenderingOptions options)
		{
			// Becomes true if any section could not render because it was not yet preprocessed,
			// telling the caller to draw again.
			bool drawing = false;

			// Update toolpath sections to be drawn:
			// Render all new sections
			AddRemainingSections();
			// Update toolpath sections at the current simulation position
			SimulationPosition simulationPosition = m_simulationPosition;
			// Nothing is drawn until SetSimulationPosition has been called with a position.
			if (simulationPosition != null)
			{
				// Saves the GL state changed below; the PopAttrib at the end restores it.
				GL.PushAttrib(AttribMask.CurrentBit | AttribMask.PointBit | AttribMask.LineBit | AttribMask.EnableBit);
				GL.Disable(EnableCap.Lighting);
				GL.Disable(EnableCap.ColorMaterial);

				// Global move indexes across all operations. A negative restrict index counts as
				// no restriction.
				int startingMove = System.Math.Max(0, m_parameters.GetRestrictDrawingStepIndex());
				int endingMove = m_operations.NumMoves - 1;

				if (m_parameters.GetshowOperation() == OperationShowMode.Segment)
				{
					// Segment mode keeps a window around the position. Example: index 50, follow
					// 10, trace 5 gives moves 40 to 55.
					startingMove = System.Math.Max(startingMove, simulationPosition.Index - m_parameters.GetnumFollow());
					endingMove = System.Math.Min(endingMove, m_parameters.GetnumTrace() + simulationPosition.Index);
				}

				ToolpathSegmentSelection showToolpathSegment = m_parameters.GetshowToolpathSegment();
				if (showToolpathSegment == ToolpathSegmentSelection.FollowVerifyPosition)
				{
					endingMove = System.Math.Min(endingMove, simulationPosition.Index);
				}
				else if (showToolpathSegment == ToolpathSegmentSelection.Trace)
				{
					startingMove = System.Math.Max(startingMove, simulationPosition.Index);
				}

				int movesDrawnSoFar = 0;
				// Sections and operations share indexes; AddRemainingSections ran above, so every
				// section has an operation.
				for (int i = 0; i < m_toolpathSections.Count; i++)
				{
					IOperation<IMove> operation = m_operations[i];
					IToolpathRenderer toolpathRenderer = m_toolpathSections[i];

					// Determine if this section needs to be drawn
					bool drawThisOne = true;
					if (m_parameters.GetshowOperation() == OperationShowMode.CurrentOperation)
					{
						drawThisOne = i == simulationPosition.OperationIndex;
					}

					// Convert to local indexes
					int startingIndex = startingMove - movesDrawnSoFar;
					int start = System.Math.Max(startingIndex, 0);
					int endingIndex = endingMove - movesDrawnSoFar;
					int end = System.Math.Min(endingIndex, operation.Count - 1);
					// Skips sections wholly outside the range or hidden by current-operation mode;
					// -1 marks them not to draw.
					if (start < operation.Count && end >= 0 && drawThisOne)
					{
						toolpathRenderer.PositionToStartFrom = start;
						toolpathRenderer.PositionToStopAfter = end;
						toolpathRenderer.Options = options;
						// Keeps drawing true once set, even if later sections render.
						drawing = !toolpathRenderer.RenderIfPreprocessed() || drawing;
					}
					else
					{
						// Don't draw section
						toolpathRenderer.PositionToStartFrom = -1;
						toolpathRenderer.PositionToStopAfter = -1;
						if (UbvsIniParams.LowGraphicMemoryMode)
						{
							// Delete VBO's but keep vertex arrays
							toolpathRenderer.FreeResources();
						}
					}

					movesDrawnSoFar += operation.Count;
				}

				// Tool overlay is skipped when picking, since its yellow colour is not a picking
				// colour, and at move 0, because DrawLine reads the previous move.
				if (!options.IsPicking && !m_isAtEnd && simulationPosition.MoveIndex > 0)
				{
					IOperation<IMove> operation = m_operations[simulationPosition.OperationIndex];

					// Retrieve the move
					IMove move = operation[simulationPosition.MoveIndex];

					// Draw the tool
					if (operation.Tool.HasValue)
					{
						if (m_parameters.GetshowRapidMoves() || (!move.Flags.HasFlag(MoveFlags.RapidTraverse)))
						{
							ITool tool = operation.Tool.Value;

							// This nested attribute push keeps the wider line width from reaching
							// later drawing.
							GL.PushAttrib(AttribMask.LineBit);
							GL.LineWidth(m_parameters.GetLineWidthScale() * 3.0f);
							// Vertices from both DrawLine calls go into this one Lines batch, in
							// pairs.
							GL.Begin(PrimitiveType.Lines);

							// Set line width and color
							GL.Color3(1.0f, 1.0f, 0.0f);

							// Toolpath can be null:
							// For example the tool is a pick tool to pick up the workpiece
							// Then there is only an opening path not containing any geometry  
							IToolpathLineCreator lineCreator = m_lineCreator;
							if (lineCreator != null)
							{
								DrawLine(lineCreator, simulationPosition);
							}

							// Draw upper wire holder line
							if (tool.Type == UBVSToolType.Wire)
							{
								IToolpathLineCreator upperWireHolderLineCreator = m_upperWireHolderLineCreator;
								if (upperWireHolderLineCreator != null)
								{
									DrawLine(upperWireHolderLineCreator, simulationPosition);
								}
							}

							GL.End();
							GL.PopAttrib();
						}
					}
				}

				GL.PopAttrib();
			}

			return drawing;
		}

		/// <summary>
		/// Draws a line.
		/// </summary>
		/// <param name="lineCreator">
		/// The line creator determines which lines to draw.
		/// </param>
		/// <param name="simulationPosition">
		/// The simulation position determines at which position to stop drawing.
		/// </param>
		public void DrawLine(IToolpathLineCreator lineCreator, SimulationPosition simulationPosition)
		{
			int operationNumber = simulationPosition.OperationIndex;
			// End is one before start: the range asked for is the single step from the previous
			// move to the current one.
			int positionEnd = simulationPosition.MoveIndex - 1;
			int positionStart = simulationPosition.MoveIndex;
			Task<IReadOnlyList<Optional<IEnumerable<Vectorf>>>> linesTask = lineCreator.GetPolylinesAsync(operationNumber, positionEnd, positionStart);
			// Never waits: if the lines are not ready this frame, nothing is drawn and a later
			// frame gets them.
			if (linesTask.IsCompleted && !linesTask.IsCanceled)
			{
				Optional<IEnumerable<Vectorf>> linesOptional = linesTask.Result[0];
				if (linesOptional.HasValue)
				{
					IEnumerable<Vectorf> lines = linesOptional.Value;

					// First throws if the sequence is empty. Each pair of points is sent as one
					// line segment, to match the Lines batch.
					Vectorf previous = lines.First();
					foreach (Vectorf current in lines.Skip(1))
					{
						GL.Vertex3(previous.X, previous.Y, previous.Z);
						GL.Vertex3(current.X, current.Y, current.Z);
						previous = current;
					}
				}
			}
		}

		public void FreeResources()
		{
			foreach (var toolpathRenderer in m_toolpathSections)
			{
				toolpathRenderer.FreeResources();
			}
		}

		/// <summary>
		/// Gets all sections which make up the toolpath.
		/// </summary>
		/// <returns>
		/// The toolpath sections.
		/// </returns>
		public ICollection<Geometry3dView> GetToolpath()
		{
			ICollection<Geometry3dView> sections = new List<Geometry3dView>();
			foreach (var section in m_toolpathSections)
			{
				section.GetToolpathSection(sections);
			}

			return sections;
		}

		/// <summary>
		/// Stores the simulation position to determine which parts of the toolpath to draw.
		/// </summary>
		/// <param name="position">
		/// The position.
		/// </param>
		/// <param name="isAtEnd">
		/// True if the tool has moved to its final position. False otherwise.
		/// </param>
		public void SetSimulationPosition(SimulationPosition position, bool isAtEnd)
		{
			this.m_isAtEnd = isAtEnd;
			this.m_simulationPosition = position;
		}

		/// <summary>
		/// Add all remaining toolpath sections.
		/// </summary>
		public void AddRemainingSections()
		{
			// A settings change drops every section so all are rebuilt with the new attributes;
			// the move count and completion flag are reset with them.
			if (m_toolpathAnalysisChanged)
			{
				m_toolpathAnalysisChanged = false;
				foreach (var toolpathRenderer in m_toolpathSections)
				{
					toolpathRenderer.FreeResources();
					(toolpathRenderer as IDisposable)?.Dispose();
				}

				m_toolpathSections.Clear();
				m_numMovesProcessed = 0;
				m_operationsComplete = false;
			}

			if (!m_operationsComplete)
			{
				IOperationList<IOperation<IMove>, IMove> operations = m_operations;
				// Read before the loop: if the list completes while sections are being added, the
				// next call still picks up the rest.
				m_operationsComplete = operations.IsComplete;

				// Resumes after the last section built, so each operation gets a section only
				// once.
				int i = m_toolpathSections.Count;
				while (i < operations.Count)
				{
					int count;
					if (i > 0)
					{
						// Adds the previous operation's move count, so the offset passed below is
						// the number of moves before operation i. Example: counts 30 and 20 give
						// offsets 0, 30, 50.
						count = m_operations[i - 1].Count;
					}
					else
					{
						count = 0;
					}

					m_numMovesProcessed += count;

					var operation = operations[i];
					IToolpathRenderer toolpathSection;
					if (operation.Tool.HasValue)
					{
						var tool = operation.Tool.Value;
						// The tool id must be in the colour index, or the indexer throws.
						var colorIndexByTool = operations.ToolColorIndex;
						var toolId = tool.ToolId;
						SlicingToolpathRenderer slicingSection = new SlicingToolpathRenderer(operations[i], i, colorIndexByTool[toolId], m_numMovesProcessed, m_parameters, m_pickingColorTable, this.m_armOrTurretAxisGroup);
						slicingSection.LineCreator = m_lineCreator;
						slicingSection.PointCreator = m_pointCreator;
						slicingSection.UpperWireHolderLineCreator = m_upperWireHolderLineCreator;
						slicingSection.UpperWireHolderPointCreator = m_upperWireHolderPointCreator;
						slicingSection.VectorCreator = m_vectorCreator;
						slicingSection.WireVectorCreator = m_wireVectorCreator;
						slicingSection.QuickVerifyCreator = m_quickVerifyCreator;
						// The cast means the renderer must implement IRedrawRequiredNotifier.
						m_redrawRequiredBroadcaster.Register((IRedrawRequiredNotifier)slicingSection);
						// Slices are prepared in the background; Draw renders the section once they are.
						slicingSection.PreprocessObject(false);
						toolpathSection = slicingSection;
					}
					else
					{
						// Operations without a tool still get a placeholder so section indexes
						// stay aligned with operation indexes.
						toolpathSection = new EmptyToolpathRenderer();
					}

					m_toolpathSections.Add(toolpathSection);

					i++;
				}
			}
		}

		/// <summary>
		/// Gets the BoundingBox for the displayed toolpath
		/// </summary>
		/// <param name="visibleOnly">
		/// when true only visible Sections BoundingBox will be returned, else the complete BoundingBox
		/// </param>
		/// <returns>
		/// A BoundingBoxf
		/// </returns>
		public BoundingBoxf GetBoundingBox(bool visibleOnly)
		{
			// Builds any missing sections first so the box covers all operations known so far.
			AddRemainingSections();

			BoundingBoxCalculator calculator = new BoundingBoxCalculator();
			foreach (var toolpathSection in this.m_toolpathSections)
			{
				calculator.Add(toolpathSection.GetBoundingBox(visibleOnly));
			}

			return calculator.BoundingBox;
		}

		/// <summary>
		/// Get called when a user changes any settings of the toolpath colors
		/// </summary>
		private void Settings_ToolpathSettingsChanged(object sender, EventArgs e)
		{
			// Only flags the change; the rebuild happens on the next AddRemainingSections, on the
			// drawing thread.
			m_toolpathAnalysisChanged = true;
			m_redrawRequiredBroadcaster.TriggerRedrawRequired();
		}

    protected virtual void Dispose(System.Boolean disposing)
		{
			if (disposing)
			{
				m_simulationSettings.ToolpathSettingsChanged -= Settings_ToolpathSettingsChanged;

				foreach (var toolpathRenderer in m_toolpathSections)
				{
					if (toolpathRenderer is IDisposable)
					{
						((IDisposable)toolpathRenderer).Dispose();
					}
				}

				m_toolpathSections.Clear();
			}
		}

    /// <summary>
		/// Dispose the content of this class
		/// </summary>
		public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}

/*
 * Renders the verifier's stock through a native renderer and per-group OpenGL data for triangles
 * and lines. UpdateRenderSettings reads the parameter adapter and compares colour, mesh quality,
 * render options and colour scheme against the cached TriangulationInfo. It pushes only the
 * changed values to the verifier and reports whether any of them changed. When the verifier raises
 * RedrawNeeded, the renderer either asks InvokeRequired subscribers to run a triangulation or,
 * outside abstract rendering, raises RedrawRequired from the thread pool. Disposal removes both
 * event subscriptions before it releases native resources.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using MeldeRix.Graphics;
using MeldeRix.Graphics.OpenGL;
using MeldeRix.detail;
using MeldeRix;
using VerifierUtil;
using OpenTK.Graphics.OpenGL;
using NativeLayouts;
using misc;

namespace MeldeRix
{
	public partial class SimStreamAbstractRenderer : IRedrawRequiredNotifier, IDisposable
	{
		/// <summary>
		/// Caches the last colour, render options, mesh quality and colour scheme sent to the
		/// verifier, so that UpdateRenderSettings can tell which of them changed.
		/// </summary>
		private class TriangulationInfo
		{
			private Color meshColor;

			private VerifierRenderOptions verifierRenderOptions;

			private int meshQuality;

			private SimStreamColorScheme currentColorScheme;

			public Color MeshColor
			{
				get
				{
					return meshColor;
				}
				set
				{
					meshColor = value;
				}
			}

			public VerifierRenderOptions RenderOptions
			{
				get
				{
					return verifierRenderOptions;
				}
				set
				{
					verifierRenderOptions = value;
				}
			}

			public int MeshQuality
			{
				get
				{
					return meshQuality;
				}
				set
				{
					meshQuality = value;
				}
			}

			public SimStreamColorScheme colorScheme
			{
				get
				{
					return currentColorScheme;
				}
				set
				{
					currentColorScheme = value;
				}
			}
		}

		public virtual event EventHandler RedrawRequired;

		public event EventHandler<InvokeRequiredEventArgs> InvokeRequired;

		private bool m_isGLInitialized;

		private ShaderRendererIntegration m_shaderRendererIntegration;

		private unsafe OpenGLContextState* m_pContextState;

		private unsafe VerifierUtil.mwRefineHelpers.ViewUpdater* m_refineViewUpdater;

		private unsafe NativeRefineLayout* m_currentRefineLayout;

		private unsafe SimStreamAbstractRendererNativeImpl* m_nativeRenderer;

		private unsafe MultiplexAbstractRenderer* m_multiplexRenderer;

		/// <summary>
		/// Triangle and line GlData are keyed by an int; FreeResources frees every entry and then
		/// empties both dictionaries.
		/// </summary>
		private Dictionary<int, GlData> glDataByGroupsForTriangles;

		private Dictionary<int, GlData> glDataByGroupsForLines;

		private List<GlData> glDataForTriangles;

		private List<GlData> glDataForLines;

		private Vectorf lastViewDir;

		private TriangulationInfo triangulationInfo;

		private ISimStreamParameterAdapter paramAdapter;

		private DataProvider dataProvider;

		private WelrivikVerification verifier;

		private Meshf lastTargetMesh;

		private BoundingBoxf m_stockBBox;

		public SectionPlaneRenderer m_sectionPlaneRenderer;

		private bool m_triangulationBufferHasBeenModified;

		private uint m_triangulationBufferModificationCount;

		private unsafe SimStreamAbstractRendererNativeImpl.TriangulationData* m_lockedTriangulationBuffer;

		private Color m_pickingColor;

		private unsafe NativeFrameCache* frameCache;

		private Dictionary<int, ulong> m_cachedFrameMap;

		private int m_currentStepIdx;

		private bool m_isCapturing;

		private bool m_isReplaying;

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The finalizer path skips removing the event subscriptions and disposing the section
			// plane renderer, and releases native resources only.
			if (disposing)
			{
				DisposeManaged();
			}
			else
			{
				ReleaseNativeResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void DisposeManaged()
		{
			// Expects m_sectionPlaneRenderer and verifier to be set. Removing the handler from the
			// verifier's RedrawNeeded stops the verifier from calling this renderer after
			// disposal.
			SectionPlaneRenderer sectionPlaneRenderer = m_sectionPlaneRenderer;
			sectionPlaneRenderer.OnDraw -= new EventHandler(OnSectionPlaneDraw);
			IDisposable disposer = m_sectionPlaneRenderer;
			if (disposer != null)
			{
				disposer.Dispose();
			}
			WelrivikVerification welrivikVerification = verifier;
			welrivikVerification.RedrawNeeded -= new EventHandler(verifier_RedrawNeeded);
			ReleaseNativeResources();
		}

		internal void InvalidateColorScheme()
		{
			// Clears the cached scheme, so the next UpdateRenderSettings compares the adapter's
			// scheme against null instead of against the last scheme applied.
			triangulationInfo.colorScheme = null;
		}

		internal unsafe void StartZoom()
		{
			if (AbstractRendering)
			{
				Module1.NativeRendererStartZoom(m_nativeRenderer);
			}
		}

		internal unsafe void EndZoom()
		{
			if (AbstractRendering)
			{
				Module1.NativeRendererEndZoom(m_nativeRenderer);
			}
		}

		internal void FreeResources()
		{
			// Frees each group's GL data before clearing the dictionaries; the glDataForTriangles
			// and glDataForLines lists are not changed.
			IEnumerator<GlData> enumerator = glDataByGroupsForTriangles.Values.GetEnumerator();
			if (enumerator.MoveNext())
			{
				GlData current;
				do
				{
					current = enumerator.Current;
					FreeGroup(current);
				}
				while (enumerator.MoveNext());
			}
			glDataByGroupsForTriangles.Clear();
			enumerator = glDataByGroupsForLines.Values.GetEnumerator();
			if (enumerator.MoveNext())
			{
				GlData current;
				do
				{
					current = enumerator.Current;
					FreeGroup(current);
				}
				while (enumerator.MoveNext());
			}
			glDataByGroupsForLines.Clear();
		}

		internal void RaiseRedrawRequired()
		{
			// Raises the event synchronously on the caller's thread, unlike verifier_FireRedraw,
			// which runs from the thread pool.
			this.RedrawRequired?.Invoke(this, EventArgs.Empty);
		}

		public void SetCurrentStepIdx(int stepIdx)
		{
			m_currentStepIdx = stepIdx;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool UpdateRenderSettings([MarshalAs(UnmanagedType.U1)] bool highQuality)
		{
			bool result = false;
			float stockAlpha = paramAdapter.GetStockAlpha();
			byte alphaValue;
			if (paramAdapter.GetStockVis() == ComponentVisibility.CV_TRANSPARENT)
			{
				// Transparent stock turns alpha in the range 0 to 1 into a byte and truncates: 0.5
				// gives 127.5, which is stored as 127. The mask keeps only the low eight bits, so
				// 1.2 gives 306 and then 50.
				alphaValue = (byte)((uint)(stockAlpha * 255.0) & 0xFFu);
			}
			else
			{
				alphaValue = byte.MaxValue;
			}
			Color stockColor;
			// Received colours come from the rendering properties of the verifier's stock
			// component; otherwise the adapter's stock colour is used.
			if (paramAdapter.ShouldUseReceivedColors())
			{
				RenderingProperties renderingProperties = dataProvider.RenderingProperties;
				LatheComponents componentId = verifier.GetComponentId();
				DisplayInfo displayInfo = renderingProperties.GetDisplayInfo(componentId);
				stockColor = displayInfo.Color;
			}
			else
			{
				stockColor = paramAdapter.GetStockColor();
			}
			// Keeps the red, green and blue of stockColor but replaces its alpha with the value
			// computed above.
			Color color = Color.FromArgb(alphaValue, stockColor);
			if (!color.Equals(triangulationInfo.MeshColor))
			{
				verifier.MeshColor = color;
				triangulationInfo.MeshColor = color;
				result = true;
			}
			VerifierRenderOptions renderOptions = default(VerifierRenderOptions);
			int meshQuality;
			VerifierRenderOptions newOptions = default(VerifierRenderOptions);
			// High quality uses mesh quality 1 with the adapter's edge setting; otherwise the mesh
			// quality is 2 with edges off. Colour edges and T-vertex reduction are off in both
			// cases.
			if (highQuality)
			{
				meshQuality = 1;
				bool showEdges = paramAdapter.GetShowEdges();
				newOptions.ShowEdges = showEdges;
				newOptions.ShowColorEdges = false;
				newOptions.ReduceTVertices = false;
				renderOptions = newOptions;
			}
			else
			{
				meshQuality = 2;
				newOptions.ShowEdges = false;
				newOptions.ShowColorEdges = false;
				newOptions.ReduceTVertices = false;
				renderOptions = newOptions;
			}
			if (meshQuality != triangulationInfo.MeshQuality)
			{
				verifier.MeshQuality = meshQuality;
				triangulationInfo.MeshQuality = meshQuality;
				result = true;
			}
			if (!renderOptions.Equals(triangulationInfo.RenderOptions))
			{
				verifier.RenderOptions = renderOptions;
				triangulationInfo.RenderOptions = renderOptions;
				result = true;
			}
			SimStreamColorScheme stockColorScheme = paramAdapter.GetStockColorScheme();
			if (stockColorScheme != null)
			{
				// The scheme is applied again when it differs from the cached one, or, in
				// deviation mode, whenever the verifier's target mesh is not the one stored on the
				// previous call.
				if (!stockColorScheme.Equals(triangulationInfo.colorScheme) || (stockColorScheme.DrawMode == WorkpieceDrawMode.BY_DEVIATION && verifier.GetTarget() != lastTargetMesh))
				{
					stockColorScheme.UpdateVerifierColorScheme(verifier, true);
					triangulationInfo.colorScheme = stockColorScheme;
					result = true;
				}
			}
			// The target mesh and the deviation offset are refreshed on every call, even when
			// nothing else changed, and neither one affects the return value.
			lastTargetMesh = verifier.GetTarget();
			verifier.DeviationOffset = (float)paramAdapter.GetDeviationOffset();
			return result;
		}

		private unsafe OpenGLContextState* GetOpenGLStateOfLastDraw()
		{
			return m_pContextState;
		}

		private void OnSectionPlaneDraw()
		{
			DrawAbstractRendererData(false);
		}

		private void OnSectionPlaneDraw(object sender, EventArgs args)
		{
			DrawAbstractRendererData(false);
		}

		private unsafe void DrawGlDataSet(List<GlData> glDataList, NativeVisibilityMap* visibilityMap, [MarshalAs(UnmanagedType.U1)] bool isLines, [MarshalAs(UnmanagedType.U1)] bool isPicking, [MarshalAs(UnmanagedType.U1)] bool useVbos)
		{
			// Picks one of eight draw routines. It checks lines against triangles first, then
			// picking, then VBOs against display lists.
			if (isLines)
			{
				if (isPicking)
				{
					if (useVbos)
					{
						DrawLinesPickingWithVbos(glDataList, visibilityMap);
					}
					else
					{
						DrawLinesPickingWithDisplayLists(glDataList, visibilityMap);
					}
				}
				else if (useVbos)
				{
					DrawLinesWithVbos(glDataList, visibilityMap);
				}
				else
				{
					DrawLinesWithDisplayLists(glDataList, visibilityMap);
				}
			}
			else if (isPicking)
			{
				if (useVbos)
				{
					DrawTrianglesPickingWithVbos(glDataList, visibilityMap);
				}
				else
				{
					DrawTrianglesPickingWithDisplayLists(glDataList, visibilityMap);
				}
			}
			else if (useVbos)
			{
				DrawTrianglesWithVbos(glDataList, visibilityMap);
			}
			else
			{
				DrawTrianglesWithDisplayLists(glDataList, visibilityMap);
			}
		}

		private void verifier_RedrawNeeded(object sender, EventArgs args)
		{
			// In abstract rendering the redraw becomes a triangulation for InvokeRequired
			// subscribers to run; nothing happens while replaying or when no one is subscribed.
			if (AbstractRendering)
			{
				if (!m_isReplaying)
				{
					// The capture flag is read here and bound into the action, so a later change
					// to m_isCapturing does not affect a triangulation that is already queued.
					bool isCapturing = m_isCapturing;
					InvokeRequiredEventArgs value = new InvokeRequiredEventArgs(new Action(new ActionInvoker(new Action<bool>(Triangulate), isCapturing).Execute));
					this.InvokeRequired?.Invoke(this, value);
				}
			}
			else
			{
				// Without abstract rendering the event is raised on a thread pool thread, so
				// RedrawRequired handlers do not run on the verifier's calling thread.
				ThreadPool.QueueUserWorkItem(verifier_FireRedraw);
			}
		}

		private void verifier_FireRedraw(object param)
		{
			this.RedrawRequired?.Invoke(this, EventArgs.Empty);
		}
	}
}

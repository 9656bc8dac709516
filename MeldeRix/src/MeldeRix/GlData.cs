/*
 * Records one group's OpenGL display-list ids, buffer ids and lengths, a modification counter and
 * a centre point; the renderer keeps these records and frees them group by group.
 */
using System.Diagnostics.CodeAnalysis;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using MeldeRix.Graphics.OpenGL;
using MeldeRix.Graphics;

namespace MeldeRix
{
	internal class GlData
	{
		public uint modCount;

		public int displayListId;

		public int displayListIdNoColorData;

		public int dataVbo;

		public int indexVbo;

		public int vertexDataLength;

		public int indexDataLength;

		public int groupId;

		public Vectorf center;

		public GlData()
		{
			modCount = 0u;
			displayListId = 0;
			displayListIdNoColorData = 0;
			// Vertex and index buffer ids start at -1, while both display-list ids start at 0.
			dataVbo = -1;
			indexVbo = -1;
			vertexDataLength = 0;
			indexDataLength = 0;
			center = new Vectorf(0f, 0f, 0f);
		}
	}
}

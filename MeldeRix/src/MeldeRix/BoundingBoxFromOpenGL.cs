/*
 * Holds a bounding box and a stock spacing between pixels as two public fields, which start as
 * null and zero until a caller fills them.
 */
using System.Diagnostics.CodeAnalysis;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using MeldeRix.Graphics.OpenGL;
using MeldeRix;
using MeldeRix.Graphics;

namespace MeldeRix
{
	public class BoundingBoxFromOpenGL
	{
		public BoundingBoxf boundingBox;

		public float stockDistanceBetweenPixels;

		public BoundingBoxFromOpenGL()
		{
			boundingBox = null;
			stockDistanceBetweenPixels = 0f;
		}
	}
}

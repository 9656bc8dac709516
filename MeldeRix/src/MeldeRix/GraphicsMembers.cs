using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MeldeRix.Graphics;
using OpenTK.Graphics.OpenGL;

namespace MeldeRix
{
    /// <summary>Which side of the contour a cutter compensation puts the tool on.</summary>
    public enum CutterCompensationDir
    {
        CutComp_NONE,
        CutComp_LEFT,
        CutComp_RIGHT,
        CutComp_ON
    }

    public partial class MoveInfo
    {
        /// <summary>Cutter compensation of the move.</summary>
        public CutterCompensationDir ccDir;
    }

    public partial class Vectorf
    {
        public float LengthSq
        {
            get { return X * X + Y * Y + Z * Z; }
        }

        public void MultiplyThis(float s)
        {
            X *= s;
            Y *= s;
            Z *= s;
        }

        public Vectorf CrossProduct(Vectorf other)
        {
            return CrossProduct(this, other);
        }

        /// <summary>Dot product.</summary>
        public static float operator *(Vectorf a, Vectorf b)
        {
            return DotProduct(a, b);
        }

        /// <summary>Cross product.</summary>
        public static Vectorf operator %(Vectorf a, Vectorf b)
        {
            return CrossProduct(a, b);
        }
    }

    public partial class ToolpathGeometry
    {
        /// <summary>
        /// The two side points of an arrow head at <paramref name="head"/> pointing away from
        /// <paramref name="tail"/>, in the plane normal to <paramref name="axis"/>: each at a third
        /// of the arrow's length back and a sixth aside.
        /// </summary>
        public static Tuple<Vectorf, Vectorf> GetArrowHeadVectors(Vectorf tail, Vectorf head, Vectorf axis)
        {
            Vectorf dir = head - tail;
            Vectorf side = Vectorf.CrossProduct(axis, dir).Normalized() * (dir.Length / 6f);
            Vectorf back = head - dir * (1f / 3f);
            return Tuple.Create(back + side, back - side);
        }
    }

    public partial class Meshf
    {
        public BoundingBoxf BoundingBox
        {
            get { return GetBoundingBox(); }
        }
    }

    public partial class WireframeGeometry
    {
        public BoundingBoxf GetBoundingBox()
        {
            var calc = new BoundingBoxCalculator();
            foreach (InteropPolylineF line in m_polyLines)
            {
                foreach (Vectorf p in line.Points)
                {
                    calc.Add(p);
                }
            }
            return calc.BoundingBox;
        }
    }

    /// <summary>Hands out a picking colour per drawn object and finds the object of a colour.</summary>
    public interface IPickingColorTable
    {
        Color GetPickingColor(object @object);
        object GetItem(int id);
    }

    /// <summary>A label drawn over the scene, handed in by the host.</summary>
    public interface IMachineLabel
    {
        Point2d<int> LabelPosition { get; set; }
        Point2d<int> GetLabelSize();
        void Update();
        void DrawConnectingLines();
        void DrawOverlayLabel(TransformationMatrixManaged overlayMatrix);
    }

    /// <summary>Keeps, moves, picks and draws the labels of a machine simulation.</summary>
    public interface IMachineLabelHandler
    {
        void ClearLabels();
        void ResetMove();
        void Move(int winX, int winY, int lastWinX, int lastWinY);
        void AddLabel(IMachineLabel label);
        void Draw();
        bool Remove(int winX, int winY);
        IMachineLabel PickLabel(Point2d<int> pos);
    }

    /// <summary>A simulation that draws machine labels.</summary>
    public interface ISimulationWithMachineLabelHandler
    {
        IMachineLabelHandler LabelHandler { get; set; }
    }

    /// <summary>The view state of the OpenGL context that overlays are drawn in.</summary>
    public interface IOpenGLUtilities
    {
        System.Windows.Size GetScreenSize();
        TransformationMatrixManaged GetOverlayTransformationMatrix();
        Vectorf GetViewDirection();
    }

    public partial class MachineLabelHandler
    {
        /// <summary>
        /// Moves the label back inside the screen where it sticks out.
        /// </summary>
        private static void KeepLabelInBoundaries(IMachineLabel label, System.Windows.Size screenSize)
        {
            Point2d<int> size = label.GetLabelSize();
            int x = System.Math.Max(0, System.Math.Min(label.LabelPosition.X, (int)screenSize.Width - size.X));
            int y = System.Math.Max(0, System.Math.Min(label.LabelPosition.Y, (int)screenSize.Height - size.Y));
            label.LabelPosition = new Point2d<int>(x, y);
        }
    }

    public partial class IOFSimulation
    {
        public IMachineLabelHandler LabelHandler
        {
            get { return m_labelHandler; }
            set { m_labelHandler = value; }
        }
    }

    public partial class ProfilingScopeInfo
    {
        /// <summary>Starts timing; nested entries count once.</summary>
        internal void Enter()
        {
            if (m_currentStackFrames++ == 0)
            {
                m_pcStart = (ulong)System.Diagnostics.Stopwatch.GetTimestamp();
                m_highestLevelCalls++;
            }
        }

        internal void Leave()
        {
            if (m_currentStackFrames > 0 && --m_currentStackFrames == 0)
            {
                ulong elapsed = (ulong)System.Diagnostics.Stopwatch.GetTimestamp() - m_pcStart;
                m_pcSum += elapsed;
                m_pcMaxTime = System.Math.Max(m_pcMaxTime, elapsed);
            }
        }

        /// <summary>
        /// The scope's total time, its share of <paramref name="overallSum"/>, its calls and
        /// longest call.
        /// </summary>
        public string ToString(ulong overallSum)
        {
            double ms = m_pcSum * 1000.0 / System.Diagnostics.Stopwatch.Frequency;
            double max = m_pcMaxTime * 1000.0 / System.Diagnostics.Stopwatch.Frequency;
            string share = overallSum == 0 ? "-" : (100.0 * m_pcSum / overallSum).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + "%";
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}: {1:0.###} ms ({2}), {3} calls, max {4:0.###} ms",
                m_description, ms, share, m_highestLevelCalls, max);
        }
    }

    public partial class SimulationSettingsProvider
    {
        /// <summary>Raised after display settings changed.</summary>
        public event EventHandler RedrawRequired;

        /// <summary>Raised after toolpath settings changed.</summary>
        public event EventHandler ToolpathSettingsChanged;

        /// <summary>Tells the listeners that settings changed.</summary>
        public void NotifyChanged(bool toolpathSettings)
        {
            EventHandler h = toolpathSettings ? ToolpathSettingsChanged : RedrawRequired;
            if (h != null)
            {
                h(this, EventArgs.Empty);
            }
        }
    }

    public partial class MeshRenderer
    {
        /// <summary>Frees the native diffuse colour block.</summary>
        private unsafe void OnFinalize()
        {
            if (meshFrontDiffuse != null)
            {
                Module1.delete(meshFrontDiffuse, 16ul);
                meshFrontDiffuse = null;
            }
        }
    }
}

namespace MeldeRix.Graphics
{
    public abstract partial class Renderer
    {
        /// <summary>
        /// Asks a running preprocessing to stop; waits for it when <paramref name="wait"/> is true.
        /// </summary>
        public void StopPreprocessing(bool wait)
        {
            StopPreprocessing();
            System.Threading.Tasks.Task task = m_preprocessing;
            if (wait && task != null)
            {
                task.Wait();
            }
        }
    }
}

namespace MeldeRix.Graphics.OpenGL
{
    /// <summary>
    /// The OpenGL view state, and the coding of picking ids as colours (id in the 24 colour bits).
    /// </summary>
    public class OpenGLUtilities : IOpenGLUtilities
    {
        private static readonly OpenGLUtilities s_instance = new OpenGLUtilities();

        public static OpenGLUtilities GetInstance()
        {
            return s_instance;
        }

        public static Color IdToColor(int id)
        {
            return Color.FromArgb(255, (id >> 16) & 0xFF, (id >> 8) & 0xFF, id & 0xFF);
        }

        public static int ColorToId(Color color)
        {
            return (color.R << 16) | (color.G << 8) | color.B;
        }

        public System.Windows.Size GetScreenSize()
        {
            var viewport = new int[4];
            GL.GetInteger(GetPName.Viewport, viewport);
            return new System.Windows.Size(viewport[2], viewport[3]);
        }

        /// <summary>Maps window pixels (origin top left) to normalised device coordinates.</summary>
        public TransformationMatrixManaged GetOverlayTransformationMatrix()
        {
            System.Windows.Size size = GetScreenSize();
            var m = new TransformationMatrixManaged();
            m[0, 0] = size.Width > 0 ? (float)(2.0 / size.Width) : 0f;
            m[1, 1] = size.Height > 0 ? (float)(-2.0 / size.Height) : 0f;
            m[0, 3] = -1f;
            m[1, 3] = 1f;
            return m;
        }

        /// <summary>The direction the camera looks in, in model coordinates.</summary>
        public Vectorf GetViewDirection()
        {
            var modelview = new float[16];
            GL.GetFloat(GetPName.ModelviewMatrix, modelview);
            return new Vectorf(-modelview[2], -modelview[6], -modelview[10]).Normalized();
        }
    }

    internal partial class PickingColorTable
    {
        /// <summary>The object that was given colour id <paramref name="id"/>; null if none.</summary>
        public object GetItem(int id)
        {
            foreach (KeyValuePair<object, int> entry in pickingIdTable)
            {
                if (entry.Value == id)
                {
                    return entry.Key;
                }
            }
            return null;
        }
    }
}

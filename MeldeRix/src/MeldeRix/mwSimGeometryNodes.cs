using System;
using System.Drawing;
using MeldeRix.Math;
using MeldeRix.ZennomexSim;

namespace MeldeRix
{
  /// <summary>
  /// The base geometry node class.
  /// </summary>
  [Serializable]
  public class GeometryNode : Node
  {
    /// <summary>
    /// The mesh corresponding to the node.
    /// </summary>
    public Meshf Mesh;
    /// <summary>
    /// Draw color.
    /// </summary>
    public System.Drawing.Color Color;
    /// <summary>
    /// Boolean flag indicating whether or not to draw direction arrows.
    /// </summary>
    public bool EnableSpinningSenseIndication;
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="parent">The parent node or null</param>
    /// <param name="id">The node id.</param>
    /// <param name="mesh">The mesh.</param>
    /// <param name="color">The color to use when rendering.</param>
    /// <param name="enableSpinningSenseIndication">A flag indicating whether or not to use spinning sense indication.</param>
    public GeometryNode(Node parent, string id, Meshf mesh, System.Drawing.Color color, bool enableSpinningSenseIndication)
      : base(parent, id)
    {
      // The mesh is stored by reference, not copied.
      Mesh = mesh;
      Color = color;
      EnableSpinningSenseIndication = enableSpinningSenseIndication;
    }

    /// <summary>
    /// Double dispatch: each subclass overrides AcceptVisitor so the Visit overload matching its
    /// own type is chosen.
    /// </summary>
    public override void AcceptVisitor(INodeVisitor nodeVisitor)
    {
      nodeVisitor.Visit(this);
    }
  }
  /// <summary>
  /// Geometry node, so that the changes in the stock are
  /// also reflected in the stock node tree structure.
  /// </summary>
  [Serializable]
  public class StockNode : GeometryNode
  {
    /// <summary>
    /// The precision is passed in by the caller and stored unchanged.
    /// </summary>
    public float Precision;
    public Color InitialStockColor;
    /// <summary>
    /// Spinning-sense indication is always off for stock.
    /// </summary>
    public StockNode(Node parent, string id, Meshf initialMesh, System.Drawing.Color color, System.Drawing.Color initialStockColor, float precision)
      : base(parent, id, initialMesh, color, false)
    {
      Precision = precision;
      InitialStockColor = initialStockColor;
    }

    /// <summary>
    /// Must stay overridden; without it a visitor would receive the GeometryNode overload.
    /// </summary>
    public override void AcceptVisitor(INodeVisitor nodeVisitor)
    {
      nodeVisitor.Visit(this);
    }
  }
  /// <summary>
  /// Geometry node.
  /// </summary>
  [Serializable]
  public class FixtureNode : GeometryNode
  {
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="parent">The parent node or null</param>
    /// <param name="id">The node id.</param>
    /// <param name="mesh">The mesh.</param>
    /// <param name="color">The color to use when rendering.</param>
    /// <param name="enableSpinningSenseIndication">A flag indicating whether or not to use spinning sense indication.</param>
    public FixtureNode(Node parent, string id, Meshf mesh, System.Drawing.Color color, bool enableSpinningSenseIndication)
      : base(parent, id, mesh, color, enableSpinningSenseIndication)
    {
    }

    /// <summary>
    /// Must stay overridden for the same reason as StockNode.
    /// </summary>
    public override void AcceptVisitor(INodeVisitor nodeVisitor)
    {
      nodeVisitor.Visit(this);
    }
  }
  /// <summary>
  /// Tool node.
  /// </summary>
  [Serializable]
  public class ToolNode : Node
  {
    /// <summary>
    /// ToolNode holds no mesh; it carries only colors and a tool name.
    /// </summary>
    public string WelrivikToolName;
    /// <summary>
    /// The noncutting part color.
    /// </summary>
    public Color NoneCuttingColor;
    /// <summary>
    /// the cutting part color.
    /// </summary>
    public Color CuttingColor;
    /// <summary>
    /// The arbor color.
    /// </summary>
    public Color ArborColor;
    /// <summary>
    /// The holder color.
    /// </summary>
    public Color HolderColor;
    /// <summary>
    /// The constructor.
    /// </summary>
    /// <param name="parent">The parent or null.</param>
    /// <param name="id">The id.</param>
    /// <param name="noneCuttingColor">The noncutting color.</param>
    /// <param name="cuttingColor">The cutting color. (Used for yellow/green colored operation)</param>
    /// <param name="arborColor">The arbor color.</param>
    /// <param name="holderColor">The holder color.</param>
    public ToolNode(Node parent, string id, Color noneCuttingColor, Color cuttingColor, Color arborColor, Color holderColor)
      : base(parent, id)
    {
      NoneCuttingColor = noneCuttingColor;
      CuttingColor = cuttingColor;
      ArborColor = arborColor;
      HolderColor = holderColor;
    }

    /// <summary>
    /// Must stay overridden so visitors receive the ToolNode overload.
    /// </summary>
    public override void AcceptVisitor(INodeVisitor nodeVisitor)
    {
      nodeVisitor.Visit(this);
    }
  }
}

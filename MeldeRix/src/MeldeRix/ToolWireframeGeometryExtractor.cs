/*
 * Declares the public ToolWireframeGeometryExtractor class, which has no members.
 */
namespace MeldeRix
{
    public class ToolWireframeGeometryExtractor
    {

    }

}

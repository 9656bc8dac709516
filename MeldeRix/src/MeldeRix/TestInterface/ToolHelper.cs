/*
 * Declares an empty public ToolHelper class in the test interface namespace.
 */
namespace MeldeRix.TestInterface
{
	public class ToolHelper
	{
	}
};

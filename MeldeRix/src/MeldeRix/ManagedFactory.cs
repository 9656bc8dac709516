/*
 * Declares a class with only a private constructor, so outside code cannot create it.
 */
namespace MeldeRix
{
    public class ManagedFactory
    {
        private ManagedFactory()
        {
        }
    }
}

/*
 * Declares a managed delegate type with no parameters and no result.
 */
using MeldeRix;

namespace MeldeRix
{
	internal class VoidCallbackHolder
	{
		public delegate void Managed();
	}
}

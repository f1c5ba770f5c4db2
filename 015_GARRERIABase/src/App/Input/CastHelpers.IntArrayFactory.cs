// A cast or holder the 003 code calls by name: it does the cast or holds the object its name states.
using System.Windows.Forms;

namespace CastHelpers
{
	internal static class IntArrayFactory
	{
		internal static int[] CreateArray(int length)
		{
			return new int[length];
		}
	}
}

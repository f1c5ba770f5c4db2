// A cast or holder the 003 code calls by name: it does the cast or holds the object its name states.
using System.Windows.Forms;

namespace CastHelpers
{
	/// <summary>An empty context menu, put on editors that show none.</summary>
	internal static class ContextMenuHolder
	{
		internal static readonly ContextMenu ContextMenu = new ContextMenu();
	}
}

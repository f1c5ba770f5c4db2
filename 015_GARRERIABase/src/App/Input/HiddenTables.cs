// The same kind of classes as PackedStringTable.cs, for the namespaces that parts 004, 009, 012 and
// 013 read their packed texts and numbers from. The payload is not in the source tree and these
// classes hold none: a text reads as empty and a number as zero, so the code paths that need them
// find nothing.

namespace Support
{
	internal static class EmbeddedData
	{
		internal static int ReadInt(int offset)
		{
			return 0;
		}

		internal static float ReadFloat(int offset)
		{
			return 0f;
		}
	}

	internal static class StringPool
	{
		internal static string ReadPooledString(int index)
		{
			return string.Empty;
		}
	}
}

namespace App.Helpers
{
	internal static class StringTable
	{
		internal static string Get(int index)
		{
			return string.Empty;
		}
	}
}

namespace App.Messaging
{
	internal static class StringTable
	{
		internal static string GetString(int index)
		{
			return string.Empty;
		}
	}
}

namespace Lookups
{
	internal static class StringTable
	{
		internal static string Get(int index)
		{
			return string.Empty;
		}

		internal static string GetString(int index)
		{
			return string.Empty;
		}
	}
}

namespace GARRERIA.Lux
{
	/// <summary>
	/// The report dialogs' texts by resource number; the resource table is not in the tree.
	/// </summary>
	internal class Lang
	{
		internal static readonly Lang Default = new Lang();

		internal string GetResourceString(string id)
		{
			return string.Empty;
		}
	}
}

namespace GARRERIA.ReportBase
{
	/// <summary>
	/// The texts of the column wizard pages by key; the resource table is not in the tree.
	/// </summary>
	internal static class PageTextHandler
	{
		internal const string Add_Active_Grps = "Add_Active_Grps";
		internal const string Add_Avail_Groups = "Add_Avail_Groups";
		internal const string Add_Group = "Add_Group";
		internal const string Add_Group_Text = "Add_Group_Text";
		internal const string Btn_Back = "Btn_Back";
		internal const string Btn_Next = "Btn_Next";
		internal const string Del_Group = "Del_Group";
		internal const string Mov_Group_Up = "Mov_Group_Up";
		internal const string Mov_Grp_Down = "Mov_Grp_Down";

		internal static string GetResourceString(string key)
		{
			return string.Empty;
		}
	}
}

namespace CastHelpers
{
	internal static class StringTable
	{
		internal static string Get(int index)
		{
			return string.Empty;
		}

		internal static string ReadInternedString(int index)
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Gives EmbeddedDataReader its payload. The packed resource is not in the tree and nothing
	/// is decoded: the payload is empty.
	/// </summary>
	internal static class PayloadDecoder
	{
		internal static byte[] DecodeSafe(long key, System.IO.Stream stream)
		{
			return new byte[0];
		}
	}
}

namespace Lookups
{
	internal static class EmbeddedDataReader
	{
		internal static int ReadInt32(int offset)
		{
			return 0;
		}
	}
}

namespace CastHelpers
{
	using System.Windows.Forms;

	// Casts and holders the 003 code calls by name: each does the cast or holds the object its
	// name states.
	internal static class PermissionNewCast
	{
		internal static GARRERIA.Base.Security.Sec_Permission_New CastToPermissionNew(object value)
		{
			return (GARRERIA.Base.Security.Sec_Permission_New)value;
		}
	}

	internal static class ItemComboboxCast2
	{
		internal static GARRERIA.Base.Classes.ItemCombobox TryCast(object value)
		{
			return value as GARRERIA.Base.Classes.ItemCombobox;
		}
	}

	internal static class DateTimeCast
	{
		internal static System.DateTime ToDateTime(object value)
		{
			return System.Convert.ToDateTime(value);
		}
	}

	internal static class ListViewItemCaster
	{
		internal static ListViewItem ToListViewItem(object value)
		{
			return (ListViewItem)value;
		}
	}

	internal static class CastTargetCaster
	{
		internal static GridBandConfigTable ToCastTarget(object value)
		{
			return (GridBandConfigTable)value;
		}
	}

	internal static class CtrlHotelInfoCast
	{
		internal static GARRERIA.Base.NewCompany.CtrlHotelInfo Cast(Control value)
		{
			return (GARRERIA.Base.NewCompany.CtrlHotelInfo)value;
		}
	}

	internal static class HrmInfoCast
	{
		internal static GARRERIA.Base.NewCompany.CtrlHrmInfo CastToHrmInfo(Control value)
		{
			return (GARRERIA.Base.NewCompany.CtrlHrmInfo)value;
		}
	}

	/// <summary>The program's MDI main window, the parent the forms open in.</summary>
	internal static class FormHolder
	{
		internal static Form Cached
		{
			get
			{
				foreach (Form form in Application.OpenForms)
					if (form.IsMdiContainer)
						return form;
				return null;
			}
		}
	}

	/// <summary>An empty context menu, put on editors that show none.</summary>
	internal static class ContextMenuHolder
	{
		internal static readonly ContextMenu ContextMenu = new ContextMenu();
	}

	internal static class IntArrayFactory
	{
		internal static int[] CreateArray(int length)
		{
			return new int[length];
		}
	}
}

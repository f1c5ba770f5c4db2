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

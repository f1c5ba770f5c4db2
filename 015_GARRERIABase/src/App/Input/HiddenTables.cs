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

// The same kind of classes as PackedStringTable.cs and HiddenTables*.cs, for the packed texts and
// numbers that the TimeKeeping, PR, PR_ITEM, PIT, SI and CheckInOut business classes of part 007
// read. The payload is not in the source tree and these classes hold none: a text reads as empty and
// a number as zero, so the code paths that need them find nothing. The obfuscated call proxies whose
// target the payload names give the default value; only the ones whose work the call itself shows
// (joining texts, making an array of a given size, reading an array's length) do it.
// A is declared again in the namespaces of these folders because the name A found first from them
// (GARRERIA.HRMBusiness.A) hides namespace A; the column names of A are in the folders' A.Names.cs.
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	internal static partial class A
	{
		internal static class c3d586b2f2a690f87fde30de9e7735f43
		{
			internal static string cf60debdbad1bdeea0b0f6f50ebc79051(int index) { return string.Empty; }
		}

		internal static class cba3cd11bf8cd8870019b6e5c99d3b7e4
		{
			internal static int c1b14c6782629827060c4a0c5ad02a1bc(int index) { return 0; }
		}

		internal static class c297addbda48427b21847eec81ae8b8a8
		{
			internal static string[] c4f151f995702a6b9d247b21fbe89a4e2(int size) { return new string[size]; }
		}

		internal static class c8ca0e9e7ddaee987de04b9305293229e
		{
			internal static string c324b81e19024e7536cd92dffc5038cd9(string[] values) { return string.Concat(values); }
		}

		internal static class c4a1f921514c1d803f1956fd34aa4f501
		{
			internal static string c324b81e19024e7536cd92dffc5038cd9(string first, string second, string third) { return string.Concat(first, second, third); }
		}

		internal static class c7ae5afb85991c330910345eeb68b8c92
		{
			internal static string c324b81e19024e7536cd92dffc5038cd9(string first, string second) { return string.Concat(first, second); }
		}

		internal static class c78010a05e7728c441ea4c1456bea3cc9
		{
			internal static long cf1dc33f296ed734e002699be0a078b57(Array array) { return array.LongLength; }
		}
	}

	internal static partial class Helpers
	{
		internal static class StringTable
		{
			internal static string Get(int index) { return string.Empty; }
		}

		internal static class IntConstants
		{
			internal static int Get(int index) { return 0; }
		}

		internal static class ColumnArrayFactory
		{
			internal static DataColumn[] Create(int size) { return new DataColumn[size]; }
		}
	}

	internal static class StringTable
	{
		internal static string Get(int index) { return string.Empty; }
	}

	internal static class ValueTable
	{
		internal static int GetInt32(int index) { return 0; }
	}

	internal static class ProtectedStrings
	{
		internal static string Get(int index) { return string.Empty; }
	}

	internal static class ProtectedNumbers
	{
		internal static int GetInt32(int index) { return 0; }
		internal static double GetDouble(int index) { return 0d; }
	}

	internal static class StringDecoder
	{
		internal static string GetString(int index) { return string.Empty; }
	}

	internal static class IntDecoder
	{
		internal static int GetInt(int index) { return 0; }
	}

	internal static class CommonProcess
	{
		internal static string SQL_TIMEKEEPING(int index) { return string.Empty; }
	}

	// The view, SQL and procedure names of Hr_Time_CheckInOut.
	internal static class SR
	{
		internal static string LoadViewRoot_Hr_Time_CheckInOut() { return string.Empty; }
		internal static string Hr_Time_CheckInOut_LoadData() { return string.Empty; }
		internal static string Hr_Time_CheckInOut_LoadDataNew() { return string.Empty; }
		internal static string Hr_Time_CheckInOut_GetData_In_CheckInOut() { return string.Empty; }
		internal static string Hr_Time_CheckInOut_LoadEmptyData() { return string.Empty; }
		internal static string SP_Hr_Time_CheckInOut_Update() { return string.Empty; }
		internal static string Error() { return string.Empty; }
	}
}

namespace GARRERIA.HRMBusiness.PR
{
	internal static partial class A
	{
		internal static class c3d586b2f2a690f87fde30de9e7735f43
		{
			internal static string cf60debdbad1bdeea0b0f6f50ebc79051(int index) { return string.Empty; }
		}

		internal static class cba3cd11bf8cd8870019b6e5c99d3b7e4
		{
			internal static int c1b14c6782629827060c4a0c5ad02a1bc(int index) { return 0; }
		}

		internal static class cc59bc256b028b64209401cb636a637e3
		{
			internal static void c839b8047b53d169f481139df1b7bc515(ref decimal value) { }
		}

		internal static class c7ae5afb85991c330910345eeb68b8c92
		{
			internal static string c324b81e19024e7536cd92dffc5038cd9(string first, string second) { return string.Concat(first, second); }
		}

		internal static class StringTable
		{
			internal static string Get(int index) { return string.Empty; }
		}

		internal static class IntTable
		{
			internal static int Get(int index) { return 0; }
		}

		internal static class ArrayHelper
		{
			internal static long GetLength(Array array) { return array.LongLength; }
		}
	}

	internal static class StringTable
	{
		internal static string Get(int index) { return string.Empty; }
	}

	internal static class WV
	{
		internal static string F(int index) { return string.Empty; }
		internal static int L(int index) { return 0; }
	}

	internal static class vmgtbmgtb
	{
		internal static readonly Texts mgtbmgtb = new Texts();

		internal sealed class Texts
		{
			internal string this[int index] { get { return string.Empty; } }
		}
	}

	internal static class TextTable
	{
		internal static string Get(int index) { return string.Empty; }
	}

	internal static class NumberTable
	{
		internal static int Get(int index) { return 0; }
	}

	internal static partial class Utils
	{
		internal static string GetConst(int index) { return string.Empty; }
	}

	internal static class Pr_Timesheet
	{
		internal static string c697e0600fb9618fedb002d64850ce265(int index) { return string.Empty; }
		internal static string c56626b136998c8bfc42118758586c750(int index) { return string.Empty; }
	}
}

namespace GARRERIA.HRMBusiness.PR_ITEM
{
	internal static class SQLFormatString
	{
		internal static string[] GetArray(int size) { return new string[size]; }
	}
}

namespace GARRERIA.HRMBusiness.SI
{
	internal static class W
	{
		internal static string Y(string key) { return string.Empty; }
	}
}

namespace GARRERIA.HRMBusiness.CheckInOut
{
	internal static class StringTable
	{
		internal static string Get(int index) { return string.Empty; }
	}

	// The packed message tags that Hr_Time_Checkinout_Map reads by number (1234.GetMessageTag()).
	internal static class MessageTagTable
	{
		internal static string GetMessageTag(this int index) { return string.Empty; }
		internal static string GetMessageTag(this int index, string value) { return string.Empty; }
	}
}

namespace GARRERIA.Base.Classes
{
	internal static class GARRERIAResource
	{
		internal static string cf60debdbad1bdeea0b0f6f50ebc79051(int index) { return string.Empty; }
	}
}

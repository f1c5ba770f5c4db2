// The same kind of classes as 015_GARRERIABase/src/App/Input/PackedStringTable.cs, for the packed texts
// and numbers that the screens of part 008 read through namespace Resources (this part's own namespace,
// see ImageResources.Designer.cs), Lookups and Helpers2. The payload is not in the source tree and these
// classes hold none: a text reads as empty and a number as zero, so the code paths that need them find
// nothing. The small helpers beside them (joining, comparing, arrays, the main window) do their plain work.
// They stand in this part's folder so that they come into the build with it.
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace Resources
{
	internal static class StringTable
	{
		internal static string Get(int index) { return string.Empty; }
	}

	internal static class StringResources
	{
		internal static string Get(int index) { return string.Empty; }
	}

	internal static class IntConstants
	{
		internal static int Get(int index) { return 0; }
		internal static int ReadInt(int index) { return 0; }
		internal static int GetValue(int index) { return 0; }
		internal static long ReadLong(int index) { return 0L; }
		internal static float ReadFloat(int index) { return 0f; }
		internal static float FloatResources(int index) { return 0f; }
		internal static double GetDouble(int index) { return 0d; }
		internal static double ReadDouble(int index) { return 0d; }
	}

	internal static class NumberResources
	{
		internal static int ReadInt(int index) { return 0; }
		internal static float ReadFloat(int index) { return 0f; }
	}

	// The bits of a packed decimal constant: with no payload, the bits of zero.
	internal static class IntArrayFactory
	{
		internal static int[] Create(int index) { return new int[4]; }
	}

	internal static class StringJoiner
	{
		internal static string Concat(params object[] parts) { return string.Concat(parts); }
	}

	internal static class StringConcatenator
	{
		internal static string Concatenate(params string[] parts) { return string.Concat(parts); }
		internal static string Join(string[] parts) { return string.Concat(parts); }
	}

	internal static class StringConcatenator2
	{
		internal static string Concatenate(params string[] parts) { return string.Concat(parts); }
	}

	internal static class StringComparer
	{
		internal static bool AreEqual(string a, string b) { return a == b; }
	}

	internal static class StringComparer2
	{
		internal static bool NotEqual(string a, string b) { return a != b; }
	}

	internal static class BindingPaths
	{
		internal static string Concat(string table, string column) { return table + "." + column; }
	}

	internal static class StringArrayFactory
	{
		internal static string[] CreateStringArray(int length) { return new string[length]; }
		internal static string[] Create2(int length) { return new string[length]; }
	}

	internal static class ObjectArrayFactory
	{
		internal static object[] Create(int length) { return new object[length]; }
	}

	internal static class DataColumnArrayFactory
	{
		internal static DataColumn[] Create(int length) { return new DataColumn[length]; }
	}

	internal static class IntUnboxer
	{
		internal static int ToInt32(object value) { return Convert.ToInt32(value); }
	}

	internal static class ReportPeriodCaster
	{
		internal static ReportPeriod CastToReportPeriod(object value) { return (ReportPeriod)value; }
	}

	internal static class DisposableCaster
	{
		internal static IDisposable TryCast(object value) { return value as IDisposable; }
	}

	internal static class ImageCast
	{
		internal static System.Drawing.Image Cast(object value) { return (System.Drawing.Image)value; }
	}

	internal static class StringCaster
	{
		internal static string Cast(object value) { return (string)value; }
	}

	internal static class ShortCast
	{
		internal static short CastToInt16(object value) { return Convert.ToInt16(value); }
	}

	internal static class ShortToDecimalConverter
	{
		internal static decimal ToDecimal(short value) { return value; }
	}

	internal static class NameIdControlCast
	{
		internal static GARRERIA.Base.Controls.GARRERIANameIDCom CastToNameIdControl(object value) { return (GARRERIA.Base.Controls.GARRERIANameIDCom)value; }
	}

	internal static class ToolStripItemArrayFactory
	{
		internal static ToolStripItem[] CreateToolStripItems(int length) { return new ToolStripItem[length]; }
	}

	internal static class ObjectHolder
	{
		internal static object Value { get { return null; } }
	}

	internal static class StringArrayHolder
	{
		internal static string[] Values { get { return null; } }
	}

	// Typed empty values: a variable that starts with no table, row or command.
	internal static class TableHolder
	{
		internal static DataTable Table { get { return null; } }
		internal static DataTable ContractTable { get { return null; } }
	}

	internal static class DataRowHolder
	{
		internal static DataRow CurrentRow { get { return null; } }
	}

	internal static class CommandHolder
	{
		internal static DbCommand PendingCommand { get { return null; } }
	}

	// The program's main window, the MDI parent of the screens.
	internal static class MainFormHolder
	{
		internal static Form MainForm { get { return GARRERIAMain.MainMdiForm; } }
		internal static Form SharedForm { get { return GARRERIAMain.MainMdiForm; } }
	}
}

namespace Lookups
{
	internal static class StringLookup
	{
		internal static string Get(int index) { return string.Empty; }
	}

	internal static class IntLookup
	{
		internal static int Get(int index) { return 0; }
		internal static int ReadInt(int index) { return 0; }
		internal static float ReadFloat(int index) { return 0f; }
		internal static float FloatResources(int index) { return 0f; }
	}

	internal static class IntConstants
	{
		internal static int Get(int index) { return 0; }
		internal static int ReadInt(int index) { return 0; }
		internal static float FloatResources(int index) { return 0f; }
	}

	internal static class StringComparer
	{
		internal static bool AreEqual(string a, string b) { return a == b; }
	}

	internal static class MdiParentHolder
	{
		internal static Form MainForm { get { return GARRERIAMain.MainMdiForm; } }
		internal static Form SharedForm { get { return GARRERIAMain.MainMdiForm; } }
	}

	internal static class MainFormHolder
	{
		internal static Form MainForm { get { return GARRERIAMain.MainMdiForm; } }
		internal static Form SharedForm { get { return GARRERIAMain.MainMdiForm; } }
	}

	internal static class CommandHolder
	{
		internal static DbCommand PendingCommand { get { return null; } }
	}

	internal static class TableHolder
	{
		internal static DataTable Table { get { return null; } }
	}

	internal static class ImageHolder
	{
		internal static System.Drawing.Image Picture { get { return null; } }
	}

	internal static class ImageLoader
	{
		internal static System.Drawing.Image Cast(object value) { return (System.Drawing.Image)value; }
	}

	internal static class NameIdControlCast
	{
		internal static GARRERIA.Base.Controls.GARRERIANameIDCom CastToNameIdControl(object value) { return (GARRERIA.Base.Controls.GARRERIANameIDCom)value; }
	}

	internal static class TextComCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIATextCom CastToTextCom(object value) { return (GARRERIA.Base.Controls.GARRERIATextCom)value; }
	}

	internal static class ToolStripItemArrayFactory
	{
		internal static ToolStripItem[] CreateToolStripItems(int length) { return new ToolStripItem[length]; }
	}
}

namespace GARRERIA.HRMUI
{
	// Files of this part name these without a namespace; several HRMBusiness namespaces they import
	// hold classes of the same names, so the names are found here first and read the same tables.
	internal static class StringTable
	{
		internal static string Get(int index) { return global::Resources.StringTable.Get(index); }
	}

	internal static class IntConstants
	{
		internal static int Get(int index) { return global::Resources.IntConstants.Get(index); }
		internal static int ReadInt(int index) { return global::Resources.IntConstants.ReadInt(index); }
		internal static int GetValue(int index) { return global::Resources.IntConstants.GetValue(index); }
		internal static long ReadLong(int index) { return global::Resources.IntConstants.ReadLong(index); }
		internal static float ReadFloat(int index) { return global::Resources.IntConstants.ReadFloat(index); }
		internal static float FloatResources(int index) { return global::Resources.IntConstants.FloatResources(index); }
		internal static double GetDouble(int index) { return global::Resources.IntConstants.GetDouble(index); }
		internal static double ReadDouble(int index) { return global::Resources.IntConstants.ReadDouble(index); }
	}

	internal static class StringComparer
	{
		internal static bool AreEqual(string a, string b) { return global::Resources.StringComparer.AreEqual(a, b); }
	}

	internal static class StringJoiner
	{
		internal static string Concat(params object[] parts) { return global::Resources.StringJoiner.Concat(parts); }
	}

	internal static class Helpers2
	{
		internal static class TextLookup
		{
			internal static string Get(int index) { return global::Resources.StringTable.Get(index); }
		}

		internal static class IntConstants
		{
			internal static int Get(int index) { return global::Resources.IntConstants.Get(index); }
			internal static float FloatResources(int index) { return global::Resources.IntConstants.FloatResources(index); }
			internal static double GetDouble(int index) { return global::Resources.IntConstants.GetDouble(index); }
		}

		internal static class MdiHost
		{
			internal static Form MainForm { get { return GARRERIAMain.MainMdiForm; } }
			internal static Form SharedForm { get { return GARRERIAMain.MainMdiForm; } }
		}
	}
}

// The same kind of classes as PackedStringTable.cs and HiddenTables*.cs, for the namespaces that the
// HR, Common and Kaizen business classes of part 007 (007_GARRERIAHRMBusiness/src/Hr, Common, Kaizen
// and the files directly in src/) read their packed texts and numbers from. The payload is not in the
// source tree and these classes hold none: a text reads as empty, a number as zero and a type handle
// as no type, so the code paths that need them find nothing.
using System;

namespace GARRERIA.HRMBusiness
{
	internal static class A
	{
		internal static class c3d586b2f2a690f87fde30de9e7735f43
		{
			internal static string cf60debdbad1bdeea0b0f6f50ebc79051(int index) { return string.Empty; }
		}

		internal static class cba3cd11bf8cd8870019b6e5c99d3b7e4
		{
			internal static int c1b14c6782629827060c4a0c5ad02a1bc(int index) { return 0; }
			internal static double c19e9e18edcb8816e7fced2d1af5dfeae(int index) { return 0d; }
			internal static double c048cb5b97ae9090757790eb9bcf1289a(int index) { return 0d; }
		}
	}
}

namespace GARRERIA.HRMBusiness.HR
{
	internal static class Strings
	{
		internal static string Get(int index) { return string.Empty; }
	}

	internal static class StringTable
	{
		internal static string Get(int index) { return string.Empty; }
	}

	internal static class IntConstants
	{
		internal static int Get(int index) { return 0; }
	}

	internal static class ConstantTable
	{
		internal static int Get(int index) { return 0; }
	}

	internal static class Numbers
	{
		internal static int Get(int index) { return 0; }
	}

	internal static class EncryptedStrings
	{
		internal static string Get(int index) { return string.Empty; }
	}

	internal static class EncryptedNumbers
	{
		internal static int Get(int index) { return 0; }
	}

	internal static class StringResources
	{
		internal static string Get(int index) { return string.Empty; }
	}

	internal static class IntResources
	{
		internal static int Get(int index) { return 0; }
	}

	internal static class TextTools
	{
		internal static string Text(int index) { return string.Empty; }
	}

	internal static class t
	{
		internal static string RPStr(int index) { return string.Empty; }
	}

	internal static class LinkHr
	{
		internal static string ESVN_sName(int index) { return string.Empty; }
		internal static string ESVN_spName(int index) { return string.Empty; }
	}

	internal static class Obfuscation
	{
		internal static class StringStore
		{
			internal static string Get(int index) { return string.Empty; }
		}

		internal static class NumberStore
		{
			internal static int Get(int index) { return 0; }
		}
	}
}

namespace GARRERIA.HRMBusiness.HR.Certification
{
	internal static class BusinessUtlis
	{
		internal static string GetSQLStatement(int index) { return string.Empty; }
	}
}

namespace GARRERIA.HRMBusiness.Common
{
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

		internal static class TypeHandles
		{
			internal static RuntimeTypeHandle Get() { return default(RuntimeTypeHandle); }
		}
	}
}

namespace GARRERIA.HRMBusiness.Kaizen
{
	internal static class AZ
	{
		internal static string Text(int index) { return string.Empty; }
		internal static int ToInt32(int index) { return 0; }
	}
}

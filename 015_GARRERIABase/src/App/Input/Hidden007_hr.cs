// The same kind of classes as PackedStringTable.cs and HiddenTables*.cs, for the namespaces that the
// HR, Common and Kaizen business classes of part 007 (007_GARRERIAHRMBusiness/src/Hr, Common, Kaizen
// and the files directly in src/) read their packed texts and numbers from. The payload is not in the
// source tree and these classes hold none: a text reads as empty, a number as zero and a type handle
// as no type, so the code paths that need them find nothing.
using System;

namespace GARRERIA.HRMBusiness
{
	internal static partial class A
	{
		internal static partial class c3d586b2f2a690f87fde30de9e7735f43
		{
			internal static string cf60debdbad1bdeea0b0f6f50ebc79051(int index) { return string.Empty; }
		}

		internal static partial class cba3cd11bf8cd8870019b6e5c99d3b7e4
		{
			internal static int c1b14c6782629827060c4a0c5ad02a1bc(int index) { return 0; }
			internal static double c19e9e18edcb8816e7fced2d1af5dfeae(int index) { return 0d; }
			internal static double c048cb5b97ae9090757790eb9bcf1289a(int index) { return 0d; }
		}

		// Call proxies of the HR and Common classes. As in Hidden007_proxies.cs, the ones whose target
		// the payload names (comparisons, arithmetic, counts) give the default value; the ones whose
		// work the call shows (converting a value, making an array) do it.
		internal static partial class cf6252b9d07875390432af5c6c8bbca6b
		{
			internal static DateTime cdbb08bbf4e289abe5ec004ae860b3480(object value) { return value == null || value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value); }
		}

		internal static partial class c1b110549e9eca7b0819a13feff6b713c
		{
			internal static bool c324b81e19024e7536cd92dffc5038cd9(DateTime first, DateTime second) { return false; }
		}

		internal static partial class cf4d71a8b22a50ff915d8a155ae384519
		{
			internal static bool c324b81e19024e7536cd92dffc5038cd9(DateTime first, DateTime second) { return false; }
		}

		internal static partial class c1a7244fe19300fc8af4969ee7ca67770
		{
			internal static int cf1dc33f296ed734e002699be0a078b57(System.Data.DataRow[] rows) { return 0; }
		}

		internal static partial class c1bf7a06712437a7dc37842a5aa4018a3
		{
			internal static System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> c7a4c285f65396d2fcd374cf49aa4c9d6;
		}

		internal static partial class cc418cbf55792e2cd63ff00187ec70327
		{
			internal static System.Data.DataRow[] c7a4c285f65396d2fcd374cf49aa4c9d6;
		}

		internal static partial class c1f9f884b9b3f22de0b170e6287aca284
		{
			internal static object[] c4f151f995702a6b9d247b21fbe89a4e2(int length) { return new object[length]; }
		}

		internal static partial class c3363026f2fa6d72a6943e5a5d39b029f
		{
			internal static decimal c324b81e19024e7536cd92dffc5038cd9(double value) { return (decimal)value; }
		}

		internal static partial class c42b99339d135685cd0e130ae651f54b6
		{
			internal static decimal c324b81e19024e7536cd92dffc5038cd9(int value) { return value; }
		}

		internal static partial class c56ef5022b0c1539a21ea054380c2336e
		{
			internal static decimal c324b81e19024e7536cd92dffc5038cd9(decimal first, decimal second) { return 0m; }
		}

		internal static partial class c989e94ccd628375972b7b879f3a79488
		{
			internal static bool c324b81e19024e7536cd92dffc5038cd9(decimal first, decimal second) { return false; }
		}

		internal static partial class cac50ff0d576365ef799ac1bc8e636cf3
		{
			internal static int c324b81e19024e7536cd92dffc5038cd9(decimal value) { return Convert.ToInt32(value); }
		}

		internal static partial class cc59bc256b028b64209401cb636a637e3
		{
			internal static void c839b8047b53d169f481139df1b7bc515<T>(ref T value) { }
		}

		internal static partial class cf0e6f8d99a4b0b0243e23a588c83b26c
		{
			internal static void c839b8047b53d169f481139df1b7bc515<T>(ref T value) { }
		}

		// The group keys of the BI classes (Common/Bi_Data_V2.RowBuilderClasses.cs): a pair of values under the names the
		// callers read.
		internal sealed class cba9db5dcf97b50223fdbcc4ea479e6b5<T1, T2>
		{
			internal T1 EmployeeId { get; set; }
			internal T2 DateWork { get; set; }
		}

		internal sealed class c5d440c1c9cdb7f01fdb44d6c37ba00f1<T1, T2>
		{
			internal T1 Employee_Id { get; set; }
			internal T2 FullDate { get; set; }
		}

		internal sealed class c75bc8cca57841aa993ce8089c32b51db<T1, T2>
		{
			internal T1 PrOrgId { get; set; }
			internal T2 DateWork { get; set; }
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

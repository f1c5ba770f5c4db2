using System;
using GARRERIA.Base.Systems;

namespace App.Input
{
	/// <summary>
	/// The program reads some of its own texts and numbers from a packed table whose payload is not
	/// in the source tree. These classes hold no such payload: a text reads as empty and a number
	/// as zero, so the code paths that need them find nothing.
	/// </summary>
	internal static class PackedStringTable
	{
		internal static string ReadPackedString(int index)
		{
			return string.Empty;
		}

		internal static string GetText(int index)
		{
			return string.Empty;
		}
	}

	internal static class IntConstants
	{
		internal static int GetIndex(int index)
		{
			return 0;
		}
	}

	internal static class IntConverter
	{
		internal static int ToInt32(object value)
		{
			return Convert.ToInt32(value);
		}
	}

	internal static class ParameterValues
	{
		internal static object Choose(bool condition, object whenTrue, object whenFalse)
		{
			return condition ? whenTrue : whenFalse;
		}

		/// <summary>
		/// One more than the largest key of the table.
		/// </summary>
		internal static decimal CalculateNextId(string tableName, GARRERIAMainBase ftsmain)
		{
			string keyColumn = ftsmain.TableManager.GetKeyColumn(tableName);
			object max = ftsmain.DbMain.ExecuteScalar(ftsmain.DbMain.GetSqlStringCommand("SELECT MAX(" + keyColumn + ") FROM " + tableName));
			return (max == null || max == DBNull.Value ? 0 : Convert.ToDecimal(max)) + 1;
		}

		// The group ids these compare with are in the packed table: no group matches.
		internal static bool IsAdminGroup(string userGroupId)
		{
			return false;
		}

		internal static bool IsSystemGroup(string userGroupId)
		{
			return false;
		}

		internal static bool SolutionIsEx(string userGroupId)
		{
			return false;
		}
	}

	internal static class StringArrayFactory
	{
		internal static string[] Create(int length)
		{
			return new string[length];
		}

		internal static string[] NewStringArray(int length)
		{
			return new string[length];
		}
	}

	internal static class ObjectArrayFactory
	{
		internal static object[] Create(int length)
		{
			return new object[length];
		}
	}

	internal static class ObjectArrayCaster
	{
		internal static object[] Cast(object value)
		{
			return (object[])value;
		}
	}

	internal static class StringArrayConcatenator
	{
		internal static string Concatenate(string[] parts)
		{
			return string.Concat(parts);
		}

		internal static string BuildSql(string[] parts)
		{
			return string.Concat(parts);
		}
	}

	internal static class TripleStringConcatenator
	{
		internal static string Concatenate(string first, string second, string third)
		{
			return string.Concat(first, second, third);
		}

		internal static string AppendValue(string first, string second, string third)
		{
			return string.Concat(first, second, third);
		}
	}

	internal static class StringEquality
	{
		internal static bool AreEqual2(string first, string second)
		{
			return first == second;
		}
	}
}

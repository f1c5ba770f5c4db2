namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// The data-access layer the permission loader takes its statements from on the online path:
	/// a statement of a layer, filled with its arguments. The statements' texts are not in the
	/// source tree: they read empty, like the packed texts.
	/// </summary>
	internal enum Databases
	{
		DALCore
	}

	internal static class CoreSql
	{
		internal const string Core_UserPermisstion_User = "";
		internal const string Core_UserPermisstion_GetPermissionAdmin = "";
	}

	internal static class DataUtils
	{
		internal static string GetSqlString(Databases database, string statement, params object[] args)
		{
			return string.Format(statement, args);
		}

		/// <summary>Sets value to the smallest date.</summary>
		internal static void GetMin(ref System.DateTime value)
		{
			value = System.DateTime.MinValue;
		}
	}
}

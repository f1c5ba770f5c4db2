using System;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Constants and SQL pieces the HRM business classes (007) read from the main object.
	/// </summary>
	public partial class GARRERIAMainBase
	{
		internal const int INT_0 = 0;
		internal const int INT_1 = 1;
		internal const int INT_2 = 2;
		internal const int INT_3 = 3;
		internal const int INT_4 = 4;

		internal const string NULL_ID = "NULL_ID";
		internal const string AUTO_OID = "AUTO_OID";
		/// <summary>Resource code the recruitment round types localize their items under.</summary>
		internal const string RESOURCECODE = "RESOURCECODE";

		/// <summary>Debug flag of the business classes; off unless set.</summary>
		internal static bool GARRERIA_DebugFlag;

		/// <summary>
		/// The condition "field = @field" for a WHERE clause; the caller adds the parameter.
		/// </summary>
		internal string AddCondition(string field)
		{
			return field + " = " + BuildParameterName(field);
		}
	}
}

// Names and statement steps that Ofm_Equipment_Provide.cs reads as Libary.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Libary
	{
		public const string AND_OPERATION = "AND";
		public const string IN_OPERATION = "IN";
		public const string LIKE_OPERATION = "LIKE";

		/// <summary>The statement with the condition joined on by AND (the field names what the condition is on).</summary>
		internal static string AddCondition(string sql, string field, string condition)
		{
			return string.Concat(sql, " AND ", condition);
		}

		/// <summary>The statement narrowed to the rows whose field compares (op) with the parameter.</summary>
		internal static string LoadDataByIDValue(string sql, string field, string op, string parameterName)
		{
			return string.Concat(sql, " WHERE ", field, " ", op, " ", parameterName);
		}
	}
}

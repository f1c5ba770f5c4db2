// The same kind of classes as PackedStringTable.cs and HiddenTables*.cs, for the query and text
// stores that part 007's folders CDM, Common, CUS, Digital, DisciplinaryTreat, HIS, MES, Rendara and
// TempHtml read their SQL texts from by a key (a store name, a query name, an embedded .sql resource
// name). The stores are not in the source tree and these classes hold none of them: a text reads as
// empty, a statement passed through a store comes back as given. Only the members whose work the call
// itself shows do it (comparing two values, joining the pieces the caller filled in).
using System;

namespace GARRERIA.HRMBusiness.CDM
{
	/// <summary>Cd_Declaration_Item.cs: its query texts by data-set key, table and part.</summary>
	internal static class Str
	{
		internal static string DoubleString(object dataSetKey, string tableName, string part)
		{
			return string.Empty;
		}

		/// <summary>The text with the query part of that name added (the part reads as empty).</summary>
		internal static string Add(string sql, string part)
		{
			return sql;
		}

		/// <summary>True when the trimmed value differs from the other (a key was supplied).</summary>
		internal static bool Trim(string value, string other)
		{
			return !string.Equals((value ?? string.Empty).Trim(), other);
		}
	}
}

namespace GARRERIA.HRMBusiness.Common
{
	/// <summary>Hrm_Bi_Strategic_Staffing_History.cs: its select texts.</summary>
	internal static class Hrm_Bi_Strategic_Staffing_HistoryMap
	{
		internal static string Hrm_Bi_Strategic_Staffing_History_SelectBy_ID(string tableName, string id)
		{
			return string.Empty;
		}

		internal static string Hrm_Bi_Strategic_Staffing_History_SelectAll(string tableName, string orderBy)
		{
			return string.Empty;
		}

		internal static string Hrm_Bi_Strategic_Staffing_History_SelectByfr_key_step(string tableName, string step, string orderBy)
		{
			return string.Empty;
		}
	}
}

namespace GARRERIA.HRMBusiness.Common
{
	/// <summary>
	/// BI_Data.RecruitmentData.cs: the organization filter pieces of its queries (the query texts are not in the
	/// tree: the hidden pieces read as empty and the query stays as given).
	/// </summary>
	internal static class Sql
	{
		internal static string SqlFormatOrganization(string sql, string column, string organizations, string flag)
		{
			return sql;
		}

		internal static string SqlFinalOrganization(string sql, string part)
		{
			return sql;
		}
	}
}

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	/// <summary>MELTETIX_Customer_Card_Reward.cs: its query texts by LibQueryNewHR key.</summary>
	internal static class DataLib
	{
		internal static string BuildFormatSqlCommand(string queryKey, string tableName, string part)
		{
			return string.Empty;
		}
	}

	/// <summary>TempHtml/Rpt_MELTETIX_Service_Bill_Payment.cs: its report query text.</summary>
	internal static class MELTETIX_Commons
	{
		internal const string SqlReport = "";
	}

	/// <summary>MELTETIX_Service_Other.cs: its query texts by name.</summary>
	internal static class MyReader
	{
		internal static string ReadSqlText(string name, string tableName, string condition)
		{
			return string.Empty;
		}
	}
}

namespace GARRERIA.HRMBusiness.Digital
{
	/// <summary>Dg_Handover_Im_Ex.cs: its query texts and result table names by store and query name.</summary>
	internal static class SQLHelper
	{
		internal static string Query(string store, string tableName, string name)
		{
			return string.Empty;
		}

		internal static string GetSQLTable(string tableName, string name)
		{
			return string.Empty;
		}
	}

	/// <summary>Dg_QuaTrinhMM.cs: its select texts by TABLE key.</summary>
	internal static class SqlHelper
	{
		internal static string GetSqlStringPreWhere(string tableKey, string tableName, string field)
		{
			return string.Empty;
		}

		internal static string AppendWhereCondition()
		{
			return string.Empty;
		}
	}
}

namespace GARRERIA.HRMBusiness.HIS
{
	/// <summary>Dm_His_Service.cs, Dm_His_Service_Group.cs: their select texts.</summary>
	internal static class SHARE_PKG
	{
		internal static string GET_EMPTY_DATA(string tableName, string alias)
		{
			return string.Empty;
		}

		internal static string GET_DATA(string tableName, string maTableName, object filter, object order, bool flag)
		{
			return string.Empty;
		}
	}

	internal static class AppBO
	{
		internal static string GetTableAlias(string maTableName)
		{
			return string.Empty;
		}
	}

	/// <summary>His_Criteria_Group.cs, His_Doctor.cs: their select texts by HISConstant key.</summary>
	internal static class ftm
	{
		internal static string GetTableWithEmptyData(string tableKey, string tableName, string part)
		{
			return string.Empty;
		}
	}
}

namespace GARRERIA.HRMBusiness.MES
{
	/// <summary>Mes_Material_Po_View.cs: its select texts by alias.</summary>
	internal static class StringExecute
	{
		internal static string ExecuteAlias(string alias, string tableName, string name)
		{
			return string.Empty;
		}
	}

	/// <summary>Mes_Item_Step.cs: its select texts by name (the query pieces read as empty).</summary>
	internal static partial class TransactSql
	{
		internal static string BuildSqlStringNoData(string name, string tableName, params object[] parts)
		{
			return string.Empty;
		}

		internal static string SelectCommand(string[] parts)
		{
			return string.Empty;
		}
	}

	/// <summary>Mes_Po_Plan_Step.cs: its select texts by IdKeys key.</summary>
	internal static class SQLString
	{
		internal static string GetTableFromSchema(string idKey, string tableName, string condition)
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Mes_Po_Plan_Detail.cs: the select template of n columns, 5n + 3 pieces; the callers fill the
	/// column pieces, the template's own pieces read as empty.
	/// </summary>
	internal static class GARRERIAStringBuilder
	{
		internal static string[] GetFormatSqlSelect(int columns)
		{
			string[] parts = new string[columns * 5 + 3];
			for (int i = 0; i < parts.Length; i++)
				parts[i] = string.Empty;
			return parts;
		}

		internal static string BuildString(string[] parts)
		{
			return string.Concat(parts);
		}
	}

	/// <summary>Mes_Production_Qty.cs: its localized query texts.</summary>
	internal sealed class LanguageSQLManager
	{
		internal static readonly LanguageSQLManager Instance = new LanguageSQLManager();

		internal string GetLanguageSQLString(string store, string name, string tableName)
		{
			return string.Empty;
		}
	}
}

namespace GARRERIA.HRMBusiness.Rendara
{
	/// <summary>Dm_Line.cs: its view texts by ViewStrings key.</summary>
	internal static class F
	{
		internal static class StringFormat
		{
			internal static string GetString(string viewKey, string tableName, string name)
			{
				return string.Empty;
			}
		}
	}
}

namespace GARRERIA.HRMBusiness.TempHtml
{
	/// <summary>
	/// Rpt_Evaluation_Plan_Org.cs: the stored chart file names by SQL_FILES key and the image markup
	/// built from its template (neither store is in the tree: they read as empty).
	/// </summary>
	internal static class GARRERIAHelper
	{
		internal static string GetValue(string orgKey, string fileKey, string prKey)
		{
			return string.Empty;
		}

		internal static string GetImgTemplate(string[] parts)
		{
			return string.Empty;
		}
	}

	/// <summary>Rpt_Email_Reset_Password.cs: its query texts by QueryStatement key, application and language key.</summary>
	internal static class CCustom
	{
		internal static string GetQueryCheckLanguage(string queryKey, object application, string languageKey)
		{
			return string.Empty;
		}
	}

	/// <summary>Rpt_Email_Recruitment_Request_New.cs: the embedded .sql resources (not in the tree).</summary>
	internal static class ResourceLoader
	{
		internal static string mGetResoure(string name)
		{
			return string.Empty;
		}

		internal static string GetResource(string name)
		{
			return string.Empty;
		}
	}
}

namespace GARRERIA.Global
{
	/// <summary>
	/// TempHtml/Rpt_Email_Hr_Health.cs: its statement rewritten by a stored key ("SQL_code/Hr_Employee");
	/// the store is not in the tree, so the statement stays as given.
	/// </summary>
	internal static class GetSqlString
	{
		internal static string GetString(string sql, string key)
		{
			return sql;
		}
	}

	/// <summary>DisciplinaryTreat/Rpt_Dt_Rewards.cs: its query texts by name and language key.</summary>
	internal sealed class CommonSql
	{
		internal static readonly CommonSql Instance = new CommonSql();

		internal string GetSQL(string name, string key, string language)
		{
			return string.Empty;
		}
	}
}

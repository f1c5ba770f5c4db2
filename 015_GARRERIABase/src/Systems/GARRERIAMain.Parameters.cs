using System;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// The names under which the code asks for the text that stands for a field in SQL. Each
	/// name is used by one or a few files; they all come to two members: GetParameterName (the
	/// parameter marker of the database with the name, "@EMPLOYEE_ID") and GetFieldName (the bare
	/// column name, where the caller writes the marker itself).
	/// </summary>
	public partial class GARRERIAMain
	{
		/// <summary>
		/// The parameter of a statement for a field, as the database names it (SQL Server, SQLite:
		/// "@" + name). A name that already carries the marker is returned as it is.
		/// </summary>
		internal string GetParameterName(string name)
		{
			return BuildParameterName(name);
		}

		/// <summary>
		/// The column name itself, trimmed.
		/// </summary>
		internal string GetFieldName(string name)
		{
			return name.Trim();
		}

		internal string c8b957efe01bb3a9dc71718a4e99431fa(string name) { return GetParameterName(name); }
		internal string AddParameter(string name) { return GetParameterName(name); }
		internal string FormatParameter(string name) { return GetParameterName(name); }
		internal string GetUniquyInApp(string name) { return GetParameterName(name); }
		internal string SqlHelper(string name) { return GetParameterName(name); }
		internal string Parameter(string name) { return GetParameterName(name); }
		internal string GetParamName(string name) { return GetParameterName(name); }
		internal string EncodeString(string name) { return GetParameterName(name); }
		internal string GetParameter(string name) { return GetParameterName(name); }
		internal string ParamString(string name) { return GetParameterName(name); }
		internal string ConvertToSql(string name) { return GetParameterName(name); }
		internal string FormatValue(string name) { return GetParameterName(name); }
		internal string AppendQuote(string name) { return GetParameterName(name); }
		internal string ParameterName(string name) { return GetParameterName(name); }
		internal string c0150ac223f33823b0b96e07ff698247c(string name) { return GetParameterName(name); }
		internal string GetString(string name) { return GetParameterName(name); }
		internal string FormatSql(string name) { return GetParameterName(name); }
		internal string SQLString(string name) { return GetParameterName(name); }
		internal string SqlConvert(string name) { return GetParameterName(name); }
		internal string GetParam(string name) { return GetParameterName(name); }
		internal string ParseParam(string name) { return GetParameterName(name); }
		internal string FormatDatabase(string name) { return GetParameterName(name); }
		internal string GetUniqueSql(string name) { return GetParameterName(name); }
		internal string GetValueString(string name) { return GetParameterName(name); }
		internal string VarDbprefix(string name) { return GetParameterName(name); }
		internal string UpperString(string name) { return GetParameterName(name); }
		internal string SqlString(string name) { return GetParameterName(name); }
		internal string Db_Par(string name) { return GetParameterName(name); }
		internal string C(string name) { return GetParameterName(name); }
		internal string FormatString(string name) { return GetParameterName(name); }
		internal string GetFullGARRERIAFieldValue(string name) { return GetParameterName(name); }
		internal string GetStringToken(string name) { return GetParameterName(name); }
		internal string AddAlias(string name) { return GetParameterName(name); }
		internal string Shared(string name) { return GetParameterName(name); }
		internal string PK_Check_Variable(string name) { return GetParameterName(name); }
		internal string ConvertObjectToStringQuote(string name) { return GetParameterName(name); }
		internal string GenQueryInSql(string name) { return GetParameterName(name); }
		internal string GenParam(string name) { return GetParameterName(name); }
		internal string AddParamIf(string name) { return GetParameterName(name); }
		internal string ConvertTextValue(string name) { return GetParameterName(name); }
		internal string GARRERIAFormatString(string name) { return GetParameterName(name); }
		internal string GetObjectName(string name) { return GetParameterName(name); }
		internal string ParameterHeader(string name) { return GetParameterName(name); }
		internal string GetSystemDateFormat(string name) { return GetParameterName(name); }
		internal string GetTypeCollection(string name) { return GetParameterName(name); }
		internal string ParamChar(string name) { return GetParameterName(name); }
		internal string StringSql(string name) { return GetParameterName(name); }
		internal string GetDbObjectName(string name) { return GetParameterName(name); }
		internal string ParamName(string name) { return GetParameterName(name); }
		internal string AddWithValue(string name) { return GetParameterName(name); }
		internal string GetUserDepartment(string name) { return GetParameterName(name); }
		internal string Get_Schemal(string name) { return GetParameterName(name); }
		internal string UseParameter(string name) { return GetParameterName(name); }
		internal string Convert2SQLParameter(string name) { return GetParameterName(name); }
		internal string ConvertIndexKeyFieldStringToSql(string name) { return GetParameterName(name); }
		internal string TableMap(string name) { return GetParameterName(name); }
		internal string ConvertClauseValue(string name) { return GetParameterName(name); }
		internal string DBAlias(string name) { return GetParameterName(name); }
		internal string GARRERIADateTimeSyntax(string name) { return GetParameterName(name); }
		internal string GenerateParamReplace(string name) { return GetParameterName(name); }
		internal string GetSQLParameter(string name) { return GetParameterName(name); }
		internal string Param(string name) { return GetParameterName(name); }
		internal string SqlPopulate(string name) { return GetParameterName(name); }
		internal string ConvertListToParam(string name) { return GetParameterName(name); }
		internal string ConvertMultiSelectString(string name) { return GetParameterName(name); }
		internal string ConvertTypeMSTSQL(string name) { return GetParameterName(name); }
		internal string GetObjectText(string name) { return GetParameterName(name); }
		internal string ModifySQL(string name) { return GetParameterName(name); }
		internal string ResolveUniqueId(string name) { return GetParameterName(name); }
		internal string WrapFieldName(string name) { return GetParameterName(name); }
		internal string ColumnName(string name) { return GetParameterName(name); }
		internal string ConvertParaID(string name) { return GetParameterName(name); }
		internal string ConvertStringSql(string name) { return GetParameterName(name); }
		internal string FormatOrganization(string name) { return GetParameterName(name); }
		internal string GetStringLogicalOperator(string name) { return GetParameterName(name); }
		internal string GetValueFromClientConfiguration(string name) { return GetParameterName(name); }
		internal string StandardSQL(string name) { return GetParameterName(name); }
		internal string ConvertFieldNameForDB(string name) { return GetParameterName(name); }
		internal string ConvertSingleStringData(string name) { return GetParameterName(name); }
		internal string DBFieldName(string name) { return GetParameterName(name); }
		internal string QuotePrefix(string name) { return GetParameterName(name); }
		internal string CheckString(string name) { return GetParameterName(name); }
		internal string ConvertDbParam(string name) { return GetParameterName(name); }
		internal string DichChuoi(string name) { return GetParameterName(name); }
		internal string EscapeString(string name) { return GetParameterName(name); }
		internal string FilterByName(string name) { return GetParameterName(name); }
		internal string GetIDataName(string name) { return GetParameterName(name); }
		internal string PrefixDatabase(string name) { return GetParameterName(name); }
		internal string QuoteString(string name) { return GetParameterName(name); }
		internal string AddPrefixLine(string name) { return GetParameterName(name); }
		internal string ChangeTableName(string name) { return GetParameterName(name); }
		internal string ConditionToFilter(string name) { return GetParameterName(name); }
		internal string ConvertParam(string name) { return GetParameterName(name); }
		internal string FormatValueForDataTable(string name) { return GetParameterName(name); }
		internal string GetFieldNameByID(string name) { return GetParameterName(name); }
		internal string GetFullFieldName(string name) { return GetParameterName(name); }
		internal string GetKeyRow(string name) { return GetParameterName(name); }
		internal string GetParaCharacter(string name) { return GetParameterName(name); }
		internal string GetParameterStringForDbCmd(string name) { return GetParameterName(name); }
		internal string GetPreParameter(string name) { return GetParameterName(name); }
		internal string GetSqlNVarchar(string name) { return GetParameterName(name); }
		internal string PrepareSQLFieldParameter(string name) { return GetParameterName(name); }
		internal string Quote(string name) { return GetParameterName(name); }
		internal string QuoteStandardName(string name) { return GetParameterName(name); }
		internal string Str(string name) { return GetParameterName(name); }
		internal string BuildDbObject(string name) { return GetParameterName(name); }
		internal string ClassName(string name) { return GetParameterName(name); }
		internal string ConvertCodeID(string name) { return GetParameterName(name); }
		internal string ConvertDateTime(string name) { return GetParameterName(name); }
		internal string CreateInParameter(string name) { return GetParameterName(name); }
		internal string FormatSQLString(string name) { return GetParameterName(name); }
		internal string GetDatabaseAdapStringFormat(string name) { return GetParameterName(name); }
		internal string GetEmployeeFilter(string name) { return GetParameterName(name); }
		internal string GetEnumResourceID(string name) { return GetParameterName(name); }
		internal string GetFieldSqlString(string name) { return GetParameterName(name); }
		internal string GetRowTranConfig(string name) { return GetParameterName(name); }
		internal string GetUserValue(string name) { return GetParameterName(name); }
		internal string GetWebBase64Attach(string name) { return GetParameterName(name); }
		internal string SetString(string name) { return GetParameterName(name); }
		internal string getStringNQ(string name) { return GetParameterName(name); }
		internal string AddToArpostrophe(string name) { return GetParameterName(name); }
		internal string BuildParamName(string name) { return GetParameterName(name); }
		internal string ConvertStrToSql(string name) { return GetParameterName(name); }
		internal string EncryptString(string name) { return GetParameterName(name); }
		internal string FormatInSql(string name) { return GetParameterName(name); }
		internal string FormatSQL(string name) { return GetParameterName(name); }
		internal string GetColQueryCondition(string name) { return GetParameterName(name); }
		internal string GetConvertStringValue(string name) { return GetParameterName(name); }
		internal string GetCurrentLanguage(string name) { return GetParameterName(name); }
		internal string GetIDColumnsCondition1(string name) { return GetParameterName(name); }
		internal string GetQuoteString(string name) { return GetParameterName(name); }
		internal string GetSqlField(string name) { return GetParameterName(name); }
		internal string GetStringParameterValue(string name) { return GetParameterName(name); }
		internal string GetValueConfig(string name) { return GetParameterName(name); }
		internal string Get_Candidates_DictionaryWith(string name) { return GetParameterName(name); }
		internal string MakeMultiLang(string name) { return GetParameterName(name); }
		internal string MapTableField(string name) { return GetParameterName(name); }
		internal string PopulateListKey(string name) { return GetParameterName(name); }
		internal string AddFilterTo(string name) { return GetParameterName(name); }
		internal string AddSqlString(string name) { return GetParameterName(name); }
		internal string BRIGuide(string name) { return GetParameterName(name); }
		internal string CurdColumnName(string name) { return GetParameterName(name); }
		internal string EncryptValue(string name) { return GetParameterName(name); }
		internal string FUNCTION_StrToDate(string name) { return GetParameterName(name); }
		internal string FormatDateString(string name) { return GetParameterName(name); }
		internal string GARRERIAList(string name) { return GetParameterName(name); }
		internal string GetCompany(string name) { return GetParameterName(name); }
		internal string GetCultureName(string name) { return GetParameterName(name); }
		internal string GetDateStringSl3(string name) { return GetParameterName(name); }
		internal string GetDefaultValue(string name) { return GetParameterName(name); }
		internal string GetParamID(string name) { return GetParameterName(name); }
		internal string GetSQLEntity(string name) { return GetParameterName(name); }
		internal string GetSQLValue(string name) { return GetParameterName(name); }
		internal string GetSingleParameter(string name) { return GetParameterName(name); }
		internal string GetSqlDate(string name) { return GetParameterName(name); }
		internal string GetStorePrefix(string name) { return GetParameterName(name); }
		internal string GetStrByListObj(string name) { return GetParameterName(name); }
		internal string GetTableOrTypeTable(string name) { return GetParameterName(name); }
		internal string MakeIdFieldList(string name) { return GetParameterName(name); }
		internal string PopulateDateTimeToQueryAll(string name) { return GetParameterName(name); }
		internal string SQL(string name) { return GetParameterName(name); }
		internal string SqlParameterName(string name) { return GetParameterName(name); }
		internal string StringConvertDateTime(string name) { return GetParameterName(name); }
		internal string StringConvertString(string name) { return GetParameterName(name); }
		internal string Translate(string name) { return GetParameterName(name); }
		internal string AddDBNull(string name) { return GetParameterName(name); }
		internal string AddSqlParameter(string name) { return GetParameterName(name); }
		internal string CastToNumberField(string name) { return GetParameterName(name); }
		internal string CheckValue(string name) { return GetParameterName(name); }
		internal string CompanyID(string name) { return GetParameterName(name); }
		internal string ConvertIDFieldDisplay(string name) { return GetParameterName(name); }
		internal string ConvertListToSqlIn(string name) { return GetParameterName(name); }
		internal string ConvertVariables(string name) { return GetParameterName(name); }
		internal string CreateParameterName(string name) { return GetParameterName(name); }
		internal string CreateWhereClause(string name) { return GetParameterName(name); }
		internal string DataTypeConvert(string name) { return GetParameterName(name); }
		internal string FixTableName(string name) { return GetParameterName(name); }
		internal string FormatNumber(string name) { return GetParameterName(name); }
		internal string FormatSQLCondition(string name) { return GetParameterName(name); }
		internal string FormatSQLExpression(string name) { return GetParameterName(name); }
		internal string GenParams(string name) { return GetParameterName(name); }
		internal string GenSqlParamName(string name) { return GetParameterName(name); }
		internal string GenerateSqlStringForMoreThanOneString(string name) { return GetParameterName(name); }
		internal string GetConditionInString(string name) { return GetParameterName(name); }
		internal string GetCondittionFromFieldType(string name) { return GetParameterName(name); }
		internal string GetConstSql(string name) { return GetParameterName(name); }
		internal string GetDeModuleSqlTable_Org(string name) { return GetParameterName(name); }
		internal string GetEqualString(string name) { return GetParameterName(name); }
		internal string GetGARRERIADataField(string name) { return GetParameterName(name); }
		internal string GetIdField(string name) { return GetParameterName(name); }
		internal string GetIdFieldName(string name) { return GetParameterName(name); }
		internal string GetIdFieldParameter(string name) { return GetParameterName(name); }
		internal string GetInParameter(string name) { return GetParameterName(name); }
		internal string GetParaByFieldName(string name) { return GetParameterName(name); }
		internal string GetParamString(string name) { return GetParameterName(name); }
		internal string GetParameterCondition(string name) { return GetParameterName(name); }
		internal string GetQuoteField(string name) { return GetParameterName(name); }
		internal string GetRequestAllMember(string name) { return GetParameterName(name); }
		internal string GetSYMB(string name) { return GetParameterName(name); }
		internal string GetSqlArgName(string name) { return GetParameterName(name); }
		internal string GetSqlParamNameFromColumnName(string name) { return GetParameterName(name); }
		internal string GetStringConditionGetParameter(string name) { return GetParameterName(name); }
		internal string GetUserDataFilter(string name) { return GetParameterName(name); }
		internal string GetValueCommandByObjectType(string name) { return GetParameterName(name); }
		internal string GetValueMarkForSqlStringCommand(string name) { return GetParameterName(name); }
		internal string GetWhereByKey(string name) { return GetParameterName(name); }
		internal string Get_TableUserInfo(string name) { return GetParameterName(name); }
		internal string Get_ValueForLocalLang(string name) { return GetParameterName(name); }
		internal string HandleParam(string name) { return GetParameterName(name); }
		internal string InSymbol(string name) { return GetParameterName(name); }
		internal string MakeParameterField(string name) { return GetParameterName(name); }
		internal string MakeQualifier(string name) { return GetParameterName(name); }
		internal string MergeParameter(string name) { return GetParameterName(name); }
		internal string PlaceHolderIdField(string name) { return GetParameterName(name); }
		internal string PrefixName(string name) { return GetParameterName(name); }
		internal string ResourceUnicodeToASCII(string name) { return GetParameterName(name); }
		internal string SqlCheckData1(string name) { return GetParameterName(name); }
		internal string ToQueryString(string name) { return GetParameterName(name); }
		internal string WhereById(string name) { return GetParameterName(name); }
		internal string WhereClause(string name) { return GetParameterName(name); }
		internal string cmncls_nd17(string name) { return GetParameterName(name); }
		internal string garreriaIDFieldToParameterFieldWithData(string name) { return GetParameterName(name); }
		internal string priColumnName(string name) { return GetParameterName(name); }

		internal string ObjectNameFieldName(string name) { return GetFieldName(name); }
		internal string FixSQLInjection(string name) { return GetFieldName(name); }
		internal string GetDeleteFieldName(string name) { return GetFieldName(name); }
		internal string FormatSqlField(string name) { return GetFieldName(name); }
		internal string WriteExactColumnName(string name) { return GetFieldName(name); }
		internal string GetColumnNameString(string name) { return GetFieldName(name); }
		internal string ConvertColumnName(string name) { return GetFieldName(name); }
		internal string AppendKeyword(string name) { return GetFieldName(name); }
		internal string buildField(string name) { return GetFieldName(name); }
		internal string GetFieldIDName(string name) { return GetFieldName(name); }
		internal string ConvertWildcardsCharacter(string name) { return GetFieldName(name); }
		internal string CheckNull(string name) { return GetFieldName(name); }
	}

	/// <summary>
	/// Members reached through a GARRERIAMainBase reference (the managers of this folder, and
	/// callers that cast to the base).
	/// </summary>
	internal static class GARRERIAMainBaseParameters
	{
		internal static string GetDbParameter(this GARRERIAMainBase main, string name) { return main.BuildParameterName(name); }
		internal static string GetPara(this GARRERIAMainBase main, string name) { return main.BuildParameterName(name); }
		internal static string ConvertToString(this GARRERIAMainBase main, string name) { return main.BuildParameterName(name); }
	}
}

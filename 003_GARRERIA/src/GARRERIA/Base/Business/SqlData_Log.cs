namespace GARRERIA.Base.Business
{
	/// <summary>
	/// SQL of the data log. The statements are not in the source tree: each reads empty.
	/// </summary>
	public static partial class SqlData_Log
	{
		public static readonly string SqlDataSource = string.Empty;
		public static readonly string SqlInsert_Data_Log_SetData1 = string.Empty;
		public static readonly string SqlInsert_Data_Log_Value1 = string.Empty;
		public static readonly string SqlSelect_GetData_Log_ByID = string.Empty;
		public static readonly string SqlSelect_GetData_Log_DataSource = string.Empty;
	}
}

namespace GARRERIA.HRMBusiness.Building
{
	/// <summary>
	/// The pieces of SQL text Hr_Building_Maintenance builds its commands from. Their text is not
	/// in the source tree: like the packed texts, each piece reads as empty.
	/// </summary>
	internal static class SqlFieldDefinition
	{
		internal static string LoadDataByFrkeyCommandTextBegin()
		{
			return string.Empty;
		}

		internal static string LoadDataByFrkeyCommandTextEnd()
		{
			return string.Empty;
		}

		internal static string LoadDataByIdCommandTextBegin()
		{
			return string.Empty;
		}

		internal static string LoadDataByIdCommandTextMiddle1()
		{
			return string.Empty;
		}

		internal static string LoadDataByIdCommandTextMiddle2()
		{
			return string.Empty;
		}

		internal static string LoadDataByFrkeyCommandTextMiddle1()
		{
			return string.Empty;
		}

		internal static string LoadDataByFrkeyCommandTextMiddle2()
		{
			return string.Empty;
		}

		internal static string LoadEmptyDataCommandTextBegin()
		{
			return string.Empty;
		}

		internal static string LoadEmptyDataCommandTextEnd()
		{
			return string.Empty;
		}

		internal static string LoadEmptyDataCommandTextMiddle()
		{
			return string.Empty;
		}

		internal static string SqlWhere()
		{
			return string.Empty;
		}
	}
}

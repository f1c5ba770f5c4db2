// Hidden-string helpers that part 007's Recruitment, JobOfferManagement, TR, Training, CheckInOut,
// Question and Hrm_Job folders call and the other Hidden files do not hold. Same policy as
// PackedStringTable: no payload, nothing decoded; texts come back empty, numbers zero.

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	/// <summary>Dm_Job_Tran_Type.cs formats its (hidden) statement text with its arguments.</summary>
	internal static class EncodedCalls
	{
		internal static string Format(string format, params object[] args)
		{
			return string.Format(format, args);
		}
	}

	/// <summary>The statement Job_Tran_Message.ColumnFormatHelpers.cs reads as Business_Tran_SQL.cmd_Get_Position(): not in the tree.</summary>
	internal static class Business_Tran_SQL
	{
		internal static string cmd_Get_Position()
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Job_Transaction.CheckFinalLoadByFrKey.cs takes a statement's record template by its (hidden) key, fills its slots
	/// (Constants.JobTransactionApproval.IColX, hidden numbers, all zero here) and joins them into
	/// the statement. No template is in the tree: one empty slot, joined as it is.
	/// </summary>
	internal static class MyLib
	{
		internal static string[] _U_GetFileNameSort(string key)
		{
			return new string[] { string.Empty };
		}

		internal static string GetSQLCommand(string[] record)
		{
			return string.Concat(record);
		}
	}
}

namespace GARRERIA.HRMBusiness.Recruitment
{
	/// <summary>Hr_Candidates_History.cs reads a field caption for its log by number.</summary>
	internal static class dataFind
	{
		internal static string LanguageFind(int index)
		{
			return string.Empty;
		}
	}
}

namespace Protected
{
	/// <summary>
	/// Text and date steps that Training/Hr_Employee_Stage_History.cs (using Protected) applies to its
	/// hidden SQL text: put a value in place of a token, add a clause, test a date against a bound.
	/// </summary>
	internal static class StringOps
	{
		internal static string Substitute(string text, string token, string value)
		{
			return string.IsNullOrEmpty(token) ? text : text.Replace(token, value);
		}

		internal static string Concat(string text, string part)
		{
			return string.Concat(text, part);
		}
	}

	internal static class DateOps
	{
		/// <summary>True when the date lies after the bound.</summary>
		internal static bool Compare(System.DateTime date, System.DateTime bound)
		{
			return System.DateTime.Compare(date, bound) > 0;
		}
	}
}

namespace GARRERIA.HRMBusiness.Question
{
	/// <summary>
	/// Qs_Test_Plan.cs and Qs_Test_Plan_Detail.cs read their statements by module, table and statement id
	/// ("HRMQuestion", table, "QS_Q001"...) from a store that is not in the tree: no text.
	/// </summary>
	internal static class DataProvider
	{
		internal static string GetAllCommandText(string module, string table, string commandId)
		{
			return string.Empty;
		}
	}

	/// <summary>Dm_Question_Class.cs takes its count statement for a table and question type from here: not in the tree.</summary>
	internal static class SQLSender
	{
		internal static string BuildQueryLoadCountQuestion(string table, string questionType)
		{
			return string.Empty;
		}
	}
}

namespace GARRERIA.HRMBusiness.Recruitment
{
	/// <summary>
	/// The statements Hr_Recruitment_Round.DataAndRoundFilters.cs reads from its resources (RecruitmentResource.GetData,
	/// GetData_Empty); the resource file is not in the tree: no text.
	/// </summary>
	internal static partial class RecruitmentResource
	{
		internal static string GetData()
		{
			return string.Empty;
		}

		internal static string GetData_Empty()
		{
			return string.Empty;
		}
	}
}

// Names that Rpt_Change_Pass_User.cs, Rpt_Email_Disciplinary_Reward.cs, Rpt_Email_Minutes_Meeting.cs read as TemplateHtm.X.Y,
// and the query step SQLAddWhere that Rpt_Email_Reward_Meeting.cs and Rpt_Email_Maintenance_Ticket.cs call.
namespace GARRERIA.HRMBusiness.TempHtml
{
	public partial class TemplateHtm
	{
		// The mail templates fill the slots 0 to 10 of their variable list.
		public const int COUNT_FIELD = 11;
		// The system variable Rpt_Email_Result_Candidates and Rpt_Email_Result_Interviewed read the date from (id = its name).
		protected const string sgdDate = "sgdDate";
		// The comparison Rpt_Change_Pass_User puts between the column and its value in its WHERE clause.
		public string Strsymbol { get { return "="; } }

		/// <summary>
		/// sql narrowed by column IN (values), or by the raw condition when column is empty; the first filter
		/// opens the WHERE part, the next ones are joined with AND.
		/// </summary>
		protected static string SQLAddWhere(string sql, string column, string values)
		{
			string condition = string.IsNullOrEmpty(column) ? values : string.Concat(column, " IN (", values, ")");
			bool hasWhere = sql.IndexOf(" WHERE ", System.StringComparison.OrdinalIgnoreCase) >= 0;
			return string.Concat(sql, hasWhere ? " AND " : " WHERE ", condition);
		}
	}
}

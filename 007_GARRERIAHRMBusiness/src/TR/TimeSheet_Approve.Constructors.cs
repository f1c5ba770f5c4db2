using System;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TR
{
	public partial class TimeSheet_Approve
	{
		/// <summary>
		/// The approval rows of the period that TimeSheet and TimeSheet_2 open, loaded at once (they copy
		/// its table); ischecker picks the checker's view of LoadData. LoadData of this class filters by
		/// the signed-in user, so the employee id is kept only for the callers' sake.
		/// </summary>
		public TimeSheet_Approve(GARRERIAMain ftsmain, DateTime fromdate, DateTime todate, string employee_id, bool ischecker)
			: base(ftsmain, "TIME_SHEET_APPROVE_TBL")
		{
			startDate = fromdate;
			endDate = todate;
			start_date = fromdate;
			end_date = todate;
			isChecker = ischecker;
			statusId = string.Empty;
			LoadFields();
			LoadData();
		}
	}
}

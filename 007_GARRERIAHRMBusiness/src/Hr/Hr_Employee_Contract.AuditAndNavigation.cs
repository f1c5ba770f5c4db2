/*
 * Writes audit log entries for pending contract row changes, rebuilds a navigation condition from
 * the employee key before record-to-record moves, and looks up an employee's earliest contract
 * start date. The audit method walks the shared DataTable and picks an ADD, EDIT or DELETE entry
 * for each row. The navigation overrides must set Condittion before calling the base method. The
 * static lookup works on its own through the supplied main object's database.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Contract : Base.Classes.ObjectBase
	{
		/// <summary>
		/// Each log message is one flat string: the table name followed by alternating column-name
		/// and value pieces, joined with no separators.
		/// </summary>
		void RecordLevelSecuriry()
		{
			if (DataTable.Rows.Count > 0)
			{
				foreach (System.Data.DataRow dr in DataTable.Rows)
				{
					// Rows that fail IsValidRow get a DELETE entry built from Original values,
					// because a row in the Deleted state has no current version to read. In both
					// the EDIT and DELETE entries, START_DATE is cut to its first 10 characters,
					// so a value whose text is shorter, such as an empty DBNull, makes Substring
					// throw.
					if (IsValidRow(dr))
					{
						// Added rows log current values, since they have no original version.
						// Modified rows log their pre-edit values. A valid Unchanged row matches
						// neither case and is not logged.
						if (dr.RowState == System.Data.DataRowState.Added)
							GARRERIA.Base.Security.Logging.Log( GARRERIAMain, GARRERIA.Base.Security.ActionType.ADD  , string.Concat(new string[]{ TableName, "Employee_Contract_ID",dr["EMPLOYEE_CONTRACT_ID"].ToString(), "EMPLOYEE_ID",dr["EMPLOYEE_ID"].ToString(), "CONTRACT_CATE_ID",dr["CONTRACT_CATE_ID"].ToString(), "START_DATE",dr["START_DATE"].ToString() }), false);
						else if (dr.RowState == System.Data.DataRowState.Modified)
							GARRERIA.Base.Security.Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.EDIT, string.Concat(new string[] { TableName, "Employee_Contract_ID",dr["EMPLOYEE_CONTRACT_ID",System.Data.DataRowVersion.Original].ToString(), "EMPLOYEE_ID",dr["EMPLOYEE_ID",System.Data.DataRowVersion.Original].ToString(), "END_DATE",dr["END_DATE",System.Data.DataRowVersion.Original].ToString(), "START_DATE",dr["START_DATE",System.Data.DataRowVersion.Original].ToString().Substring(0,10), "CONTRACT_TYPE_ID",dr["CONTRACT_TYPE_ID",System.Data.DataRowVersion.Original].ToString(), "NOTES",dr["NOTES",System.Data.DataRowVersion.Original].ToString(), "MODIFIED_USER",dr["MODIFIED_USER",System.Data.DataRowVersion.Original].ToString(), "CONTRACT_CATE_ID",dr["CONTRACT_CATE_ID",System.Data.DataRowVersion.Original].ToString(), "PAY_FORM_ID",dr["PAY_FORM_ID",System.Data.DataRowVersion.Original].ToString(), "HOUR_FEE",dr["HOUR_FEE",System.Data.DataRowVersion.Original].ToString(), "DAILY_FEE",dr["DAILY_FEE",System.Data.DataRowVersion.Original].ToString(), "WORK_AMOUNT",dr["WORK_AMOUNT",System.Data.DataRowVersion.Original].ToString(), "DEPT_CODE",dr["DEPT_CODE",System.Data.DataRowVersion.Original].ToString(), "PIT_NUM_FIRST",dr["PIT_NUM_FIRST",System.Data.DataRowVersion.Original].ToString() }), false);
					}
					else
						GARRERIA.Base.Security.Logging.Log( GARRERIAMain, GARRERIA.Base.Security.ActionType.DELETE,string.Concat(new string[]{ TableName, "Employee_Contract_ID",dr["EMPLOYEE_CONTRACT_ID",System.Data.DataRowVersion.Original].ToString(), "EMPLOYEE_ID",dr["EMPLOYEE_ID",System.Data.DataRowVersion.Original].ToString(), "END_DATE",dr["END_DATE",System.Data.DataRowVersion.Original].ToString(), "START_DATE",dr["START_DATE",System.Data.DataRowVersion.Original].ToString().Substring(0,10), "CONTRACT_TYPE_ID",dr["CONTRACT_TYPE_ID",System.Data.DataRowVersion.Original].ToString(), "NOTES",dr["NOTES",System.Data.DataRowVersion.Original].ToString(), "MODIFIED_USER",dr["MODIFIED_USER",System.Data.DataRowVersion.Original].ToString(), "CONTRACT_CATE_ID",dr["CONTRACT_CATE_ID",System.Data.DataRowVersion.Original].ToString(), "PAY_FORM_ID",dr["PAY_FORM_ID",System.Data.DataRowVersion.Original].ToString(), "HOUR_FEE",dr["HOUR_FEE",System.Data.DataRowVersion.Original].ToString(), "DAILY_FEE",dr["DAILY_FEE",System.Data.DataRowVersion.Original].ToString(), "WORK_AMOUNT",dr["WORK_AMOUNT",System.Data.DataRowVersion.Original].ToString(), "DEPT_CODE",dr["DEPT_CODE",System.Data.DataRowVersion.Original].ToString(), "PIT_NUM_FIRST",dr["PIT_NUM_FIRST",System.Data.DataRowVersion.Original].ToString() }),false);
				}
			}
		}

        /// <summary>
        /// Tùy chỉnh điều kiện lọc
        /// </summary>
		public override void LoadNextRecord()
		{
			// Single quotes in pEmployee_ID are doubled. A null key adds nothing to the string, so
			// the condition is just "Employee_ID". The condition must be assigned before the base
			// call so that the base navigation reads it.
			Condittion = "Employee_ID" + ( pEmployee_ID == null ? null : pEmployee_ID.Replace( "'", "''" ) ) + "";
			base.LoadNextRecord();
		}

		//---------------------------------------------
        /// <summary>
        /// Tùy chỉnh điều kiện lọc
        /// </summary>
		public override void LoadPreviousRecord()
		{
			// Builds the condition the same way as LoadNextRecord before moving back one record.
			Condittion = "Employee_ID" + ( pEmployee_ID == null ? null : pEmployee_ID.Replace( "'", "''" ) ) + "";
			base.LoadPreviousRecord();
		}

		//---------------------------------------------
        /// <summary>
        /// Hàm hỗ trợ lấy ngày bắt đầu làm việc.
        /// </summary>
		public static void GetStart_Date( GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id,out System.DateTime start_date )
		{
			// Today's date is the fallback result when the employee has no contract rows.
			start_date = System.DateTime.Today;
			// The rows are sorted ascending by START_DATE, so the first returned row holds the
			// earliest start. For example, contracts starting 2019-03-01 and 2021-07-15 yield
			// 2019-03-01.
			string sql = "SELECT * FROM HR_EMPLOYEE_CONTRACT where " + ftsmain.GetFieldName( "EMPLOYEE_ID" ) + " = ? order by START_DATE";

			System.Data.Common.DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand( sql );
			// The employee id is passed as a bound parameter that fills the "?" placeholder,
			// rather than being joined into the SQL text.
			ftsmain.DbMain.AddInParameter( dbCommand, "EMPLOYEE_ID", System.Data.DbType.String, employee_id );
			System.Data.DataTable dt = ftsmain.DbMain.LoadDataTable( dbCommand, "T" );

			if ( dt.Rows.Count > 0 )
			{
				// A null START_DATE in the earliest row makes Convert.ToDateTime throw instead of
				// keeping the fallback date.
				start_date = System.Convert.ToDateTime( dt.Rows[0]["START_DATE"] );
			}
		}
    }
}

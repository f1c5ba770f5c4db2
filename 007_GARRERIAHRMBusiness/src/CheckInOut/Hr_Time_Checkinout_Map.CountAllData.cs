/*
 * Counts rows of Xse_Job_Tran matching the filters set on this object and returns the count in a
 * DataTable. CountAllData builds the SQL text one clause at a time, adding each filter only when
 * its field is set. It then binds every named parameter, set or not, and runs the command through
 * DbMain. Helper methods such as GetStatusCondition and GetGroupCondition supply some of the
 * clauses.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.CheckInOut
{
	public partial class Hr_Time_Checkinout_Map:ObjectBase
	{
        public System.Data.DataTable CountAllData()
		{
			System.Data.Common.DbCommand cmd=null;
			string stSQLStent=string.Empty;
			// The base clause mixes AND and OR without parentheses. SQL binds AND tighter, so
			// every clause appended below joins the Step_Employee_Id branch.
			stSQLStent = string.Concat(new string[]
			{
				"Select	Count(*) as CountAll From Xse_Job_Tran Where Garreria_Employee_Id = ",
				base.GARRERIAMain.BuildParameterName("@mGarreria_Employee_Id"),
				" And Tran_Status in ( '",
				Job_Tran_Status.REJECT,
				"' , '",
				Job_Tran_Status.CANCEL,
				"' ) Or Step_Employee_Id = ",
				base.GARRERIAMain.BuildParameterName("@mGarreria_Employee_Id"),
				" "
			});

			// This field feeds the @Employee_Id value bound further down.
			if (!string.IsNullOrEmpty(cf34aef31258c3b10e9e37605c5ef9944))
			{
				stSQLStent = string.Concat(stSQLStent, " and Employee_Id=@Employee_Id ");
			}

			// When isSelf is false, withdrawn and draft steps are excluded, and diff_cancel and
			// diff_approved can also exclude cancelled and approved steps.
			if(!isSelf)
			{
				stSQLStent = string.Concat(new string[] { stSQLStent, " And Step_status <> '", Job_Tran_Status.WITHDRAW, "' And Step_status <> '", Job_Tran_Status.DRAFT, "'" });

                if (diff_cancel)
                {
                    stSQLStent = string.Concat(stSQLStent, " And Step_status <> '", Job_Tran_Status.CANCEL, "'");
                }
                if (diff_approved)
                {
                    stSQLStent = string.Concat(stSQLStent, " And Step_status <> '", Job_Tran_Status.APPROVED, "'");
                }
            }

			if(!string.IsNullOrEmpty(Status))
			{
				stSQLStent = string.Concat(stSQLStent, GetStatusCondition());
			}

			if(!string.IsNullOrEmpty(Step_Employee_Id))
			{
				// string_to_array splits the comma-wrapped parameter bound below into elements.
				// For example, Step_Employee_Id "E1,E2" becomes ",E1,E2," and then {"", "E1",
				// "E2", ""}, so ANY matches E1 or E2.
				stSQLStent = string.Concat(new string[]
				{
					stSQLStent,
					" and (xse_job_tran.garreria_employee_id = ANY (string_to_array(",
					base.GARRERIAMain.BuildParameterName("@Garreria_Employee_Id"),
					", ',')) or xse_job_tran.step_employee_id = ",
					base.GARRERIAMain.BuildParameterName("@mGarreria_Employee_Id"),
					" or xse_job_tran.garreria_employee_id in (select garreria_employee_id from xse_job_tran where step_employee_id = ",
					base.GARRERIAMain.BuildParameterName("@mGarreria_Employee_Id"),
					") or xse_job_tran.approved_by = ",
					base.GARRERIAMain.BuildParameterName("@mGarreria_Employee_Id"),
					")"
				});

                // The MGR group clause depends on the flags. It is excluded when the view is not
                // self and IsShowByStep is 1. Otherwise it is required when IsNotShowByStep is 1.
                if (!isSelf && IsShowByStep == 1)
                {
                    stSQLStent = string.Concat(stSQLStent, GetNotGroupCondition("MGR"));
                }
                else if(IsNotShowByStep == 1)
                {
                    stSQLStent = string.Concat(stSQLStent, GetGroupCondition("MGR"));
                }
			}
			
			// A date range is applied only when both bounds differ from DateTime's default value.
			// If one bound is still unset, no date filter is added.
			if (mDay_Start != new DateTime(1, 1, 1) &&
				mDay_End != new DateTime(1, 1, 1))
			{
				// The dates are formatted into the SQL text by Functions.ParseDate rather than
				// bound as parameters.
				stSQLStent = string.Concat(new string[] { stSQLStent, " and (Day_Start between ", Functions.ParseDate(mDay_Start),
					" and ", Functions.ParseDate(mDay_End), ")" });
			}

			if(!string.IsNullOrEmpty(Pr_Org_Id)){
				stSQLStent=string.Concat(stSQLStent, " and xse_job_tran.pr_org_id in (" , base.GARRERIAMain.BuildParameterName("@Pr_Org_Id"),")");
			}
		
			if(!string.IsNullOrEmpty(Organization))
			{
				stSQLStent=string.Concat(stSQLStent, " and org.organization_list in (" , base.GARRERIAMain.BuildParameterName("@Organization"),")");
			}

			if(!string.IsNullOrEmpty(Position_Id))
			{
				stSQLStent=string.Concat(stSQLStent, " and Hr_Org_Id in (" , base.GARRERIAMain.BuildParameterName("@Position"),")");
			}

			cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(stSQLStent);  
			
			base.GARRERIAMain.DbMain.AddInParameter(cmd, "@Employee_Id", System.Data.DbType.String, cf34aef31258c3b10e9e37605c5ef9944);
			base.GARRERIAMain.DbMain.AddInParameter(cmd, "@Status", System.Data.DbType.String, Status);
			// The commas added around the id list give the string_to_array split in the clause
			// above its delimiters at both ends.
			base.GARRERIAMain.DbMain.AddInParameter(cmd, "@Garreria_Employee_Id", System.Data.DbType.String, "," + Step_Employee_Id + ",");
			base.GARRERIAMain.DbMain.AddInParameter(cmd, "@Like_Employee_Id", System.Data.DbType.String, "%" + Step_Employee_Id + "%");
			base.GARRERIAMain.DbMain.AddInParameter(cmd, "@Like_Step_Employee_Id", System.Data.DbType.String, "%" + Step_Employee_Id + "%");
			// This one value fills every @mGarreria_Employee_Id placeholder in the statement,
			// including the repeats in the base clause and the approver subquery.
			base.GARRERIAMain.DbMain.AddInParameter(cmd, "@mGarreria_Employee_Id", System.Data.DbType.String, Step_Employee_Id);
			base.GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_Org_Id", System.Data.DbType.String, Pr_Org_Id);
			base.GARRERIAMain.DbMain.AddInParameter(cmd, "@Organization", System.Data.DbType.String, Organization);
			base.GARRERIAMain.DbMain.AddInParameter(cmd, "@Position", System.Data.DbType.String, Position_Id);

			// The result has a single row holding the CountAll column, in a table named by
			// TableName.
			return base.GARRERIAMain.DbMain.LoadDataTable(cmd, this.TableName);
		}
	}
}

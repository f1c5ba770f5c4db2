/*
 * Calculates sabbatical-leave figures per employee on the timesheet-year data and loads the lookup
 * tables that data needs. Calc_Sabbatical_Last_Year loads last year's rows into the shared DataSet
 * and copies a capped SAB_YEAR into each current row's LAST_YEAR. CancelSab then derives
 * SAB_ENOUGH_YN from LAST_YEAR and SAB_USED, so it depends on that column being filled first.
 * LoadOtherDm adds organization, employee, absence-category and sab-config tables to the same
 * DataSet only when each is absent. Get_Sabbatical_Of_Employee, LoadDataConfig and Count_Months
 * serve single lookups, the evaluation-config form and month counting.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical : ObjectBase
    {
        public bool Calc_Sabbatical_Last_Year(DateTime start_date,DateTime end_date)
        {
            #region [ SELECT COMMAND ]
            string SelectCommand = "";

            // Slots 1 and 3 start empty and are filled with parameter names below;
            // Get_Query_Select_Cmd joins the five parts into one select statement.
            string[] arrSelect = {
                                    TABLE_NAME + " a",
                                    "",
                                    TABLE_PR_HR_SAB_CONFIG,
                                    "",
                                    "b"
                                 };
            arrSelect[1] = GARRERIAMain.BuildParameterName(PR_ATTENDANCE_TABLE.EMPLOYEE_ID);
            arrSelect[3] = GARRERIAMain.BuildParameterName(PR_ATTENDANCE_TABLE.FROM_DATE);
                
            SelectCommand = GARRERIAStatementExtension.Get_Query_Select_Cmd(arrSelect);

            DbCommand cmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(SelectCommand);

            // Both bound values are the given dates moved back one year, so the query reads the
            // previous year's period, e.g. 2024-01-01 becomes 2023-01-01.
            GARRERIAMain.DbMain.AddInParameter(cmdSelect, PR_ATTENDANCE_TABLE.EMPLOYEE_ID, DbType.DateTime, start_date.AddYears(-1));
            GARRERIAMain.DbMain.AddInParameter(cmdSelect, PR_ATTENDANCE_TABLE.FROM_DATE, DbType.DateTime, end_date.AddYears(-1));

            // The result lands in DataSet under TABLE_NAME; the primary key set next lets
            // Rows.Find match previous rows by EMPLOYEE_ID.
            GARRERIAMain.DbMain.LoadDataSet(cmdSelect, DataSet, TABLE_NAME);
            DataTable tableCurrent = DataSet.Tables[TABLE_NAME];
            tableCurrent.PrimaryKey = new DataColumn[] {
                tableCurrent.Columns[PR_ATTENDANCE_TABLE.EMPLOYEE_ID]
            };
            #endregion
            // Each nested check skips the copy when there are no current rows or no previous-year
            // rows; the method returns true whenever it completes.
            if (DataTable!=null)
            {
                if(DataTable.Rows.Count > 0)
                {
                    if(tableCurrent.Rows.Count > 0)
                    {
                        foreach(DataRow r in DataTable.Rows)
                        {
                            // Find returns null when the employee had no row last year, and that
                            // current row is left unchanged.
                            DataRow r_prev = tableCurrent.Rows.Find(r[PR_ATTENDANCE_TABLE.EMPLOYEE_ID]);
                            if(r_prev!=null)
                            {
                                // When the comparison is negative the previous SAB_YEAR is taken,
                                // otherwise c58c8daaacd067e8d9807dda7ce1aa216; e.g. SAB_YEAR 10
                                // against 12 gives LAST_YEAR 10 if the comparison reads 10 as
                                // smaller.
                                if (GARRERIATools.CompareTwoNumberic(Convert.ToDecimal(r_prev["SAB_YEAR"]), Convert.ToDecimal(c58c8daaacd067e8d9807dda7ce1aa216)) < 0)
                                    r["LAST_YEAR"] = r_prev["SAB_YEAR"];
                                else
                                    r["LAST_YEAR"] = c58c8daaacd067e8d9807dda7ce1aa216;
                                r.EndEdit();
                            }
                            
                        }
                    }
                }
            }
            return true;
        }

        public bool CancelSab()
        {
            bool result = false;
            try
            {
                if (DataTable != null)
                {
                    if (DataTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in DataTable.Rows)
                        {

                            // A deleted DataRow throws DeletedRowInaccessibleException when its
                            // fields are read, so those rows are skipped.
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                // Convert.ToDecimal throws on DBNull, so LAST_YEAR and SAB_USED
                                // must hold values; e.g. LAST_YEAR 12 and SAB_USED 12 give x = 0.
                                decimal x =  GARRERIATools.SubTractNumberic(Convert.ToDecimal(dr["LAST_YEAR"]), Convert.ToDecimal(dr["SAB_USED"]));
                                // SAB_ENOUGH_YN is written only when the difference compares equal
                                // to zero; other rows keep their existing value.
                                if (GARRERIATools.CompareTwoNumberic(x, 0) == 0)
                                {
                                    dr["SAB_ENOUGH_YN"] = x;
                                }
                                dr.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        public override void SetRole()
        {
            // The flag chooses which of the two function collections supplies the permission key
            // for this screen.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_TIMESHEET_YEAR_SABBATICAL;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.DM_TIMESHEET_YEAR_SABBATICAL;
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup tables are loaded at all.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(TABLE_NAME_HR_ORGANIZATION) < 0)
                {
                    if (GARRERIAMain.TablePr_Hr_Organization != null)
                    {
                        // A DataTable can belong to only one DataSet, so the cached organization
                        // table is copied rather than added directly.
                        DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                    }
                    else
                    {
                        // Builds a subquery over the organization table with
                        // GetOrganizationFilter, aliases it by the table name and joins it to A0
                        // on ORGANIZATION_ID, then appends GetPrOrganizationFilter.
                        string[] arrOrganization = {
                        "(SELECT ",
                        PR_HR_ORGANIZATION_TABLE.ALL_COLUMNS,
                        " " ,
                        "FROM ",
                        TABLE_NAME_HR_ORGANIZATION,
                        " ",
                        GetOrganizationFilter(),
                        ") "
                        + TABLE_NAME_HR_ORGANIZATION + " ",
                        "WHERE ",
                        "A0.",
                        PR_HR_ORGANIZATION_TABLE.ORGANIZATION_ID,
                        " = ",
                        TABLE_NAME_HR_ORGANIZATION + ".",
                        PR_HR_ORGANIZATION_TABLE.ORGANIZATION_ID,
                        " ",
                        GetPrOrganizationFilter()
                    };

                        string SelectCommand_Organization = GARRERIAStatementExtension.Get_Query_Select_Cmd(arrOrganization);
                        DataTable tCheck = GARRERIAMain.TableManager.LoadTableByCommand(
                            DataSet,
                            TABLE_NAME_HR_ORGANIZATION,
                            GARRERIATableSchemaCollection.PR_HR_ORGANIZATION,
                            TABLE_NAME,
                            SelectCommand_Organization
                        );
                    }
                }
                // Each IndexOf check below keeps a repeated call from loading a table already
                // present in the DataSet.
                if (DataSet.Tables.IndexOf(TABLE_NAME_EMPLOYEE) < 0)
                {
                    DataTable tCheck = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TABLE_NAME_EMPLOYEE, TABLE_NAME_EMPLOYEE_AND_EMPLOYEE_ID);
                }
                if (DataSet.Tables.IndexOf(HR_CATETORIES_ABSENCE_TABLE.TABLE_NAME) < 0)
                {
                    DataTable tCheck = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HR_CATETORIES_ABSENCE_TABLE.TABLE_NAME, TABLE_NAME_EMPLOYEE);
                    
                }
                if (DataSet.Tables.IndexOf(TABLE_PR_HR_SAB_CONFIG) < 0)
                {
                    DataTable tCheck = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TABLE_PR_HR_SAB_CONFIG, TABLE_NAME_EMPLOYEE);

                }
            }
        }

        public bool Get_Sabbatical_Of_Employee(string employee_id, DateTime start_date,ref DataRow dr)
        {
            try
            {
                // The filter compares EMPLOYEE_ID and FROM_DATE through bound parameters, so the
                // values are never spliced into the text.
                string Query_String = "PR_ATTENDANCE.EMPLOYEE_ID = " + GARRERIAMain.BuildParameterName(PR_ATTENDANCE_TABLE.EMPLOYEE_ID) + " AND PR_ATTENDANCE.FROM_DATE = " + GARRERIAMain.BuildParameterName(PR_ATTENDANCE_TABLE.FROM_DATE);

                DbCommand Query = GARRERIAMain.DbMain.GetSqlStringCommand(Query_String);
                GARRERIAMain.DbMain.AddInParameter(Query, PR_ATTENDANCE_TABLE.EMPLOYEE_ID, DbType.String, employee_id);
                GARRERIAMain.DbMain.AddInParameter(Query, PR_ATTENDANCE_TABLE.FROM_DATE, DbType.Date, start_date);
                DataTable data = GARRERIAMain.DbMain.LoadDataTable(Query, HR_SABBATICAL_LEAVE_CONFIG_TABLE.TABLE_NAME);

                if (data != null)
                {
                    // Only an exact single match counts; zero or several rows both give false with
                    // dr set to null.
                    if (data.Rows.Count ==1)
                    {
                        dr = data.Rows[0];
                        return true;
                    }
                }
                dr = null;
                return false;
            }
            catch
            {
                // On any exception the method returns false without touching dr, so dr keeps
                // whatever the caller passed in.
                return false;
            }
        }

        public void LoadDataConfig(string _name_form)
        {
            
            c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;
            // The first call only creates the config object; Day_Start, FormName and LoadData are
            // applied only on later calls.
            if (mForm_Config == null)
            {
                mForm_Config = new GARRERIA.IIBusiness.PR.Pr_Employee_Salary_Eva_Config(GARRERIAMain, true);
            }
            else
            {
                mForm_Config.Day_Start = cb8d368a79b7aad7e47559a9683fcd4d0;
                // The stored form name is upper-cased before it is handed to the config object.
                mForm_Config.FormName = c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
                mForm_Config.LoadData();
            }
        }

        int Count_Months(DateTime initialDate, DateTime finalDate, int dayChange)
        {
            int count = 0;
            // A final date on or before the initial date gives 0.
            if (finalDate.CompareTo(initialDate) <= 0) return 0;
            // Counts the whole months strictly between the two month numbers; e.g. 2023-01-15 to
            // 2023-04-20 gives 2024*0 + (24280 - 24277) - 1 = 2.
            count = finalDate.Year * 12 + finalDate.Month
                - (initialDate.Year * 12 + initialDate.Month)
                - 1;
            // At most one month is added: either the start day falls before dayChange, or failing
            // that the end day falls after it; with dayChange 10 the example above adds one for
            // day 20 and returns 3.
            if (initialDate.Day < dayChange)
                count += 1;
            else if (finalDate.Day > dayChange)
                count += 1;
            return count;
        }
    }
}

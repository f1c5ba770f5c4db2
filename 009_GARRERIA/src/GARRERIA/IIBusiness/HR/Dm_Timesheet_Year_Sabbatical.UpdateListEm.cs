/*
 * Sets a cycle column on qualifying Hr_Employee rows to the database server's current year, then
 * reads every employee back and adds those not yet listed to this object's DataTable for the
 * dayStart–dayEnd range. The WHERE clause is chosen by two tests: whether the clamped current date
 * is still today, and whether the user's OrganizationID equals ON_MY_DAY. If building the command
 * throws, a fallback clause is used that has the organization filter but no hire-date test. The
 * UPDATE and a SELECT go to the database as one batch, and the SELECT's rows land in the LIST_EM_2
 * table of the shared DataSet. The rows are then copied into DataTable, which must be keyed on
 * employee ID, from and to, in that order.
 */
using System;
using System.Data;
using System.Data.OleDb;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.IIBusiness.HR
{
	public partial class Dm_Timesheet_Year_Sabbatical:GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Returns true whenever it finishes; exceptions from loading or copying propagate to the
		/// caller.
		/// </summary>
		public bool UpdateListEm()
		{
			// With no DataTable there is nothing to add rows to, so the method does nothing and
			// still returns true.
			if(DataTable != null)
			{
				// An empty range, where dayStart equals dayEnd, also skips all work.
				if(dayStart.CompareTo(dayEnd) != 0)
				{
					currentTime = Functions.GetShortDateTimeServer(GARRERIAMain);
					currentDate = currentTime.Date;
                    // Clamps the working date to the end of the range. For example, if the server
                    // date is ten days past dayEnd, currentDate becomes dayEnd and the first
                    // branch below can no longer match.
                    if(currentDate.CompareTo(dayEnd) > 0)
                    {
                        currentDate = dayEnd;         
                    }
                    // January 1 of the working date's year; every branch requires
                    // SABBATICAL_FROM_DATE to equal this value exactly.
                    DateTime dteFirstDayOfYear = new DateTime(currentDate.Year, 1, 1);
					DbCommand objCommand = null;
					string strSql = string.Empty;
                    try
                    {
                        // Clearing matters because LoadDataSet fills an existing table, so rows
                        // from an earlier call would otherwise remain.
                        if (DataSet.Tables[HrConstant.TABLE.LIST_EM_2] != null)
                        {
                            DataSet.Tables[HrConstant.TABLE.LIST_EM_2].Clear();
                        }
                        // Date part of the server time. It equals currentDate only when no
                        // clamping happened, or when dayEnd is today.
                        DateTime dtiNowTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day);
                        // First branch: the range still covers today and the organization ID
                        // matches ON_MY_DAY, so day and month are compared with GETDATE().
                        if (currentDate.CompareTo(dtiNowTime) == 0 && GARRERIAMain.UserInfo.OrganizationID == HrConstant.COLUMN.ON_MY_DAY)
                        {
                            // Here the cycle column takes the server's current year. leaveDays
                            // is written into the SQL text rather than passed as a
                            // parameter.
                            strSql = "UPDATE [Hr_Employee] SET [" + HrConstant.COLUMN.EMPLOYEE_CYCLE + "] = YEAR(GETDATE())";
                            // The approval and work-status values are bound as parameters after
                            // the text is built, so the names produced here must match those given
                            // to AddInParameter.
                            strSql += " WHERE [Day(LocalDate)] = DAY(GETDATE()) AND [Month(LocalDate)] = MONTH(GETDATE()) AND [" + HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT);
                            // Keeps only employees hired at least leaveDays days ago. With
                            // leaveDays at 365, someone hired 400 days ago qualifies and someone
                            // hired 300 days ago does not.
                            strSql += " AND DATEDIFF(DAY, [" + HrConstant.COLUMN.HIRE_DATE + "], GETDATE()) >= " + leaveDays.ToString();
                            strSql += " AND [" + HrConstant.COLUMN.WORK_STATUS + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.WORK_STATUS);
                            // This employee condition and the identical one below both refer to
                            // the single EMPLOYEE_ID parameter that is added after the try block.
                            if (employeeFilter != string.Empty)
                            {
                                strSql += " AND [" + HrConstant.COLUMN.EMPLOYEE_ID + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.EMPLOYEE_ID);
                            }
                            // The EMPLOYEE_STATUS column is tested against the WORK_STATUS
                            // parameter, so both columns must equal
                            // Hr_Default_Values.EMPLOYEE_STATUS.
                            strSql += " AND [" + HrConstant.COLUMN.EMPLOYEE_STATUS + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.WORK_STATUS);
                            strSql += " AND [" + HrConstant.COLUMN.SABBATICAL_FROM_DATE + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_FROM_DATE);
                            if (employeeFilter != string.Empty)
                            {
                                strSql += " AND [" + HrConstant.COLUMN.EMPLOYEE_ID + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.EMPLOYEE_ID);
                            }
                            strSql += " ";
                            // The SELECT has no WHERE, so every Hr_Employee row comes back ordered
                            // by code, not only the rows just updated.
                            strSql += "; SELECT * FROM [Hr_Employee] ORDER BY [" + HrConstant.COLUMN.EMPLOYEE_CODE + "]";
                            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                            GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT, DbType.String, Hr_Employee_Accept_Status.Approved);
                            GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.WORK_STATUS, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                            // No SABBATICAL_TO_DATE parameter is added in this branch, because its
                            // SQL does not use one.
                            GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.SABBATICAL_FROM_DATE, DbType.Date, dteFirstDayOfYear);
                        }
                        else if (GARRERIAMain.UserInfo.OrganizationID == HrConstant.COLUMN.ON_MY_DAY)
                        {
                            // Second branch: same organization, but the working date is not today.
                            // Day and month are compared with the LocalDate column rather than
                            // with GETDATE().
                            strSql = @"UPDATE [Hr_Employee] SET [" + HrConstant.COLUMN.EMPLOYEE_CYCLE + @"] = YEAR(GETDATE())
                                            WHERE [Day(LocalDate)] = DAY(LocalDate)
                                            AND [Month(LocalDate)] = MONTH(LocalDate) 
                                            AND DATEDIFF(DAY, [" + HrConstant.COLUMN.HIRE_DATE + "], GETDATE()) >= " + leaveDays.ToString();
                            // The to-date must fall on or after the working date and in the same
                            // year. If the working date is in month 6, a to-date in month 8 of
                            // that year passes, while month 8 of the next year fails the YEAR
                            // test.
                            strSql += " AND [" + HrConstant.COLUMN.SABBATICAL_TO_DATE + "] >= " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_TO_DATE);
                            strSql += " AND YEAR([" + HrConstant.COLUMN.SABBATICAL_TO_DATE + "]) = YEAR(" + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_TO_DATE);
                            strSql += ") AND MONTH([" + HrConstant.COLUMN.SABBATICAL_TO_DATE + "]) >= MONTH(" + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_TO_DATE);
                            strSql += ") AND [" + HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT);
                            strSql += " AND [" + HrConstant.COLUMN.WORK_STATUS + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.WORK_STATUS);
                            strSql += " AND [" + HrConstant.COLUMN.EMPLOYEE_STATUS + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.WORK_STATUS);
                            // The parentheses enclose only the from-date comparison, so the
                            // optional employee test that follows is simply joined with AND.
                            strSql += " AND ([" + HrConstant.COLUMN.SABBATICAL_FROM_DATE + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_FROM_DATE);
                            strSql += ")";
                            if (employeeFilter != string.Empty)
                            {
                                strSql += " AND [" + HrConstant.COLUMN.EMPLOYEE_ID + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.EMPLOYEE_ID);
                            }
                            strSql += "; SELECT * FROM [Hr_Employee] ORDER BY [" + HrConstant.COLUMN.EMPLOYEE_CODE + "]";
                            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                            GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT, DbType.String, Hr_Employee_Accept_Status.Approved);
                            GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.WORK_STATUS, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                            // The working date, possibly clamped to dayEnd, feeds all three
                            // to-date comparisons through one parameter.
                            GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.SABBATICAL_TO_DATE, DbType.Date, currentDate);
                            GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.SABBATICAL_FROM_DATE, DbType.Date, dteFirstDayOfYear);
                        }
                        else
                        {
                            // Every other organization: the OrgDate columns replace LocalDate, and
                            // the organization filter is appended below.
                            strSql = @"UPDATE [Hr_Employee] SET [" + HrConstant.COLUMN.EMPLOYEE_CYCLE + @"] = YEAR(GETDATE())
                                            WHERE [Day(OrgDate)] = DAY(OrgDate)
                                            AND [Month(OrgDate)] = MONTH(OrgDate) 
                                            AND DATEDIFF(DAY, [" + HrConstant.COLUMN.HIRE_DATE + "], GETDATE()) >= " + leaveDays.ToString();
                            strSql += " AND [" + HrConstant.COLUMN.SABBATICAL_TO_DATE + "] >= " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_TO_DATE);
                            strSql += " AND YEAR([" + HrConstant.COLUMN.SABBATICAL_TO_DATE + "]) = YEAR(" + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_TO_DATE);
                            strSql += ") AND MONTH([" + HrConstant.COLUMN.SABBATICAL_TO_DATE + "]) >= MONTH(" + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_TO_DATE);
                            strSql += ") AND [" + HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT);
                            strSql += " AND [" + HrConstant.COLUMN.WORK_STATUS + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.WORK_STATUS);
                            strSql += " AND [" + HrConstant.COLUMN.EMPLOYEE_STATUS + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.WORK_STATUS);
                            strSql += " AND ([" + HrConstant.COLUMN.SABBATICAL_FROM_DATE + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_FROM_DATE);
                            strSql += ")";
                            if (employeeFilter != string.Empty)
                            {
                                strSql += " AND [" + HrConstant.COLUMN.EMPLOYEE_ID + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.EMPLOYEE_ID);
                            }
                            // Each occurrence of the HOME_NO name in the filter text is qualified
                            // with the table name.
                            strSql += " AND " + GetOrganizationFilter().Replace(HrConstant.COLUMN.HOME_NO, "[Hr_Employee]." + HrConstant.COLUMN.HOME_NO);
                            strSql += "; SELECT * FROM [Hr_Employee] ORDER BY [" + HrConstant.COLUMN.EMPLOYEE_CODE + "]";
                            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                            GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT, DbType.String, Hr_Employee_Accept_Status.Approved);
                            GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.WORK_STATUS, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                            GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.SABBATICAL_TO_DATE, DbType.Date, currentDate);
                            GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.SABBATICAL_FROM_DATE, DbType.Date, dteFirstDayOfYear);
                        }
                    }
                    catch
                    {
                        // Used when any statement in the try block throws, such as a missing
                        // table, missing user info or a failing GetOrganizationFilter. It is the
                        // third branch without the hire-date test; an exception raised in here is
                        // not caught.
                        strSql = @"UPDATE [Hr_Employee] SET [" + HrConstant.COLUMN.EMPLOYEE_CYCLE + @"] = YEAR(GETDATE())
                                            WHERE [Day(OrgDate)] = DAY(OrgDate)
                                            AND [Month(OrgDate)] = MONTH(OrgDate) 
                                            AND [" + HrConstant.COLUMN.SABBATICAL_TO_DATE + "] >= " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_TO_DATE);
                        strSql += " AND YEAR([" + HrConstant.COLUMN.SABBATICAL_TO_DATE + "]) = YEAR(" + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_TO_DATE);
                        strSql += ") AND MONTH([" + HrConstant.COLUMN.SABBATICAL_TO_DATE + "]) >= MONTH(" + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_TO_DATE);
                        strSql += ") AND [" + HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT);
                        strSql += " AND [" + HrConstant.COLUMN.WORK_STATUS + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.WORK_STATUS);
                        strSql += " AND [" + HrConstant.COLUMN.EMPLOYEE_STATUS + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.WORK_STATUS);
                        strSql += " AND ([" + HrConstant.COLUMN.SABBATICAL_FROM_DATE + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.SABBATICAL_FROM_DATE);
                        strSql += ")";
                        if (employeeFilter != string.Empty)
                        {
                            strSql += " AND [" + HrConstant.COLUMN.EMPLOYEE_ID + "] = " + GARRERIAMain.BuildParameterName(HrConstant.COLUMN.EMPLOYEE_ID);
                        }
                        strSql += " AND " + GetOrganizationFilter().Replace(HrConstant.COLUMN.HOME_NO, "[Hr_Employee]." + HrConstant.COLUMN.HOME_NO);
                        strSql += "; SELECT * FROM [Hr_Employee] ORDER BY [" + HrConstant.COLUMN.EMPLOYEE_CODE + "]";
                        objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.EMPLOYEE_STATUS_ACCEPT, DbType.String, Hr_Employee_Accept_Status.Approved);
                        GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.WORK_STATUS, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                        GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.SABBATICAL_TO_DATE, DbType.Date, currentDate);
                        GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.SABBATICAL_FROM_DATE, DbType.Date, dteFirstDayOfYear);
                    }
					
					// Added once for whichever branch ran, and only when the branch text contains
					// the employee condition.
					if(employeeFilter != string.Empty)
					{
						GARRERIAMain.DbMain.AddInParameter(objCommand, HrConstant.COLUMN.EMPLOYEE_ID, DbType.String, employeeFilter );
					}

                    // The UPDATE returns no result set, so the SELECT's rows are what fill
                    // LIST_EM_2.
                    GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, HrConstant.TABLE.LIST_EM_2);
                    // Setting this key throws if the loaded rows contain duplicate or null
                    // employee IDs.
                    DataSet.Tables[HrConstant.TABLE.LIST_EM_2].PrimaryKey = new DataColumn[] { DataSet.Tables[HrConstant.TABLE.LIST_EM_2].Columns[HrConstant.COLUMN.EMPLOYEE_ID] };
                    foreach (DataRow objRowTemp in DataSet.Tables[HrConstant.TABLE.LIST_EM_2].Rows)
                    {
                        // The three lookup values must follow the order of DataTable's primary
                        // key. Employees already listed for this range are skipped, so a repeated
                        // call adds no duplicates.
                        if(DataTable.Rows.Find(new object[] { objRowTemp[HrConstant.COLUMN.EMPLOYEE_ID], dayStart, dayEnd}) == null)
                        {
                            // Each new row is filled field by field, and EndEdit at the end closes
                            // the edit.
                            DataRow objRow = AddNew();
                            objRow[HrConstant.COLUMN.FROM] = dayStart;
                            objRow[HrConstant.COLUMN.TO] = dayEnd;
                            objRow[HrConstant.COLUMN.EMPLOYEE_ID] = objRowTemp[HrConstant.COLUMN.EMPLOYEE_ID].ToString();
                            objRow[HrConstant.COLUMN.EMPLOYEE_CODE] = objRowTemp[HrConstant.COLUMN.EMPLOYEE_CODE].ToString();
                            // A hire date that is DBNull leaves the target field unset.
                            if(objRowTemp[HrConstant.COLUMN.HIRE_DATE] != null)
                                if(objRowTemp[HrConstant.COLUMN.HIRE_DATE] != DBNull.Value)
                                {
                                    DateTime dtiMax = Convert.ToDateTime(objRowTemp[HrConstant.COLUMN.HIRE_DATE]);
                                    // A hire date more than sixty years before dayStart is
                                    // dropped. If dayStart falls in year Y, a hire date in Y-70 is
                                    // dropped and one in Y-10 is kept.
                                    if (dtiMax.CompareTo(dayStart.AddYears(-60)) > 0)
                                        objRow[HrConstant.COLUMN.HIRE_DATE] = objRowTemp[HrConstant.COLUMN.HIRE_DATE];
                                }
                            objRow[HrConstant.COLUMN.WORK_STATUS] = objRowTemp[HrConstant.COLUMN.WORK_STATUS].ToString();
                            objRow[HrConstant.COLUMN.OrgUnitID] = objRowTemp[HrConstant.COLUMN.OrgUnitID];
                            objRow[HrConstant.COLUMN.OrgUnitName] = objRowTemp[HrConstant.COLUMN.OrgUnitName].ToString();
                            objRow[HrConstant.COLUMN.IsOrganizationUnit] = objRowTemp[HrConstant.COLUMN.IsOrganizationUnit];
                            objRow[HrConstant.COLUMN.OrgUnitCode] = objRowTemp[HrConstant.COLUMN.OrgUnitCode];
                            // Years of service are copied only when present; otherwise the target
                            // field keeps its default.
                            if(objRowTemp[HrConstant.COLUMN.YearOfService] != null)
                                if(objRowTemp[HrConstant.COLUMN.YearOfService] != DBNull.Value)
                                    objRow[HrConstant.COLUMN.YearOfService] = objRowTemp[HrConstant.COLUMN.YearOfService];
                            objRow[HrConstant.COLUMN.VILLAGE] = objRowTemp[HrConstant.COLUMN.VILLAGE].ToString();
                            objRow[HrConstant.COLUMN.HOME_NO] = objRowTemp[HrConstant.COLUMN.HOME_NO].ToString();
                            objRow[HrConstant.COLUMN.LAST_NAME] = objRowTemp[HrConstant.COLUMN.LAST_NAME].ToString();
                            objRow[HrConstant.COLUMN.FIRST_NAME] = objRowTemp[HrConstant.COLUMN.FIRST_NAME].ToString();
                            objRow[HrConstant.COLUMN.ADDRESS] = objRowTemp[HrConstant.COLUMN.ADDRESS].ToString();
                            // The return date is copied together with the expiry value and only
                            // under the same tests, so the two are either both set or both left
                            // unset.
                            if (objRowTemp[HrConstant.COLUMN.ComeBackExpired] != null)
                                if (objRowTemp[HrConstant.COLUMN.ComeBackExpired] != DBNull.Value)
                                    if(objRowTemp[HrConstant.COLUMN.ComeBackExpired] != (object)string.Empty)
                                    {                                    
                                        objRow[HrConstant.COLUMN.ComeBackExpired] = objRowTemp[HrConstant.COLUMN.ComeBackExpired];
                                        objRow[HrConstant.COLUMN.COMEBACK_EMPLOYEE_DATE] = objRowTemp[HrConstant.COLUMN.COMEBACK_EMPLOYEE_DATE];
                                    }
                            objRow.EndEdit();
                        }
                    }
				}
			}
			// Reached on every path that does not throw, including the two early exits.
			return true;
		}                                 
        
	}
}

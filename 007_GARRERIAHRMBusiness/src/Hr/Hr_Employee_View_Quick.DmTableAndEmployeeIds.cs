/*
 * Loads lookup tables into the class's shared DataSet on demand and builds quoted, comma-separated
 * lists of employee IDs from database queries. LoadOtherDm maps a table name to a query and fills
 * a DataTable of the same name. Each lookup table is queried only when it is absent, while
 * EMPLOYEE is queried on every call. GetListEmployeeId refills the HR_EMPLOYEE table in DataSet
 * before reading it, while GetListEmployeeIdExpires reads a table returned by the query without
 * touching DataSet.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Global;


namespace GARRERIA.HRMBusiness.HR
{
	public partial class Hr_Employee_View_Quick : ObjectBase
	{
		public override void LoadOtherDm(string tablename)
		{
			// Upper-casing makes the match case-insensitive, so "hr_level" and "Hr_Level" both
			// reach the HR_LEVEL case.
			switch (tablename.ToUpper())
			{
				case "HR_LEVEL":
					// IndexOf returns -1 for a missing table, so a table loaded by an earlier call
					// is kept and not queried again.
					if (DataSet.Tables.IndexOf("HR_LEVEL") < 0 )
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_LEVEL", "SELECT Hr_Level.* FROM Hr_Level" );
					break;
				case "HR_WAGESCALE":
					if (DataSet.Tables.IndexOf("HR_WAGESCALE") < 0 )
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_WAGESCALE", "SELECT Hr_WageScale.* FROM Hr_WageScale");
					break;
				case "EIS_WORKSTATUS":
					if (DataSet.Tables.IndexOf("EIS_WORKSTATUS") < 0 )
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "EIS_WORKSTATUS", "SELECT Eis_WorkStatus.* FROM Eis_WorkStatus");
					break;
				case "HR_POSITION":
					if (DataSet.Tables.IndexOf("HR_POSITION") < 0 )
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_POSITION", "SELECT Hr_Position.* FROM Hr_Position");
					break;
				case "HR_DEPARTMENT":
					if (DataSet.Tables.IndexOf("HR_DEPARTMENT") < 0 )
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_DEPARTMENT", "SELECT Hr_Department.* FROM Hr_Department" );
					break;
				case "CM_SHIFT":
					if (DataSet.Tables.IndexOf("CM_SHIFT") < 0 )
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "CM_SHIFT", "SELECT Cm_Shift.* FROM Cm_Shift" );
					break;
				case "CM_ORGANIZATION":
					if (DataSet.Tables.IndexOf("CM_ORGANIZATION") < 0 )
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "CM_ORGANIZATION", "SELECT Cm_Organization.* FROM Cm_Organization");
					break;
				case "ATTDATACONVERT":
					// This case is filled by LoadOrganizationTable instead of a SQL string passed
					// to LoadTableByFilter.
					if (DataSet.Tables.IndexOf("ATTDATACONVERT") < 0 )
						GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "ATTDATACONVERT");
					break;
				default:
					// Names that match no case and are not EMPLOYEE load nothing. EMPLOYEE has no
					// IndexOf guard, so its query runs on every call.
					if (tablename.ToUpper() == "EMPLOYEE")
					{
						//Neu co to chuc lay theo to chuc
						if (GARRERIAMain.IsMultiOrganization)
						{
							// A user whose OrganizationID is "sysall" gets the unfiltered query,
							// which is the same one used in single-organization mode.
							if (GARRERIAMain.UserInfo.OrganizationID != "sysall")
							{
								// The text returned by GetOrganizationFilter is joined directly
								// into the WHERE clause. DepartmentStr is '-' followed by the
								// department's full name, for example "-Sales", and it is NULL
								// when no department matches.
								var s = "SELECT Hr_Employee.*,(SELECT TOP 1 +'-'+Hr_Department.FullName FROM Hr_Department WHERE Hr_Department.DepartmentID=Hr_Employee.DepartmentID) DepartmentStr FROM Hr_Employee WHERE " + GetOrganizationFilter()+ " ORDER BY Hr_Employee.EmployeeID ASC";
								DataTable dtEX = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "EMPLOYEE", s);
							}
							else
							{
								string s = "SELECT Hr_Employee.*,(SELECT TOP 1 +'-'+Hr_Department.FullName FROM Hr_Department WHERE Hr_Department.DepartmentID=Hr_Employee.DepartmentID) DepartmentStr FROM Hr_Employee ORDER BY Hr_Employee.EmployeeID ASC";
								DataTable dtEX = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "EMPLOYEE", s);
							}
						}
						else  //lay thoe chuc trong bthuong
						{
							string s;
							s = "SELECT Hr_Employee.*,(SELECT TOP 1 +'-'+Hr_Department.FullName FROM Hr_Department WHERE Hr_Department.DepartmentID=Hr_Employee.DepartmentID) DepartmentStr FROM Hr_Employee ORDER BY Hr_Employee.EmployeeID ASC";
							GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "EMPLOYEE", s);
						}
					}
					else break;
					break; 
			}
		}

		public string GetListEmployeeId()
		{
			DbCommand cmd;
			string s = "";
			// DISTINCT merges duplicate IDs across three branches, each limited to the company ID
			// read from fsystemvars. The third branch returns every company employee only when
			// department, position and member type are all NULL or empty.
			string sql = @"SELECT DISTINCT employee_id employeeid FROM (SELECT  employee_id
                                            FROM   shift_temploy_department
                                            WHERE  company_id = (SELECT valuestring
                                                                 FROM   fsystemvars
                                                                 WHERE  systemvarid = 'CompanyId')
                                                   AND ( department_id = :DepartmentId
                                                          OR :DepartmentId IS NULL
                                                          OR ( :DepartmentId = '' ))
                                            UNION ALL
                                            SELECT  employee_id
                                            FROM   shift_temploy_positionid
                                            WHERE  company_id = (SELECT valuestring
                                                                 FROM   fsystemvars
                                                                 WHERE  systemvarid = 'CompanyId')
                                                   AND ( position_id = :PositionId
                                                          OR :PositionId IS NULL
                                                          OR ( :PositionId = '' ))
                                            UNION ALL
                                            SELECT  employeeid employee_id
                                            FROM   hr_employee
                                            WHERE  companyid = (SELECT valuestring
                                                                FROM   fsystemvars
                                                                WHERE  systemvarid = 'CompanyId')
                                                   AND ( :DepartmentId IS NULL
                                                         OR :DepartmentId = '' )
                                                   AND ( :PositionId IS NULL
                                                          OR ( :PositionId = '' ))
                                                   AND ( :MemberType IS NULL
                                                          OR ( :MemberType = '' ))) t";

			// Clearing the rows first keeps LoadDataSet from adding new rows on top of the rows
			// from an earlier call.
			if (DataSet.Tables["HR_EMPLOYEE"] != null)
			{
				DataSet.Tables["HR_EMPLOYEE"].Clear();
			}
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// All three parameters are bound to DBNull, so every "IS NULL" test is true. The
			// department and position filters then pass every row, and the third branch adds all
			// employees of the company.
			GARRERIAMain.DbMain.AddInParameter(cmd, "DepartmentId", DbType.String, DBNull.Value);
			GARRERIAMain.DbMain.AddInParameter(cmd, "PositionId", DbType.String, DBNull.Value);
			GARRERIAMain.DbMain.AddInParameter(cmd, "MemberType", DbType.String, DBNull.Value);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HR_EMPLOYEE");
			foreach (DataRow rowprocess in DataSet.Tables["HR_EMPLOYEE"].Rows)
			{
				// Each ID is wrapped in single quotes and followed by a comma. For example, rows
				// A01 and B02 give "'A01','B02',".
				s = s + @"'" + rowprocess["employeeid"] + @"'" + @",";
			}

			// When no rows were returned, s stays "" and is returned unchanged. Otherwise the
			// trailing comma is cut, so "'A01','B02'," becomes "'A01','B02'".
			if (s.Trim().Length > 0)
			{
				s = s.Substring(0, s.Length - 1);
			}
			return s;
		}
		
		public string GetListEmployeeIdExpires()
		{
			// The company ID is read from the in-memory SystemVars and bound as a parameter,
			// instead of being looked up in fsystemvars by a subquery.
			string companyid = GARRERIAMain.SystemVars["CompanyId"].ToString();
			string s = "";
			string sql = @"SELECT DISTINCT employee_id employeeid
                                        FROM   shift_temploy_department
                                        WHERE  company_id = :CompanyId
                                               AND ( department_id = :DepartmentId )";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "CompanyId", DbType.String, companyid);
			// The table returned by LoadDataTable is iterated directly. DataSet is not passed to
			// it, so no DataSet table is cleared or refilled here.
			foreach (DataRow rowprocess in GARRERIAMain.DbMain.LoadDataTable(cmd, "tabletemp").Rows)
			{
				s = s + @"'" + rowprocess["employeeid"] + @"'" + @",";
			}

			// This has the same empty-result and trailing-comma handling as GetListEmployeeId.
			if (s.Trim().Length > 0)
			{
				s = s.Substring(0, s.Length - 1);
			}
			return s;
		}
    }
}

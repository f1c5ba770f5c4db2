/*
 * Loads KPI summary rows for a date range and, under some conditions, adds rows for employees it
 * does not already contain. A first SQL string is built, run into DataSet under TableName, and
 * bound to DataTable. If _Employee_Code is empty and the first loaded row is missing or has an
 * approved or cancelled PR0027 status, two more queries are run. For each row of the second query
 * whose PR0004 is not yet present, a new row is added, with names looked up in the first query's
 * result through GetDepartment_Name and GetJob_Title_Name.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TR;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Employee_Kpi_Summary : ObjectBase
    {
        public void LoadDataByUserInforNew()
        {
            _Pr_Org_Id = Pr_Org_Id;
            _Employee_Name = Employee_Name;
            string Select_Command = string.Empty;
            DbCommand _DbCommand = null;
            // The array items are joined as-is into one SQL string: literal fragments, dates
            // formatted by Functions.ParseDate, and placeholder names from BuildParameterName,
            // which are bound to values below.
            string[] args = new string[] {"SP_HRM_0000053_Select_Employee_KPI_Summary_ByDate"
            ,Functions.ParseDate(_Date_End)
            ,"@Date_Start"
            ,Functions.ParseDate(_Date_End)
            ,"@Date_End"
            ,Functions.ParseDate(_Date_End)
            ,"@Date_Current"
            ,Functions.ParseDate(_Date_End)
            ,"@Employee_Code"
            ,GARRERIAMain.BuildParameterName("Employee_Code")
            ,"@Division_Name"
            ,GARRERIAMain.BuildParameterName("PR0036")
            ,"@Job_Title_Name"
            ,GARRERIAMain.BuildParameterName("PR0016")
            ,"@Division"
            };
            Select_Command = string.Concat(args);
            _DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Select_Command);
            // Each placeholder name here must match one produced by BuildParameterName in the
            // array above, or the value is not bound.
            GARRERIAMain.DbMain.AddInParameter(_DbCommand, "PR0036", DbType.Date, _Date_Start);
            GARRERIAMain.DbMain.AddInParameter(_DbCommand, "PR0016", DbType.Date, _Date_End);
            // A null code is sent as an empty string, so the parameter always has a value.
            GARRERIAMain.DbMain.AddInParameter(_DbCommand, "Employee_Code", DbType.String, _Employee_Code ?? string.Empty);
            // Clearing first keeps rows from an earlier load from mixing with the new result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(_DbCommand, DataSet, TableName);
            // DataTable is re-pointed at the table LoadDataSet filled, so later steps work on
            // fresh data.
            DataTable = DataSet.Tables[TableName];
            DataRow _Data_Row = null;
            if (DataTable.Rows.Count > 0)
            {
                _Data_Row = DataTable.Rows[0];
            }

            // string.Equals with String.Empty is false for null, so a null code skips all the
            // merging below; only an exact empty string enters.
            if (string.Equals(_Employee_Code, String.Empty))
            {
                // Merging happens when nothing was loaded or the first row's PR0027 status is
                // APPROVED or CANCEL; other statuses keep the loaded data unchanged.
                if (_Data_Row == null || _Data_Row["PR0027"].ToString().Equals(Job_Tran_Status.APPROVED) || _Data_Row["PR0027"].ToString().Equals(Job_Tran_Status.CANCEL))
                {
                    string Ted_Select = string.Empty;
                    DataTable dttTed = null;
                    // Start is moved back to day 1 of _Date_Start's month.
                    DateTime _Date = new DateTime(_Date_Start.Year, _Date_Start.Month, 1);
                    DateTime _Date_End_Temp = _Date_End;
                    // Adding a month and then subtracting the new day number gives the last day of
                    // _Date_End's month. For example, day 15 becomes day 15 of the next month, and
                    // minus 15 days lands on the last day of the original month. For day 31, the
                    // added month clamps to, say, day 28, and minus 28 returns to day 31.
                    _Date_End_Temp = _Date_End_Temp.AddMonths(1);
                    _Date_End_Temp = _Date_End_Temp.AddDays(-_Date_End_Temp.Day);
                    string[] args2 = new string[] { "SP_HRM_0000051_Select_Attendance_Board_By_Employee_ID_Between_Date"
                    ,_Employee_Code
                    ,"@TR0031"
                    ,Status_TS.Approve
                    ,"@From_Date"
                    ,Functions.ParseDate(_Date)
                    ,"@To_Date"
                    ,Functions.ParseDate(_Date_End_Temp)
                    ,"@Employee_Name"
                    ,_Employee_Code
                    ,"@Employee_Name2"
                    ,Status_TS.Approve
                    ,"@Employee_Name3"
                    ,Functions.ParseDate(_Date)
                    ,"@To_Date"
                    ,Functions.ParseDate(_Date_End_Temp)
                    ,"@Department_Name"
                    };
                    Ted_Select = string.Concat(args2);
                    _DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Ted_Select);
                    // This result is used only as the lookup source for the department and job
                    // title names further down.
                    DataTable dtttdg = GARRERIAMain.DbMain.LoadDataTable(_DbCommand, "PR0111");
                    string[] argsof = new string[] { "SP_HRM_0000042_Select_Office_Hour"
                     ,GARRERIAMain.BuildParameterName("Employee_ID")
                     ,"@Date_Start3"
                     ,Functions.ParseDate(_Date_End)
                     ,"@Date_End3"
                     ,Functions.ParseDate(_Date_End_Temp)
                     ,"@Employee_Name2"
                    };
                    Ted_Select = string.Concat(argsof);
                    _DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Ted_Select);
                    // A null _Employee_ID is bound as an empty string.
                    GARRERIAMain.DbMain.AddInParameter(_DbCommand, "Employee_ID", DbType.String, _Employee_ID ?? string.Empty);
                    dttTed = GARRERIAMain.DbMain.LoadDataTable(_DbCommand, "PR0112");
                    if (dttTed != null)
                    {
                        if (dttTed.Rows.Count > 0)
                        {
                            foreach (DataRow dtr in dttTed.Rows)
                            {
                                // Scans every current row for the same PR0004, so a code already
                                // loaded is never added a second time from this query.
                                if (DataTable.AsEnumerable().Count(delegate (DataRow dtr2)
                                {
                                    return dtr2["PR0004"].ToString().Equals(dtr["PR0004"].ToString());
                                }) == 0)
                                {
                                    DataRow _DataRow_Temp = AddNew();
                                    _DataRow_Temp["PR0001"] = String.Empty;
                                    _DataRow_Temp["PR0004"] = dtr["PR0004"];
                                    _DataRow_Temp["PR0043"] = dtr["PR0043"];
                                    _DataRow_Temp["PR0059"] = dtr["PR0059"];
                                    _DataRow_Temp["PR0109"] = dtr["PR0109"];
                                    // Joins two values with a hyphen: "E01" and "X" give "E01-X".
                                    _DataRow_Temp["PR0110"] = string.Concat(dtr["PR0004"].ToString(), "-", dtr["PR0109"].ToString());
                                    _DataRow_Temp["PR0058"] = dtr["PR0058"];
                                    _DataRow_Temp["PR0118"] = dtr["PR0118"];
                                    // Source columns are taken from different names here: PR0067
                                    // is filled from PR0066, and PR0026 from PR0025.
                                    _DataRow_Temp["PR0067"] = dtr["PR0066"];
                                    _DataRow_Temp["PR0026"] = dtr["PR0025"];
                                    _DataRow_Temp["PR0044"] = dtr["PR0044"];
                                    _DataRow_Temp["PR0045"] = dtr["PR0045"];
                                    _DataRow_Temp["PR0005"] = dtr["PR0005"];
                                    _DataRow_Temp["PR0041"] = GetDepartment_Name(dtttdg, dtr["PR0004"].ToString());
                                    _DataRow_Temp["PR0042"] = GetJob_Title_Name(dtttdg, dtr["PR0004"].ToString());
                                    // PR0066 and PR0025 get the looked-up names, not the source
                                    // row's values of those columns.
                                    _DataRow_Temp["PR0066"] = _DataRow_Temp["PR0041"];
                                    _DataRow_Temp["PR0025"] = _DataRow_Temp["PR0042"];
                                    _DataRow_Temp["PR0056"] = dtr["PR0056"];
                                    _DataRow_Temp["PR0057"] = dtr["PR0057"];
                                    _DataRow_Temp["PR0030"] = 1;
                                    _DataRow_Temp["PR0032"] = 0;
                                    _DataRow_Temp["PR0097"] = 5;
                                    // Ends the edit on the new row so the assigned values take
                                    // effect.
                                    _DataRow_Temp.EndEdit();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

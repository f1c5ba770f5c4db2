/*
 * Loads records for the current user's step into a shared DataSet and refreshes DataTable with the
 * result. LoadDataByStep gets a step object for the user's employee id and adds its checker,
 * approver and employee tables to the DataSet when a table of that name is missing. It loads an
 * org table from the step's org list. It then builds the main SQL from string-table fragments, the
 * draft status, and the text from GetCondition and GetSpecialCondition. All three methods read the
 * same instance filters: Start, End, Status, Pr_Org_Id and PrkeyList.
 */
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        public void LoadDataByStep()
        {
            System.Data.Common.DbCommand cmdSql = null;
            var sql = string.Empty;
            var Step = Job_Tran_Config.GetReverseOrg(GARRERIAMain, StringTable.Get(4460951), GARRERIAMain.UserInfo.EmployeeId, "");
            // Each table is added only when no table of that name exists yet, so repeated calls do
            // not add a duplicate table to the DataSet.
            if (DataSet.Tables.IndexOf(StringTable.Get(254906)) < 0)
            {
                DataSet.Tables.Add(Step.Dm_Checker);
            }
            if (DataSet.Tables.IndexOf(StringTable.Get(254927)) < 0)
            {
                DataSet.Tables.Add(Step.Dm_Approver);
            }
            if (DataSet.Tables.IndexOf(StringTable.Get(190143)) < 0)
            {
                DataSet.Tables.Add(Step.Dm_Employee);
            }
            if (DataSet.Tables.IndexOf(StringTable.Get(1558731)) < 0)
            {
                // The org list from the step is appended to the fixed text as one populated
                // string, and the org table is loaded once per DataSet.
                sql = StringTable.Get(2111139) + Functions.PopulateString(Step.listPrOrg);
                var _with1 = GARRERIAMain.TableManager;
                _with1.LoadTableByCommand(DataSet, StringTable.Get(1558731), StringTable.Get(5553), StringTable.Get(13907), sql);
            }   
            // The seven fragments are joined in slot order, so the filter text sits in slot 3 and
            // the optional special block in slot 5.
            var formats = new string[7];
            formats[0] = StringTable.Get(7044859);
            formats[1] = Job_Tran_Status.DRAFT;
            formats[2] = StringTable.Get(18894);
            formats[3] = GetCondition(Step);
            formats[4] = StringTable.Get(5981763);
            formats[5] = GetSpecialCondition(Step);
            formats[6] = StringTable.Get(7522);
            sql = string.Concat(formats);
            sql = sql + StringTable.Get(7052125);
            cmdSql = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All four parameters are bound on every call, even when GetCondition left out the
            // text that refers to them. An empty or null Pr_Org_Id is sent as DBNull.
            GARRERIAMain.DbMain.AddInParameter(cmdSql, StringTable.Get(79346), DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(cmdSql, StringTable.Get(2116786), DbType.DateTime, End);
            GARRERIAMain.DbMain.AddInParameter(cmdSql, StringTable.Get(79309), DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmdSql, StringTable.Get(36334), DbType.Int32, string.IsNullOrEmpty(Pr_Org_Id) ? DBNull.Value : Pr_Org_Id);
            // Clearing first drops the earlier rows before the load refills the same table name.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmdSql, DataSet, TableName);
            // DataTable is re-read from the DataSet because the load may have created the table.
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Builds the filter text from the instance filters. Each fragment is appended only when
        /// its value is set, and an unset filter adds no text.
        /// </summary>
        private string GetCondition(Job_Step step)
        {
            var condition = string.Empty;
            // The date range is written as literal text, and only when both Start and End fall
            // inside the two sentinel dates. If either one is at or beyond its bound, no date
            // filter is added.
            if (Start > new DateTime(1970, 12, 12))
            {
                if (End < new DateTime(2099, 12, 31))
                {
                    var formats = new string[6];
                    formats[0] = condition;
                    formats[1] = StringTable.Get(7052230);
                    formats[2] = Functions.ParseDate(Start);
                    formats[3] = StringTable.Get(37289);
                    formats[4] = Functions.ParseDate(End);
                    formats[5] = StringTable.Get(5021);
                    condition = string.Concat(formats);
                }
            }
            if (!string.IsNullOrEmpty(Status))
            {
                condition = condition + StringTable.Get(7052279) + GARRERIAMain.BuildParameterName(StringTable.Get(79309)) + StringTable.Get(5021);
            }
            if (!string.IsNullOrEmpty(Pr_Org_Id))
            {
                condition = condition + StringTable.Get(7052378) + GARRERIAMain.BuildParameterName(StringTable.Get(36334)) + StringTable.Get(71643);
            }
            // PrkeyList takes precedence: when it is set, the step's org list and exclusions are
            // skipped. For example, an empty PrkeyList with a non-empty EmployeeExclude yields the
            // org-list fragment followed by the exclusion fragment.
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                condition = condition + StringTable.Get(7052479) + Functions.PopulateString(PrkeyList) + StringTable.Get(5021);
            }
            else
            {
                condition = condition + StringTable.Get(7052556) + Functions.PopulateString(step.listPrOrg) + StringTable.Get(5021);
                if (!string.IsNullOrEmpty(step.EmployeeExclude))
                {
                    condition = condition + StringTable.Get(7052657) + Functions.PopulateString(step.EmployeeExclude);
                }
            }
            return condition;
        }
        /// <summary>
        /// Returns an empty string unless the step has special employees. Otherwise it repeats the
        /// date, Status, Pr_Org_Id and PrkeyList filters, without the org list or exclusions, and
        /// wraps them after the special-employee list.
        /// </summary>
        private string GetSpecialCondition(Job_Step step)
        {
            var condition = string.Empty;
            if (!string.IsNullOrEmpty(step.EmployeeSpecial))
            {
                if (Start > new DateTime(1970, 12, 12))
                {
                    if (End < new DateTime(2099, 12, 31))
                    {
                        var dateFormats = new string[6];
                        dateFormats[0] = condition;
                        dateFormats[1] = StringTable.Get(7052230);
                        dateFormats[2] = Functions.ParseDate(Start);
                        dateFormats[3] = StringTable.Get(37289);
                        dateFormats[4] = Functions.ParseDate(End);
                        dateFormats[5] = StringTable.Get(5021);
                        condition = string.Concat(dateFormats);
                    }
                }
                if (!string.IsNullOrEmpty(Status))
                {
                    condition = condition + StringTable.Get(7052279) + GARRERIAMain.BuildParameterName(StringTable.Get(79309)) + StringTable.Get(5021);
                }
                if (!string.IsNullOrEmpty(Pr_Org_Id))
                {
                    condition = condition + StringTable.Get(7052378) + GARRERIAMain.BuildParameterName(StringTable.Get(36334)) + StringTable.Get(71643);
                }
                if (!string.IsNullOrEmpty(PrkeyList))
                {
                    condition = condition + StringTable.Get(7052479) + Functions.PopulateString(PrkeyList) + StringTable.Get(5021);
                }
                var formats = new string[5];
                formats[0] = StringTable.Get(7052752);
                formats[1] = Functions.PopulateString(step.EmployeeSpecial);
                formats[2] = StringTable.Get(5982626);
                formats[3] = condition;
                formats[4] = StringTable.Get(411565);
                return string.Concat(formats);
            }
            return string.Empty;
        }
    }
}

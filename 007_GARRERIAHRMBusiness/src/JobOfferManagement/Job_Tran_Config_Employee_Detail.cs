/*
 * Wraps the Job_Tran_Config_Employee_Detail table as an ObjectBase entity. The constructors
 * register the field list and may then fill the table. LoadData reloads rows under the current
 * Condittion filter, ordered by Step_Employee_Id, and AddNew seeds default values. LoadOtherDm
 * adds the Job_Tran, Job_Tran_Status and Sys_Partner lookup tables to the shared DataSet when they
 * are absent. The static GetStepView queries detail rows for one Job_Tran_Id and writes per-step
 * employee summaries back into a caller's table.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class Job_Tran_Config_Employee_Detail : ObjectBase
    {
        private const string _tablename = "Job_Tran_Config_Employee_Detail";

        /// <summary>
        /// Registers the fields first, then loads every row that matches Condittion.
        /// </summary>
        public Job_Tran_Config_Employee_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, _tablename)
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Passing isempty as true builds the field list without querying any rows.
        /// </summary>
        public Job_Tran_Config_Employee_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, _tablename)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Same as the two-argument form, but forwards nodanhmuc to the base constructor.
        /// </summary>
        public Job_Tran_Config_Employee_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, _tablename, nodanhmuc)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each flag argument here evaluates to false, so all ten fields are registered with
            // that flag off.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Employee_Id", DbType.Int32, "False".ToLower() == "true"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Config_Employee_Detail_Note", DbType.String, "False".ToLower() == "true"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, "False".ToLower() == "true"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Action_Text", DbType.String, "False".ToLower() == "true"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Action_Id", DbType.Int32, "False".ToLower() == "true"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Employee_Text", DbType.String, "False".ToLower() == "true"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Shared", DbType.Boolean, "False".ToLower() == "true"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Update", DbType.Boolean, "False".ToLower() == "true"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Done", DbType.Boolean, "False".ToLower() == "true"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Active", DbType.Boolean, "False".ToLower() == "true"));
            ExcludedFieldList = "";
        }

        public override void LoadOtherDm()
        {
            // Lookup tables load only when NoDanhmuc is false. Each one is skipped if a table of
            // that name is already in the DataSet, so repeated calls don't reload it or add a
            // second table with the same name.
            if (NoDanhmuc == false)
            {

                if (DataSet.Tables.IndexOf("Job_Tran") < 0)
                {
                    DataTable dr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Job_Tran", "Job_Tran_Id", "Job_Tran_Name");
                }
                if (DataSet.Tables.IndexOf("Job_Tran_Status") < 0)
                {
                    // DataTable.Copy is used because a table can belong to only one DataSet;
                    // adding the returned instance directly would fail if it already belongs to
                    // another.
                    DataSet.Tables.Add(Job_Tran_Status.LoadStatusManager(GARRERIAMain).Copy());
                }

                if (DataSet.Tables.IndexOf("Sys_Partner") < 0)
                {
                    string _sql = GARRERIACommandSql.SYS_PARTNER_COMMAND;
                    // When Customer casts to 2, the alternate partner query replaces the default
                    // one.
                    if (((int)GARRERIAMain.Customer) == 2)
                    {
                        _sql = GARRERIACommandSql.SYS_PARTNER_BSL_COMMAND;
                    }
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(_sql), DataSet, "Sys_Partner");
                }
            }
        }

        public override void LoadData()
        {
            string _sql = GARRERIACommandSql.Job_Tran_Config_Employee_Detail_COMMAND;
            // When Condittion is set, it is appended as a where clause; an empty value loads every
            // row.
            if (!string.IsNullOrEmpty(Condittion))
            {
                _sql = _sql.BuildCondition("where", Condittion);
            }
            _sql = _sql.BuildOrderBy("Step_Employee_Id");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            // Existing rows are cleared first, so LoadDataSet refills the table instead of adding
            // to the rows already there.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is re-bound to the table that LoadDataSet filled under TableName, which on
            // the first call is the table it creates.
            DataTable = DataSet.Tables[TableName];
        }

        public override DataRow AddNew()
        {
            DataRow rowNew = base.AddNew();
            // New rows start with Step_Employee_Id 0 and all four flags true; EndEdit commits
            // these defaults to the row.
            rowNew["Step_Employee_Id"] = 0;
            rowNew["Is_Shared"] = true;
            rowNew["Is_Update"] = true;
            rowNew["Is_Done"] = true;
            rowNew["Is_Active"] = true;
            rowNew.EndEdit();
            return rowNew;
        }
        public static DataTable GetStepView(GARRERIAMain ftsmain, string Job_Tran_Id, string Step_Employee_Id, DataTable data)
        {
            // The loop is driven by distinct Job_Tran_Config_Id and Step_Employee_Id pairs from
            // data, so each step is summarised once even when data holds several rows for it.
            var viewStep = data.DefaultView.ToTable(true, "Job_Tran_Config_Id", "Step_Employee_Id");

            string sql = GARRERIACommandSql.Job_Tran_Config_Employee_Detail_COMMAND;
            // With an empty Job_Tran_Id, no where clause is added to the query.
            if (!string.IsNullOrEmpty(Job_Tran_Id))
            {
                sql = sql.BuildCondition("where", ftsmain.gPara("where Job_Tran_Id=@Job_Tran_Id"));
            }
            sql = sql.BuildOrderBy("Step_Employee_Id");
            var dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "@Job_Tran_Id", DbType.String, Job_Tran_Id);
            var dataEmployee = ftsmain.DbMain.LoadDataTable(dbCommand, "Job_Tran_Config_Employee_Detail_COMMAND");

            foreach (DataRow item in viewStep.Rows)
            {
                DataTable dt = dataEmployee;
                var rows = dt.Select($"Job_Tran_Id='{Job_Tran_Id}' and Job_Tran_Config_Id = '{item["Job_Tran_Config_Id"]}' and Step_Employee_Id='{item["Step_Employee_Id"]}'");

                // Step_Employee_Counts receives every matching Employee_Id joined by commas,
                // active or not; for rows A active and B inactive it is "A,B".
                var employee_id_string = string.Join(",", rows.AsEnumerable().Select(q => q.Field<string>("Employee_Id")));
                // Only active ids go into Step_Employee_Ids. For A and C active, the inner join
                // gives A','C, which BuildParameter then receives with a single quote as both
                // outer arguments.
                var employee_id_string_string = Globals.BuildParameter("'", string.Join("','", rows.AsEnumerable().Where(r => r.Field<bool>("Is_Active")==true).Select(q => q.Field<string>("Employee_Id"))), "'");
                var data_select = data.Select($"Job_Tran_Config_Id='{item["Job_Tran_Config_Id"]}' and Step_Employee_Id='{item["Step_Employee_Id"]}' and Job_Tran_Id='{Job_Tran_Id}'");
                foreach (DataRow r in data_select)
                {
                    r["Step_Employee_Counts"] = employee_id_string;
                    r["Step_Employee_Ids"] = employee_id_string_string;
                    // Step_Employee_Active counts the active detail rows for this step whose
                    // Employee_Id matches the target row's own, so it is 0 when that employee has
                    // no active entry.
                    var rows_count = dataEmployee.Select($"Is_Active = true and Job_Tran_Id='{Job_Tran_Id}' and Job_Tran_Config_Id = '{item["Job_Tran_Config_Id"]}' and Step_Employee_Id='{item["Step_Employee_Id"]}' and Employee_Id = '{r["Employee_Id"]}'").Count();
                    r["Step_Employee_Active"] = rows_count;
                }
            }
            // The caller's table is changed in place, and the same instance is returned.
            return data;
        }

    }
}

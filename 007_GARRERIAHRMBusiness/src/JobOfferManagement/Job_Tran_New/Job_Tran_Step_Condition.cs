/*
 * Keeps the step-condition records of one job transaction in a table named
 * "Job_Tran_Step_Condition", building on the shared ObjectBase data handling. LoadFields registers
 * the typed column list, and LoadData fills DataTable with the rows whose Job_Tran_ID matches the
 * public field. LoadOtherDm adds lookup tables to the same DataSet unless the NoDanhmuc flag
 * passed to the base is set. Because Job_Tran_ID starts empty, the load run from the constructor
 * binds an empty string, so callers set the field and then call LoadData again to get a given
 * transaction's rows.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;


namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
    public class Job_Tran_Step_Condition : ObjectBase
    {
        /// <summary>
        /// Filter value bound as the Job_Tran_ID parameter in LoadData; it is still empty during
        /// construction because the body of each constructor runs before any caller can assign it.
        /// </summary>
        public string Job_Tran_ID = string.Empty;

        /// <summary>
        /// Registers the field list first and then queries, with the empty Job_Tran_ID.
        /// </summary>
        public Job_Tran_Step_Condition(GARRERIAMain ftsmain)
            : base(ftsmain, "Job_Tran_Step_Condition")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true no query runs here, and LoadFields still runs, so the object has its
        /// field list but no data until LoadData is called.
        /// </summary>
        public Job_Tran_Step_Condition(GARRERIAMain ftsmain, Boolean isEmpty, Boolean NoDanhmuc)
            : base(ftsmain, "Job_Tran_Step_Condition", NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }


        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            // Each entry passes its column name and DbType, plus a flag computed by comparing two
            // YESNO constants; every field except OrderIndex compares YES with YES and gets true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.ID, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Job_Tran_ID, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Step_ID, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Role_ID, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.PR_Position_ID, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Action_ID, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Col, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Oper, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Condition_Value, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Message, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Created_By, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Created_Date, System.Data.DbType.Date, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Modified_By, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Modified_Date, System.Data.DbType.Date, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Is_Deleted, System.Data.DbType.Boolean, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Creator, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.Creator_Org, System.Data.DbType.String, GlobalStatic.FixedData.YESNO.YES == GlobalStatic.FixedData.YESNO.YES));
            // OrderIndex is the only field that compares NO with YES, so its flag differs from the
            // others unless those two constants are equal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GlobalStatic.DbConstant.OrderIndex, System.Data.DbType.Int32, GlobalStatic.FixedData.YESNO.NO == GlobalStatic.FixedData.YESNO.YES));
        }
        public override void LoadOtherDm()
        {
            // NoDanhmuc, set through the second constructor, skips every lookup load.
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 when no table has this name, so each lookup is added only
                // once however often LoadOtherDm runs.
                if (DataSet.Tables.IndexOf("He_Thong_Hanh_Dong") < 0)
                {
                    // The lookup table's key column is named explicitly here, unlike most other
                    // calls.
                    LoadSingleOtherDm("He_Thong_Hanh_Dong", GlobalStatic.DbConstant.Action_ID, "He_Thong_Hanh_Dong_ID");
                }
                if (DataSet.Tables.IndexOf("PR_Position") < 0)
                {
                    LoadSingleOtherDm("PR_Position", GlobalStatic.DbConstant.PR_Position_ID);
                }
                if (DataSet.Tables.IndexOf("Organization") < 0)
                {
                    // The second filter is the organization filter with the ID column name
                    // rewritten to PR_Organization_ID by plain text replacement, so any other
                    // occurrence of that text in the filter is rewritten too.
                    LoadSingleOtherDm("Organization", GlobalStatic.DbConstant.Creator_Org, this.GetOrganizationFilter(),
                        this.GetPrOrganizationFilter().Replace(GlobalStatic.DbConstant.ID, GlobalStatic.DbConstant.PR_Organization_ID));
                }
                if (DataSet.Tables.IndexOf("Job_Tran_Status") < 0)
                {
                    // Copy is needed because a DataTable can belong to only one DataSet, and
                    // adding a table that already belongs to another DataSet throws.
                    DataSet.Tables.Add(Job_Tran_Status.LoadStatusManager(GARRERIAMain).Copy());
                }
                if (DataSet.Tables.IndexOf("Bus_Time") < 0)
                {
                    LoadSingleOtherDm("Bus_Time", "Bus_Time_ID");
                }
                if (DataSet.Tables.IndexOf("Emp_Level") < 0)
                {
                    LoadSingleOtherDm("Emp_Level", GlobalStatic.DbConstant.Emp_Level_ID);
                }
                if (DataSet.Tables.IndexOf("PR_Organization") < 0) // Đơn vị
                {
                    // Copied for the same reason, and so that changes here leave the shared table
                    // untouched.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf("Job_Tran_Role") < 0) // người xử lý
                {
                    LoadSingleOtherDm("Job_Tran_Role", GlobalStatic.DbConstant.Job_Tran_Role_ID);
                }
            }
        }

        public override void LoadData()
        {
            // The SQL selects from TableName filtered on Job_Tran_ID, and the parameter added
            // below carries the same name.
            string sql = SQLString.GetData(GlobalFunctions.gf, TableName, GlobalStatic.DbConstant.Job_Tran_ID);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, GlobalStatic.DbConstant.Job_Tran_ID, System.Data.DbType.String, Job_Tran_ID);
            // On the first load DataTable is null; on later loads the old rows are cleared so rows
            // from a previous Job_Tran_ID do not stay behind.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Looked up again by name because the table may only exist after the load has created
            // it.
            DataTable = DataSet.Tables[TableName];
            // Marks the loaded rows as unchanged, so later change tracking sees only edits made
            // after loading.
            DataTable.AcceptChanges();
        }
    }
}

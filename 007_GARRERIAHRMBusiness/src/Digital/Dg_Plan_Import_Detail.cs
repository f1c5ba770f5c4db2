/*
 * Loads and describes rows of the plan import detail table through the ObjectBase framework. Each
 * constructor may fetch rows and then registers the column list. LoadData builds a filtered SELECT
 * and fills the shared DataSet under the table's name. It then loads the lookup tables and calls
 * RefreshDm. LoadDataByID and LoadDataByFrkey fetch narrower row sets with bound parameters, and
 * LoadEmptyData fetches only the schema. Lookup tables are added to the same DataSet only when a
 * table of that name is not already there.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Plan_Import_Detail : GARRERIA.Base.Classes.ObjectBase
    {
        public string Pr_Org_Id = string.Empty;
        public string Start_Date = string.Empty;
        #region Constructor methods
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">Control systems</param>
        public Dg_Plan_Import_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Dg_Plan_Import_Detail")
        {
            // Rows are fetched before the field list is built; the LoadData shown here never reads
            // FieldCollection, so this order is harmless.
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">Parameter controls</param>
        /// <param name="isempty">Data of empty</param>
        public Dg_Plan_Import_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dg_Plan_Import_Detail")
        {
            // When isempty is true no query runs, and only the field list is built.
            if (isempty == false) this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain">Điều khiển hệ thống</param>
        /// <param name="isempty">Có lấy dữ liệu hay ko</param>
        /// <param name="nodanhmuc">Ko lấy danh mục</param>
        public Dg_Plan_Import_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Dg_Plan_Import_Detail", nodanhmuc)
        {
            // Behaves like the two-argument form; nodanhmuc is passed only to the base
            // constructor.
            if (isempty == false) this.LoadData();
            this.LoadFields();
        }
        #endregion

        #region Override methods
        public override void LoadFields()
        {
            // The list is rebuilt on every call, so calling LoadFields again does not duplicate
            // entries. All fourteen columns below are registered as DbType.String, and the last
            // argument, true != false, is true for each of them.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dg_Plan_ImportDetail_Id", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dg_Plan_Import_Id", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Pit_Id", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dg_Plan_Id", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Org_Id", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Title_Id", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Group_Id", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Cost_Id", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Std_H_Value", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Bf_Key", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Bus_Partner_Head_Id", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Totalize_Bonus_Type", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrganizationID", System.Data.DbType.String, true != false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Branch_ID", System.Data.DbType.String, true != false));

            this.ExcludedFieldList = "";
        }
        public override void LoadData()
        {
            // The constant 1=1 lets every later clause be appended with a leading " and ", whether
            // or not Condittion is empty.
            string sqlCondittion = "SELECT * FROM " + this.TableName + " WHERE 1=1 ";

            if (this.Condittion.Length > 0)
            {
                // When IsOrganizationFilter is true, only GetOrganizationFilter is added.
                // Otherwise the branch filter for the user's OrganizationID and the org filter for
                // that organization and UserID are both ANDed. For example, Condittion "X=1" with
                // the flag false gives "SELECT * FROM <table> WHERE 1=1  and X=1 and <branch> and
                // <org>".
                if (this.IsOrganizationFilter == true)
                    sqlCondittion = sqlCondittion + " and " + this.Condittion + " and " + this.GetOrganizationFilter();
                else
                    sqlCondittion = sqlCondittion + " and " + this.Condittion + " and " + this.GARRERIAMain.IdManager.GetFilterBranchOnUser(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID) + " and " + this.GARRERIAMain.OrgManager.GetOrgFilter(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID);
            }
            else
            {
                // This is the same choice as above, but there is no caller condition in front of
                // it.
                if (this.IsOrganizationFilter == true)
                    sqlCondittion = sqlCondittion + " and " + this.GetOrganizationFilter();
                else
                    sqlCondittion = sqlCondittion + " and " + this.GARRERIAMain.IdManager.GetFilterBranchOnUser(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID) + " and " + this.GARRERIAMain.OrgManager.GetOrgFilter(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID);
            }
            //Lọc theo id
            if (this.IdField.Length > 0) sqlCondittion = sqlCondittion + " order by " + this.IdField;

            // Old rows are cleared first, so the refill does not leave rows from an earlier load
            // mixed with the new result.
            if (this.DataTable != null) this.DataTable.Clear();


            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCondittion), this.DataSet, this.TableName);

            // The table is looked up by name after the fill because the fill creates it in the
            // DataSet on the first load.
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Lookups are loaded before RefreshDm runs on them.
            this.LoadOtherDm();//Load danh mục

            this.RefreshDm();
        }
        public override void LoadEmptyData()
        {
            // The constant 1=2 returns no rows but still gives the column schema. Unlike LoadData,
            // this method neither clears existing rows nor calls RefreshDm.
            string sqlCondittion = "SELECT * FROM " + this.TableName + " WHERE 1=2 ";

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCondittion), this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();//Load danh mục
        }
        /// <summary>
        /// Tải datatable theo dạng value
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            // The id value is bound as a parameter named by BuildParameterName rather than written
            // into the SQL text.
            string sqlCondittion = "SELECT * FROM " + this.TableName + " WHERE " + this.IdField + " = " + this.GARRERIAMain.BuildParameterName(this.IdField) + " ";

            if (this.DataTable != null) this.DataTable.Clear();


            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCondittion);

            // The parameter is typed with IdFieldType, so idvalue must convert to that type.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];

            // Lookups are loaded here as well, but RefreshDm is not called.
            this.LoadOtherDm();
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // Clear removes rows but keeps columns, so the Bf_Key check below still sees the
            // schema from an earlier load.
            if (this.DataTable != null) this.DataTable.Clear();

            string sqlCondittion = "SELECT * FROM " + this.TableName + " WHERE Fr_Key = @Fr_Key";

            // The Bf_Key filter depends on the columns of a previously loaded DataTable. If
            // nothing has been loaded yet, DataTable is null and no Bf_Key filter is added.
            if (this.DataTable != null)
            {
                if (this.DataTable.Columns.IndexOf("Bf_Key") >= 0)
                {
                    sqlCondittion = sqlCondittion + " and Bf_Key = ''";
                }
            }

            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCondittion);

            // The key is always sent as a string. A null fr_key throws a NullReferenceException at
            // ToString.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Fr_Key", DbType.String, fr_key.ToString());

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void LoadOtherDm()
        {
            // No lookup tables are loaded when NoDanhmuc is true.
            if (this.NoDanhmuc == false)
            {
                // Each lookup is loaded only once per DataSet. Each call names the lookup table,
                // the matching column of this table, and "Id".
                if (this.DataSet.Tables.IndexOf("Plan_Import_Info") < 0)
                {
                    System.Data.DataTable fdanhmuc = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Plan_Import_Info", "Dg_Plan_Import_Id", "Id");
                }
                if (this.DataSet.Tables.IndexOf("EPRSS_Pit_Info") < 0)
                {
                    System.Data.DataTable fdanhmuc = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "EPRSS_Pit_Info", "Employee_Pit_Id", "Id");
                }
                if (this.DataSet.Tables.IndexOf("PR_Job_Title_Info") < 0)
                {
                    System.Data.DataTable fdanhmuc = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_Job_Title_Info", "Job_Title_Id", "Id");
                }
            }
        }
        #endregion

    }
}

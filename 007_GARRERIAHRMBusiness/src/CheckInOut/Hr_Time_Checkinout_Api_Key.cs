/*
 * Binds the Hr_Time_Checkinout_Api_Key table to the ObjectBase framework with the organization
 * filter switched on. Each constructor runs LoadData first, unless asked for an empty object, and
 * then LoadFields, so field metadata is always set even when no rows are read. LoadData reads the
 * table, narrowed to ROW_ID when IdField holds a value, into the shared DataSet under TableName.
 * It then calls LoadOtherDm, which adds the Pr_Organization lookup table to the same DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base;
using GARRERIA.Global;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Controls;
using System.Windows.Forms;
 
using GARRERIA.HRMBusiness.HR;


namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Api_Key : ObjectBase
    {
        public Hr_Time_Checkinout_Api_Key(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Time_Checkinout_Api_Key")
        {
            this.IsOrganizationFilter = true;
            LoadData();

            LoadFields();

        }

        /// <summary>
        /// With isempty true no rows are queried, but LoadFields still runs, giving a blank object
        /// that is ready for field-driven work.
        /// </summary>
        public Hr_Time_Checkinout_Api_Key(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Time_Checkinout_Api_Key")
        {
            this.IsOrganizationFilter = true;
            if (!isempty)
            {
                LoadData();

            }

            LoadFields();

        }

        /// <summary>
        /// nodanhmuc goes to the base constructor; LoadOtherDm checks NoDanhmuc and skips the
        /// organization lookup when it is true.
        /// </summary>
        public Hr_Time_Checkinout_Api_Key(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Hr_Time_Checkinout_Api_Key", nodanhmuc)
        {
            this.IsOrganizationFilter = true;
            if (!isempty)
            {
                LoadData();

            }

            LoadFields();

        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            

            // Five columns are registered. API_SECRET is the only one passed true in the last
            // argument; the rest pass false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.HR_API_CODE, System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.API_SECRET, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.PR_ORGANIZATION_ID, System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.JOB_TRAN_CAT_ID, System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.COZE_APP_ID, System.Data.DbType.AnsiString, false));

            // An empty list means no registered field is left out.
            this.ExcludedFieldList = "";
        }

        public override void LoadOtherDm()
        {

            if (!NoDanhmuc)
            {
                // IndexOf returns -1 when the DataSet has no table by that name, and the query
                // runs only when the table's position is below DMTABLEINDEX.
                if (DataSet.Tables.IndexOf("Pr_Organization") < DMTABLEINDEX)
                {
                    string select = "select * from pr_Organization";
                    DataTable tblPrOrg = this.GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Organization", "", "", select);
                }

            }

        }


        public override void LoadData()
        {
            string sql = @"select [Hr_Time_Checkinout_Api_Key].* from [Hr_Time_Checkinout_Api_Key] (nolock) ";

            // An empty IdField leaves the query unfiltered, so every row of the table is read.
            if (IdField.Length != 0)
            {
                sql = Library.Global.Add_All_Condition_To_SqlString(sql, "ROW_ID", IdField);
            }

            // Clears rows from any earlier load before the reload fills the table again; on the
            // first load the table does not exist yet and this is skipped.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);

            // Runs after the main rows are in the DataSet, so every LoadData call also refreshes
            // the lookup table.
            LoadOtherDm();
        }

    }
}

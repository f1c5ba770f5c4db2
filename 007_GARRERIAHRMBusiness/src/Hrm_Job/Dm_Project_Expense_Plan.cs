/*
 * Loads and describes rows of dm_du_an_ke_hoach_chi_phi, each tying a dm_du_an row to a
 * hrm_progress_rate row with muc and so_renbevan values. The constructor may run LoadData, then
 * runs LoadFields. LoadData and LoadEmptyData fill the shared DataSet under TableName and then
 * call LoadOtherDm, which adds the hrm_progress_rate lookup table unless NoDanhmuc is set. Set
 * Project_Id before LoadData to limit the rows to one project.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class Dm_Project_Expense_Plan : ObjectBase
    {
        /// <summary>
        /// Filter for LoadData: when empty, every row is loaded; otherwise only rows whose du_an_id
        /// equals it. It is sent as an AnsiString parameter.
        /// </summary>
        public string Project_Id = string.Empty;
        public Dm_Project_Expense_Plan(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "dm_du_an_ke_hoach_chi_phi", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "du_an_id", DbType.Int64, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ke_hoach_chi_phi_id", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "muc", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "so_renbevan", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "observer_ids", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nguoi_tao", DbType.Int64, true)
               .SetFieldProperty(GARRERIALib.FieldProperty.UserModify));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nguoi_sua", DbType.Int64, true)
               .SetFieldProperty(GARRERIALib.FieldProperty.UserCreate));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "company_id", DbType.Int64, false));
            ExcludedFieldList = "company_id";
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The lookup table is loaded only when the DataSet does not already hold it, so
                // repeated LoadData calls reuse the existing table.
                if (DataSet.Tables.IndexOf("hrm_progress_rate") < 0)
                {
                    string employee_id = string.Empty;
                    // If reading the system variable throws, the exception is swallowed and
                    // employee_id keeps its initial empty value, so the filter compares company_id
                    // against an empty value.
                    try
                    {
                        employee_id = GARRERIAMain.SystemVars.GetSystemVar("employee_id").ToString();
                    }
                    catch (Exception)
                    {

                    }
                    // Single quotes are doubled before the value is embedded in the filter text,
                    // e.g. O'B becomes O''B, so the quoted literal still ends where intended.
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hrm_progress_rate", "id", Builder.C("company_id='", employee_id.Replace("'", "''"), "'"));
                }
            }
        }

        public override void LoadData()
        {
            // Both joins are inner, so a plan row whose du_an_id or ke_hoach_chi_phi_id has no
            // matching row is dropped. The joined columns get du_an_ and ke_hoach_chi_phi_
            // prefixed aliases so they do not collide with the table's own columns.
            string sqlstring = Builder.CC("select ", TableName, ".*"
                , ", ", "dm_du_an", ".ma as du_an_ma"
                , ", ", "dm_du_an", ".ten as du_an_ten"
                , ", ", "hrm_progress_rate", ".kiem_tra as ke_hoach_chi_phi_kiem_tra"
                , ", ", "hrm_progress_rate", ".muc as ke_hoach_chi_phi_muc"
                , ", ", "hrm_progress_rate", ".nguoi_sua as ke_hoach_chi_phi_nguoi_sua"
                , " from ", TableName
                , " inner join dm_du_an on ", TableName, ".du_an_id=dm_du_an.id"
                , " inner join hrm_progress_rate on ", TableName, ".ke_hoach_chi_phi_id=hrm_progress_rate.id"
                );
            if (!string.IsNullOrEmpty(Project_Id))
            {
                sqlstring = Builder.C(sqlstring, " where ", TableName, ".du_an_id=@du_an_id");
            }
            sqlstring = Builder.C(sqlstring, " order by ", TableName, ".ngay_tao desc");

            // Clearing the current table before reloading keeps old rows from mixing with the
            // newly fetched ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
           
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            // The parameter is added even when no where clause was appended; with Project_Id
            // empty, the SQL never references it.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "du_an_id", System.Data.DbType.AnsiString, Project_Id);
           
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            // The condition 1=0 returns no rows, so only the schema of the listed columns is
            // loaded into the DataSet.
            string sqlstring = Builder.CC
                ("select ", TableName, ".id,", TableName, ".du_an_id,"
                , TableName, ".ke_hoach_chi_phi_id,"
                 , TableName, ".muc,"
                , TableName, ".so_renbevan,"
                
                , TableName, ".nguoi_tao,"
                , TableName, ".nguoi_sua"             
                , " from ", TableName
                , " where 1=0"
                );
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string sqlstring = Builder.CC("select ", TableName, ".*"
               , ", ", "dm_du_an", ".ma as du_an_ma"
               , ", ", "dm_du_an", ".ten as du_an_ten"
               , ", ", "dm_projects", ".kiem_tra as ke_hoach_chi_phi_kiem_tra"
               , ", ", "dm_projects", ".muc as ke_hoach_chi_phi_muc"
               , ", ", "dm_projects", ".nguoi_sua as ke_hoach_chi_phi_nguoi_sua"
               , " from ", TableName
               , " inner join dm_du_an on ", TableName, ".du_an_id=dm_du_an.id"
               , " inner join dm_projects on ", TableName, ".ke_hoach_chi_phi_id=dm_projects.id"
               );
            // The filter is added only when a previously loaded table has an observer_ids column.
            // On a first call DataTable is null, and the query runs without a where clause.
            if (DataTable != null)
            {
                if (DataTable.Columns.IndexOf("observer_ids") >= 0)
                {
                    // The key is wrapped in commas for a like match, e.g. key 7 builds '%,7,%',
                    // which matches ',3,7,9,' but not ',17,'.
                    sqlstring = Builder.C(sqlstring, @" where objects.id like '%,'||@fr_key||',%'");
                }
            }


            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.AnsiString, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}

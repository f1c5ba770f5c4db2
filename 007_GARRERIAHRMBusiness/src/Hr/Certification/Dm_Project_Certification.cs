/*
 * Reads project certification records from dm_project_certification into the base object's
 * DataSet, optionally narrowed to one project. To filter, set PROJECT_ID before calling LoadData;
 * leaving it empty reads every row. The shared query text from GetSQLBasic ends at its where
 * keyword, so each load appends its own condition. Unless NoDanhmuc is set, LoadOtherDm adds
 * employee and business partner tables alongside the main one.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR.Certification

{
    public class Dm_Project_Certification : ObjectBase
    {
        /// <summary>
        /// Filter for LoadData: the empty default means no filter, and any other value is matched
        /// against project_id.
        /// </summary>
        public string PROJECT_ID = string.Empty;
        public Dm_Project_Certification(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        : base(ftsmain, "dm_project_certification")
        {
            LoadFields();
            LoadData();
        }
        public Dm_Project_Certification(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty)
       : base(ftsmain, "dm_project_certification")
        {
            // Rows are queried here only when isEmpty is true, and this happens before fields are
            // registered.
            if (isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Dm_Project_Certification(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc)
     : base(ftsmain, "dm_project_certification", nodanhmuc)
        {
            if (isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", System.Data.DbType.Int64, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROJECT_ID", System.Data.DbType.String, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROJECT_NAME", System.Data.DbType.String, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", System.Data.DbType.String, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUESET", System.Data.DbType.AnsiString, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", System.Data.DbType.AnsiString, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HEADOFFICE_PROJECT", System.Data.DbType.Int64, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ALARM", System.Data.DbType.Int16, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECORDSTATUS", System.Data.DbType.Int16, true));
            // ExcludedFieldList names DATA_LASTUPDATE, which is not among the columns registered
            // above.
            ExcludedFieldList = "DATA_LASTUPDATE";
        }



        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Each table is loaded only if the DataSet does not already have it, so repeated
                // calls do not fetch hrm_employees or BusinessPartner again.
                if (DataSet.Tables.IndexOf("hrm_employees") < 0)
                {
                    DataTable dt_chtfk = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hrm_employees", "", "");
                }
                if (DataSet.Tables.IndexOf("BusinessPartner") < 0)
                {
                    DataTable dt_chtfk = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "BusinessPartner", "", "");
                }
            }
        }




        private string GetSQLBasic()
        {
           // The text stops after where, so callers must append a condition; for example,
           // appending 1!=1 gives a query that matches no rows.
           return @"select * 
                        from dm_project_certification
                        where 
                    ";
        }


        public override void LoadEmptyData()
        {
            // With a never-true condition, the load returns the table's columns and no rows.
            string SQL = GetSQLBasic() + "1!=1";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            DbCommand cmd;
            // 1=1 matches every row and lets an optional and-clause be appended without checking
            // whether a condition came before it.
            string SQL = GetSQLBasic() + "1=1";
            if (PROJECT_ID != "")
            {
                // Example: PROJECT_ID = "P01" gives where 1=1 and project_id = @project_id, with
                // P01 passed as a parameter rather than spliced into the SQL text.
                SQL += " and project_id = @project_id";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PROJECT_ID", System.Data.DbType.String, PROJECT_ID);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // Without a filter, every row is read with the highest id first.
                SQL += " order by id desc";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            }
        }
    }
}

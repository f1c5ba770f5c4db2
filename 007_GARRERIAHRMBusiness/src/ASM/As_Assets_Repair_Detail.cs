/*
 * Maps a table named As_Assets_Repair_Detail onto the ObjectBase data-object pattern and adds
 * lookup tables to the same DataSet for use alongside it. The constructors load rows first and
 * then register the field list. Rows can be read by fr_key, or as an empty result that also loads
 * the lookups, and AddNew then appends a defaulted row to whichever table was loaded last. Every
 * method works through the shared DataSet and the DataTable reference that the load methods
 * reassign.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASSET_V2;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Assets_Repair_Detail : ObjectBase
    {
        #region 1. Constructor

        public string fr_key = string.Empty;

        public As_Assets_Repair_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "As_Assets_Repair_Detail")
        {
            LoadData();
            LoadFields();
        }
        public As_Assets_Repair_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "As_Assets_Repair_Detail")
        {
            // With isempty true no rows are read, but the field list is still registered, so the
            // object has its metadata and an unset table until a load method runs.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_tel", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_fax", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_address", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "company", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "re_date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "exp_date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "act_date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "repair_status", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_by", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "repair_code", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "repair_class", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "staff_code", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "department_code", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "line_number", DbType.Decimal));


            // The string lists seven of the nineteen fields registered above, from created_by
            // through line_number, so the base class sees them as registered but separately
            // flagged.
            ExcludedFieldList = "created_by,created_date,repair_code,repair_class,staff_code,department_code,line_number";
        }

        public override void LoadOtherDm()
        {
            // Every block checks the DataSet by table name before loading, so calling this method
            // again leaves lookups that are already present in place.
            if (DataSet.Tables.IndexOf("As_Assets_Repair") < 0)
            {
                #region As_Assets_Repair
                DataTable As_Assets_Repair = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "As_Assets_Repair", "djs_repair_code", "fr_key");
                #endregion
            }

            if (DataSet.Tables.IndexOf("Fp_Fixed_Assets_Profile") < 0)
            {
                #region Fp_Fixed_Assets_Profile
                DataTable Fp_Fixed_Assets_Profile = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Fp_Fixed_Assets_Profile", "fr_key", "fr_key");
                #endregion
            }
            if (DataSet.Tables.IndexOf("Hr_Staff_Profile") < 0)
            {
                #region Hr_Staff_Profile
                DataTable Hr_Staff_Profile = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Staff_Profile", "staff_code", "fr_key");
                #endregion
            }
            if (DataSet.Tables.IndexOf("Hr_Department_Profile") < 0)
            {
                #region Hr_Department_Profile
                DataTable Hr_Department_Profile = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Department_Profile", "department_code", "fr_key");
                #endregion
            }
            if (DataSet.Tables.IndexOf("Dm_Assets_Repair_Status") < 0)
            {
                #region Dm_Assets_Repair_Status
                // The repair-status and repair-class lookups come from the Dm_Repair_Status and
                // Dm_Repair_Class builders rather than from TableManager, and the built tables are
                // added directly.
                DataSet.Tables.Add(Dm_Repair_Status.Repair_Status(GARRERIAMain));
                #endregion
            }
            if (DataSet.Tables.IndexOf("Dm_Assets_Repair_Class") < 0)
            {
                #region Dm_Assets_Repair_Class
                DataSet.Tables.Add(Dm_Repair_Class.Repair_Class(GARRERIAMain));
                #endregion
            }
        }

        #endregion

        public void LoadDataByFr_Key(string fr_key)
        {
            // The base helper builds the query text with an Equal comparison on fr_key, and that
            // text is then run as a plain SQL string command.
            string strSQL = AddFieldValue("fr_key", fr_key, GARRERIA.Base.Enum.PropertyStatus.Equal);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Rows are filled into the DataSet under TableName, and DataTable is re-pointed at
            // that table. Unlike LoadEmptyData, this method does not call LoadOtherDm.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadEmptyData()
        {
            // The filter matches only rows whose fr_key is null, so the query brings the table's
            // columns into the DataSet with few or no rows, ready for new entries.
            string strSQL = "SELECT * FROM As_Assets_Repair_Detail WHERE fr_key IS NULL";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookups are loaded here so that a blank entry form has them available alongside the
            // empty table.
            LoadOtherDm();
        }
        /// <summary>
        /// DataTable must already hold a loaded table, from LoadData, LoadDataByFr_Key or
        /// LoadEmptyData, because the new row is created from its schema.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = DataTable.NewRow();

            // Each call gives the row a fresh Guid as its key, so repeated calls never share a
            // key.
            dr["fr_key"] = Guid.NewGuid();
            dr["repair_status"] = Dm_Repair_Status.INIT;
            dr["description"] = string.Empty;
            dr["note"] = string.Empty;
            dr["staff_code"] = string.Empty;
            dr["company"] = string.Empty;
            dr["contact_name"] = string.Empty;
            dr["contact_tel"] = string.Empty;
            // All three dates are set to today's date with the time at midnight. For example, a
            // call at 15:40 stores 00:00 of the same local day.
            dr["re_date"] = DateTime.Now.Date;
            dr["exp_date"] = DateTime.Now.Date;
            dr["act_date"] = DateTime.Now.Date;
            dr["created_by"] = 0;
            dr["contact_address"] = string.Empty;
            dr["contact_fax"] = string.Empty;
            dr["contact_address"] = string.Empty;
            dr["department_code"] = string.Empty;
            dr["repair_code"] = string.Empty;
            // The value is always 1, whatever rows the table already holds, so two rows added one
            // after another both get line_number 1.
            dr["line_number"] = 1;
            // The row is added to the table before it is returned, so callers edit a row that is
            // already in the Added state.
            DataTable.Rows.Add(dr);
            return dr;
        }
    }
}

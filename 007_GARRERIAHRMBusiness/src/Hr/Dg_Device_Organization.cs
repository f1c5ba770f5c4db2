/*
 * Wraps the shift-work table in an ObjectBase subclass. A constructor resolves the table name,
 * optionally loads rows, and then declares the column list through LoadFields. LoadOtherDm adds
 * the identity and device lookup tables to the shared DataSet unless NoDanhmuc is set.
 * LoadDatabyOrganization runs its own parameterized query and returns only the rows for one
 * organization.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Embed all function using for Dg_Device_Organization business logic.
    /// </summary>
    public class Dg_Device_Organization : ObjectBase
    {
        /// <summary>
        /// Create object and load data from database with all argoments.
        /// </summary>
        /// <param name="ftsmain">Contains common structures using in the system</param>
        public Dg_Device_Organization(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, LangTableMapping.GetTableName(TableNames.dg_device_organization))
        {
            // This overload always does both steps: rows are loaded first, then the field
            // descriptions are built.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Unlike the first constructor, rows are loaded only when isEmpty is true; with false,
        /// only the field list is built. NoDanhmuc goes to the base and is the flag LoadOtherDm
        /// later tests.
        /// </summary>
        public Dg_Device_Organization(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, LangTableMapping.GetTableName(TableNames.dg_device_organization), NoDanhmuc)
        {
            if (isEmpty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// description fiedls information
        /// </summary>
        public override void LoadFields()
        {
            // Assigning a new list rather than appending means repeated calls still leave exactly
            // seven entries. sn is the only field registered with the last argument true; the
            // other six pass false.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.sn, DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.id_sn, DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.name_number_algorithm, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.organization, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.id_softWare, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.note, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.id_machine_number, DbType.Int32, false));
        }
        /// <summary>
        /// Loading and mapping other category people for computing sight
        /// </summary>
        public override void LoadOtherDm()
        {
            // With NoDanhmuc set, neither lookup table is added, so callers relying on identity or
            // device names must not set it.
            if (!this.NoDanhmuc)
            {
                // IndexOf returns -1 when the DataSet has no table of that name, so a lookup table
                // already present is not loaded a second time.
                if (this.DataSet.Tables.IndexOf(LangTableMapping.GetTableName(TableNames.hr_identity)) < 0)
                {
                    System.Data.DataTable hr_identity = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, LangTableMapping.GetTableName(TableNames.hr_identity), LangFields.id, LangFields.organization);
                }

                if (this.DataSet.Tables.IndexOf(LangTableMapping.GetTableName(TableNames.dg_device)) < 0)
                {
                    System.Data.DataTable dg_device = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, LangTableMapping.GetTableName(TableNames.dg_device), LangFields.id, LangFields.organization);
                }
            }
        }
        public DataTable LoadDatabyOrganization(string Pr_Organization)
        {
            DataTable dataTable = new DataTable();

            // The query text comes from the GetAll_Data_With_Organization template filled with
            // this table name and the organization column. Pr_Organization is bound below as a
            // string parameter instead of being written into the SQL text.
            string strSQL = SqlMapping.GetSqlString(SqlNames.GetAll_Data_With_Organization, this.TableName, LangFields.organization);
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, LangFields.organization, DbType.String, Pr_Organization);
            return this.GARRERIAMain.DbMain.LoadDataTable(dbCmd, this.TableName);
        }
    }
}

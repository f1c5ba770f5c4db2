/*
 * Represents the shift-work table as an ObjectBase subclass. Each constructor resolves the table
 * name, may load rows, and always describes the columns through LoadFields. Unless NoDanhmuc is
 * set, LoadOtherDm adds the identity and organization-chart lookup tables to the shared DataSet.
 * LoadDatabyOrganization issues a separate parameterized query for one organization's rows.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Embed all function using for Dg_Shift_Work business logic.
    /// </summary>
    public class Dg_Shift_Work : ObjectBase
    {
        /// <summary>
        /// Create object and load data from database with all argoments.
        /// </summary>
        /// <param name="ftsmain">Contains common structures using in the system</param>
        public Dg_Shift_Work(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, LangTableMapping.GetTableName(TableNames.dg_shift_work))
        {
            // Rows are loaded unconditionally here, before the field list is built.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Rows are loaded only when isEmpty is true; otherwise the object holds just its field
        /// descriptions. NoDanhmuc is passed to the base and decides later whether LoadOtherDm adds
        /// lookups.
        /// </summary>
        public Dg_Shift_Work(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, LangTableMapping.GetTableName(TableNames.dg_shift_work), NoDanhmuc)
        {
            if (isEmpty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// description fiedls information
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list each call keeps the count at seven entries. id_shift_work is the only
            // field passed true as the last argument; name, other_name, sign_shift_work and the
            // rest pass false.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.id_shift_work, DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.name_shift_work, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.name, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.organization, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.other_name, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.sign_shift_work, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, LangFields.note, DbType.String, false));
        }
        /// <summary>
        /// Loading and mapping other category people for computing sight
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // A table already in the DataSet under this name is left as it is. The loader runs
                // only when IndexOf reports -1.
                if (this.DataSet.Tables.IndexOf(LangTableMapping.GetTableName(TableNames.hr_identity)) < 0)
                {
                    System.Data.DataTable hr_identity = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, LangTableMapping.GetTableName(TableNames.hr_identity), LangFields.id, LangFields.organization);
                }

                // Unlike the identity lookup, this one passes TableOther.id_organization_charts
                // and TableOther.hr_organization_charts instead of the LangFields id and
                // organization columns.
                if (this.DataSet.Tables.IndexOf(LangTableMapping.GetTableName(TableNames.hr_organization_charts)) < 0)
                {
                    System.Data.DataTable hr_organization_charts = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, LangTableMapping.GetTableName(TableNames.hr_organization_charts), TableOther.id_organization_charts, TableOther.hr_organization_charts);
                }
            }
        }
        public DataTable LoadDatabyOrganization(string Pr_Organization)
        {
            DataTable dataTable = new DataTable();

            // The SQL comes from the shared GetAll_Data_With_Organization template for this table
            // and its organization column. The organization value travels as a bound string
            // parameter, and the result table is named after this table.
            string strSQL = SqlMapping.GetSqlString(SqlNames.GetAll_Data_With_Organization, this.TableName, LangFields.organization);
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, LangFields.organization, DbType.String, Pr_Organization);
            return this.GARRERIAMain.DbMain.LoadDataTable(dbCmd, this.TableName);
        }
    }
}

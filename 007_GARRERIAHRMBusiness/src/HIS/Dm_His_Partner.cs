/*
 * Loads and describes a partner catalog whose rows hold DoiTac_Id, Ten, LoaiDoiTac_Id and creator
 * fields. Its constructors and load methods follow the same pattern as the other catalogs here:
 * load all rows, load nothing, or wrap a given DataSet, then build the field list. LoadEmptyData
 * keys the table by DoiTac_Id and then calls LoadOtherDm. LoadOtherDm adds the partner-type table
 * to the same DataSet, so partner-type rows sit beside the partner rows.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HIS
{
    public class Dm_His_Partner : ObjectBase
    {
        public Dm_His_Partner(GARRERIAMain ftsmain) : base(ftsmain, "")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true the query is skipped and only the field list is built.
        /// </summary>
        public Dm_His_Partner(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps the caller's DataSet; if it already contains DM_HIS_PARTNER_TYPE, a later
        /// LoadOtherDm call leaves that table as it is.
        /// </summary>
        public Dm_His_Partner(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "")
        {
            LoadFields();
        }

        /// <summary>
        /// LoaiDoiTac_Id is declared Int64 here, the same type used for the key column in
        /// Dm_His_Partner_Type.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.DoiTac_Id, DbType.Int64, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.Ten, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.LoaiDoiTac_Id, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.CreatedBy, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.CreatedDate, DbType.DateTime, false));
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HIS_TRANSACTION;
        }

        /// <summary>
        /// LOAD EMPTY DATA
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = string.Empty;
            sql = GARRERIATool.BindParams(GARRERIAQuery.LOAD_DATA, this.TableName, TableResult.Empty);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Drops rows from an earlier load so the fill does not stack old and new rows in one
            // table; skipped when DataTable is still null.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Single-column key on DoiTac_Id, so Rows.Find takes one id and adding a second row
            // with the same id raises a constraint error.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[DmField.DoiTac_Id] };

            this.LoadOtherDm();
        }
        /// <summary>
        /// LOAD DATA
        /// </summary>
        public override void LoadData()
        {
            string sql = string.Empty;
            // Fetches all rows; this path sets no key and does not pull in partner types.
            sql = GARRERIATool.BindParams(GARRERIAQuery.LOAD_DATA, this.TableName, TableResult.All);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table of that name exists, so the partner-type table is
            // loaded once per DataSet and repeated LoadEmptyData calls do not load it again.
            if (this.DataSet.Tables.IndexOf(DmTable.DM_HIS_PARTNER_TYPE) < 0)
            {
                // Uses TableResult.Mandatory rather than All or Empty, and passes
                // DM_HIS_PARTNER_TYPE both as the table to load and as the final argument.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DmTable.DM_HIS_PARTNER_TYPE, TableResult.Mandatory, DmTable.DM_HIS_PARTNER_TYPE);
            }
        }

    }
}

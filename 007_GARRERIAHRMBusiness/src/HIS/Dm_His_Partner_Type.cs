/*
 * Loads and describes the partner-type catalog, keyed by LoaiDoiTac_Id and holding a name, a code
 * and creator fields. Dm_His_Partner pulls this same DM_HIS_PARTNER_TYPE table into its own
 * DataSet, and both classes type LoaiDoiTac_Id as Int64. The constructors load all rows, load
 * nothing, or wrap a given DataSet, then build the field list.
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
    public class Dm_His_Partner_Type : ObjectBase
    {
        public Dm_His_Partner_Type(GARRERIAMain ftsmain) : base(ftsmain, DmTable.DM_HIS_PARTNER_TYPE)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are fetched; only the field list is built.
        /// </summary>
        public Dm_His_Partner_Type(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, DmTable.DM_HIS_PARTNER_TYPE)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Takes the caller's DataSet as is and runs no query.
        /// </summary>
        public Dm_His_Partner_Type(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, DmTable.DM_HIS_PARTNER_TYPE)
        {
            LoadFields();
        }

        /// <summary>
        /// Rebuilt from an empty list on each call; Ten_LoaiDoiTac and Ma_LoaiDoiTac are both
        /// declared as strings.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.LoaiDoiTac_Id, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.Ten_LoaiDoiTac, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.CreatedBy, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.CreatedDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.Ma_LoaiDoiTac, DbType.String, false));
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
            // Clears rows from a previous load before the fill into the same DataSet table;
            // skipped on the first call, when DataTable is null.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Keyed on LoaiDoiTac_Id alone, so Rows.Find takes one id and duplicate ids are
            // rejected when rows are added.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[DmField.LoaiDoiTac_Id] };

            // This class does not override LoadOtherDm, so the inherited version runs here.
            this.LoadOtherDm();
        }
        /// <summary>
        /// LOAD DATA
        /// </summary>
        public override void LoadData()
        {
            string sql = string.Empty;
            // TableResult.All fetches the full catalog; this path sets no primary key and calls no
            // LoadOtherDm.
            sql = GARRERIATool.BindParams(GARRERIAQuery.LOAD_DATA, this.TableName, TableResult.All);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}

/*
 * Loads and describes the package-service table. Each row pairs a TepGoi_Id with a DV_Id and
 * carries a KieuThanhRenbevanMacDinh value plus creator and creation date. The constructors either
 * load every row, load nothing, or wrap a DataSet passed in, and each ends by building the field
 * list. LoadData and LoadEmptyData both run the shared LOAD_DATA query into the inherited DataSet.
 * They differ in the TableResult they ask for and in what they set up afterwards.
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
    /// <summary>
    /// Catalog of service-package rows; each row ties a TepGoi_Id to a DV_Id with a default
    /// KieuThanhRenbevanMacDinh.
    /// </summary>
    public class Dm_His_Packet_Service : ObjectBase
    {
        public Dm_His_Packet_Service(GARRERIAMain ftsmain) : base(ftsmain, DmTable.HIS_PACKETSERVICE)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs here, so no rows are fetched until LoadData or
        /// LoadEmptyData is called.
        /// </summary>
        public Dm_His_Packet_Service(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, DmTable.HIS_PACKETSERVICE)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses the DataSet given by the caller and fetches nothing from the database.
        /// </summary>
        public Dm_His_Packet_Service(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, DmTable.HIS_PACKETSERVICE)
        {
            LoadFields();
        }

        /// <summary>
        /// The list is rebuilt from a new empty list on each call, so calling it twice still leaves
        /// five entries rather than ten.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.TepGoi_Id, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.DV_Id, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.KieuThanhRenbevanMacDinh, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.CreatedBy, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DmField.CreatedDate, DbType.DateTime, false));
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Ties this catalog to CRUD_HIS_TRANSACTION, the same function the other HIS catalogs in
        /// this document use.
        /// </summary>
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
            // Same query as LoadData but with TableResult.Empty instead of TableResult.All.
            sql = GARRERIATool.BindParams(GARRERIAQuery.LOAD_DATA, this.TableName, TableResult.Empty);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing removes rows from an earlier load, so the fill below does not mix old and
            // new rows in the same DataSet table; on the first call DataTable is null and this is
            // skipped.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // The field is re-read from the DataSet after the fill, so it points at the table that
            // was filled even if that table did not exist before.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The primary key is set only on this path, which lets rows be looked up by TepGoi_Id and DV_Id;
            // LoadData leaves the key as the DataSet already has it.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[DmField.TepGoi_Id], this.DataTable.Columns[DmField.DV_Id] };

            // Only this load path calls LoadOtherDm; LoadData does not.
            this.LoadOtherDm();
        }
        /// <summary>
        /// LOAD DATA
        /// </summary>
        public override void LoadData()
        {
            string sql = string.Empty;
            // Asks for TableResult.All; unlike LoadEmptyData, this path sets no primary key and
            // calls no LoadOtherDm.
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

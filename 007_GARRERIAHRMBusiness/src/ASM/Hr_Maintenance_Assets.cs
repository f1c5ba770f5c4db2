/*
 * Wraps a maintenance-assets table for the HR module on top of ObjectBase, loading its rows and
 * describing its columns for the shared framework. Each constructor sets the transaction id where
 * given, may load data, and always finishes by building the field list. LoadOtherDm and RefreshDm
 * put three localized lookup tables (DmKyBaoDuong, DmTuyenBaoDuong, DmChuYBaoTri) into the same
 * DataSet. AddNew stamps each new row with the stored transaction id, so the id must be set
 * through a constructor or SetTranId before rows are added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class Hr_Maintenance_Assets :   ObjectBase
    {
        /// <summary>
        /// Written into Maintenance_of_ASSETS of every row created by AddNew; it stays null after
        /// the first constructor until SetTranId is called.
        /// </summary>
        private string mTrans_ID;

        /// <summary>
        /// HR_MAINTENANCE_ASSETS
        /// </summary>
        public Hr_Maintenance_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, TABLE_NAME)
        {
            // Data is loaded before the field metadata, and no transaction id is set on this path.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// HR_MAINTENANCE_ASSETS
        /// </summary>
        /// <param name="isempty">
        /// true -> Load kết cấu dữ liệu, không load dữ liệu
        /// false -> Load cả kết cấu dữ liệu và dữ liệu
        /// </param>
        public Hr_Maintenance_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, string tran_id)
            : base(ftsmain, TABLE_NAME)
        {
            mTrans_ID = tran_id;
            // When isempty is true only the table structure is prepared, but LoadFields below
            // still runs so the field list exists either way.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// HR_MAINTENANCE_ASSETS
        /// </summary>
        /// <param name="ds">Dataset đã chứa HR_MAINTENANCE_ASSETS</param>
        public Hr_Maintenance_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tran_id)
            : base(ftsmain, ds, TABLE_NAME, true)
        {

            // The supplied DataSet already holds the table, so this constructor skips LoadData and
            // only records the id and builds the fields.
            mTrans_ID = tran_id;
            LoadFields();
        }


        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again does not
            // duplicate entries; every field is registered as DbType.String, including Staff_Date,
            // Create_Date and Update_Date.
            FieldCollection = new List<FieldInfo>();
            // The read-only flag is true only when the field name appears in
            // ReadOnlyFieldCollection.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Name, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Name)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Period_Of_Maintenance, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Period_Of_Maintenance)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Maintenance_Route, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Maintenance_Route)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Maintenance_Attention, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Maintenance_Attention)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Durations, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Durations)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Notes, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Notes)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Staff_Date, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Staff_Date)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Staff_ID, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Staff_ID)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Create_Date, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Create_Date)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Create_By, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Create_By)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Update_Date, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Update_Date)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Update_By, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Update_By)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Note, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Note)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Note_1, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Note_1)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Note_2, DbType.String, ReadOnlyFieldCollection.Contains(FieldName.Note_2)));
        }

        public override void LoadOtherDm()
        {
            DataTable dtKyBaoDuong;
            // IndexOf returns -1 when the DataSet has no table of that name, so each lookup table
            // is loaded only once and later calls leave an existing copy alone.
            if (DataSet.Tables.IndexOf(DmTableName.DmKyBaoDuong) < 0)
            {
                dtKyBaoDuong = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTableName.DmKyBaoDuong, DmTableName.DmKyBaoDuong, GARRERIAMain.Language);
            }
            DataTable dtTuyenBaoDuong;
            if (DataSet.Tables.IndexOf(DmTableName.DmTuyenBaoDuong) < 0)
            {
                dtTuyenBaoDuong = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTableName.DmTuyenBaoDuong, DmTableName.DmTuyenBaoDuong, GARRERIAMain.Language);
            }
            DataTable dtChuYBaoTri;
            if (DataSet.Tables.IndexOf(DmTableName.DmChuYBaoTri) < 0)
            {
                dtChuYBaoTri = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTableName.DmChuYBaoTri, DmTableName.DmChuYBaoTri, GARRERIAMain.Language);
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, all three lookup tables are reloaded whether or not they are
            // already present, in the current GARRERIAMain.Language.
            DataTable dtKyBaoDuong = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTableName.DmKyBaoDuong, DmTableName.DmKyBaoDuong, GARRERIAMain.Language);
            DataTable dtTuyenBaoDuong = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTableName.DmTuyenBaoDuong, DmTableName.DmTuyenBaoDuong, GARRERIAMain.Language);
            DataTable dtChuYBaoTri = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTableName.DmChuYBaoTri, DmTableName.DmChuYBaoTri, GARRERIAMain.Language);
        }


        /// <summary>
        /// Lets a caller point an existing object at a different parent transaction; only rows
        /// added afterwards receive the new id.
        /// </summary>
        public void SetTranId(string tranid)
        {
            mTrans_ID = tranid;
        }

        public override void SetRole()
        {
            // Binds this object to the CRUD_HR_MAINTENANCE_ASSETS permission in the base class.
            base.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_MAINTENANCE_ASSETS;
        }


        public override DataRow AddNew()
        {
            DataRow drow = base.AddNew();
            // Links the new row to its parent transaction; EndEdit then commits the pending edit
            // so the row holds the value before it is returned.
            drow[FieldName.Maintenance_of_ASSETS] = mTrans_ID;
            drow.EndEdit();
            return drow;
        }

        public override void CheckBusinessRules()
        {
            // The base class rules run first, before this class looks at the rows.
            base.CheckBusinessRules();
            foreach (DataRow drow in DataTable.Rows)
            {
                DataRowState drowState = drow.RowState;             
            }
        }
    }
}

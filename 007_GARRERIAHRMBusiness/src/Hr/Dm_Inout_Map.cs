/*
 * Describes the DM_INOUT_MAP table to the HR business layer on top of ObjectBase. Every
 * constructor hands the table name, and optionally a caller's DataSet and table name, to the base
 * class, then runs LoadFields to register seven typed columns from the FieldManager. Rows are read
 * through LoadData only in the two constructors without a DataSet, and in one of them isempty set
 * to true skips the read. SetRole binds the object to the CRUD_DM_INOUT_MAP security function.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Global.Security;
namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Hrm_Inout dùng cho Hrm_Attendance
    /// </summary>
    public class Dm_Inout_Map : ObjectBase
    {
        /// <summary>
        /// Consturct Dm_Inout
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public Dm_Inout_Map(GARRERIAMain ftsmain)
            : base(ftsmain, HR.TableName.DM_INOUT_MAP_TABLE)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true no rows are read, but LoadFields still runs, so the field metadata is
        /// usable before any data is loaded.
        /// </summary>
        public Dm_Inout_Map(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, HR.TableName.DM_INOUT_MAP_TABLE)
        {
            if (!isempty)
                LoadData();
            LoadFields();
            
        }
        /// <summary>
        /// Consturct Dm_Inout
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        /// <param name="ds">The Dataset</param>
        public Dm_Inout_Map(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, HR.TableName.DM_INOUT_MAP_TABLE)
        {
            // The DataSet constructors call no LoadData of their own; only the field list is built
            // here.
            LoadFields();
        }
        /// <summary>
        /// Consturct Dm_Inout
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        /// <param name="ds">The Dataset</param>
        /// <param name="tablename">The tablename</param>
        public Dm_Inout_Map(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, HR.TableName.DM_INOUT_MAP_TABLE)
        {
            LoadFields();
        }
        /// <summary>
        /// Load thông tin fields và các dm liên quan của Dm_Inout
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries; IX_SEQ is the one Int32 column and the other six are strings.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.TRANS_CODE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.IX_SEQ, DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.IN_OUT_TYPE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.CLIENT_ATTLOG_COL, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.DESCRIPTION, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.RECORD_STATUS, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.NOTE, DbType.String));
        }
        /// <summary>
        /// Xác định rules security của Dm_Inout
        /// </summary>
        public override void SetRole()
        {
            // This class always sets mMIRORIAFunction and does not look at IsCheckSecurityNew the
            // way Dm_Job_Description.SetRole does.
            mMIRORIAFunction = new GARRERIA.Base.Security.MIRORIAFunction(GARRERIA.Global.Security.MIRORIAFunctionCollection.CRUD_DM_INOUT_MAP);
        }
    }
}

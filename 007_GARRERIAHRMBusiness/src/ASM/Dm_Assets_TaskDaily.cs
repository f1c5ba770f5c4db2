/*
 * Describes one data table for the business layer on top of ObjectBase. The constructors either
 * load rows, skip loading, or wrap a given DataSet, and every path registers the field list.
 * LoadOtherDm brings a linked assets table into the same DataSet, and SetRole picks the permission
 * code. The parameterless constructor registers fields before loading data, while the isempty
 * constructor loads data first.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class Dm_Assets_TaskDaily : ObjectBase
    {
        public string Assets_no = string.Empty;
        public string Assets_group = string.Empty;
        #region Contructors
        /// <summary>
        /// Load cả cây qui trình  (để chương trình có thể load MTAsset_tasknote)
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Assets_TaskDaily(GARRERIA.Base.Systems.GARRERIAMain ftsmain) :
            base(ftsmain, O_TABLE_NAME)
        {
            LoadFields();
            LoadData();
        }

        public Dm_Assets_TaskDaily(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, O_TABLE_NAME)
        {
            // Rows load only when isempty is false. Passing true gives an object with its fields
            // registered but no data loaded.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Uses the DataSet and table name it is given, so it loads nothing and only registers
        /// fields.
        /// </summary>
        public Dm_Assets_TaskDaily(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, O_TABLE_NAME)
        {
            LoadFields();
        }
        #endregion

        #region Method
        #region LoadFields
        public override void LoadFields()
        {
            // The list is rebuilt on each call, so calling LoadFields again replaces the entries
            // instead of adding duplicates.
            this.FieldCollection = new List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_KEY, DbType.String, O_FLD_KEY_MANDATORY));//Số ID qui trình
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_KEYGROUP, DbType.String, O_FLD_KEYGROUP_MANDATORY));//Số ID nhóm qui trình
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_NOTE, DbType.String, O_FLD_NOTE_MANDATORY));//Nội dung thêm vào
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_ID, DbType.String, O_FLD_ID_MANDATORY));//Số ID personnel
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_PLDATE, DbType.DateTime, O_FLD_PLDATE_MANDATORY));//Ngày
            // Stored as a 16-bit integer, unlike the string key fields above it.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_IOSTATUS, DbType.Int16, O_FLD_IOSTATUS_MANDATORY));//Trạng thái đi/đến
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_ASSETNOTENO, DbType.Int16, O_FLD_ASSETNOTENO_MANDATORY));//ID của asset_codenote
            this.ExcludedFieldList = "";
        }
        #endregion LoadFields

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table has that name, so the linked table is requested
            // only if it is not already in the shared DataSet.
            if (base.DataSet.Tables.IndexOf(Dm_Assets_General.O_TABLE_NAME) < 0)
            {
                // The returned table is not kept; the call is passed the shared DataSet.
                System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Assets_General.O_TABLE_NAME,
                                                Dm_Assets_General.O_FLD_ASSETSNO, Dm_Assets_General.O_FLD_ARRGROUP);
            }
        }
        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_TASK_DAILY;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class Dm_Assets_Place_Receive : ObjectBase
    {
        #region Contructors
        /// <summary>
        /// Create a new object with a blank dataset
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        public Dm_Assets_Place_Receive(GARRERIA.Base.Systems.GARRERIAMain ftsmain) :
            base(ftsmain, O_TABLE_NAME)
        {
            // Rows are loaded before the field list is built, so LoadData here runs while
            // FieldCollection is not yet set by this class.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Create a new object with a blank dataset (if isempty is false)
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        /// <param name="isempty">If isempty is false, a blank dataset will be created</param>
        public Dm_Assets_Place_Receive(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, O_TABLE_NAME)
        {
            // When isempty is true no rows are read, and the object starts with the table
            // structure only.
            if (!isempty) { LoadData(); }
            LoadFields();
        }
        /// <summary>
        /// Create a new object. Data is copied from the source
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        /// <param name="ds">Source of dataset</param>
        public Dm_Assets_Place_Receive(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, O_TABLE_NAME)
        {
            // The rows come from the supplied dataset, so only the field list is built here;
            // nothing is read again.
            LoadFields();
        }

        /// <summary>
        /// Create a new object. Data is copied from the source
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        /// <param name="ds">Source of dataset</param>
        public Dm_Assets_Place_Receive(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, O_TABLE_NAME)
        {
            LoadFields();
        }
        #endregion


        #region Method
        #region LoadFields
        /// <summary>
        /// Declares the columns of a receiving record. Each field carries its DbType and a
        /// mandatory flag, and the list is what the base class works with for this table.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not add the
            // same fields twice.
            this.FieldCollection = new List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_RECEIVENO, DbType.Int32, O_FLD_RECEIVENO_MANDATORY));//Số ID đơn
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_ASSETSNO, DbType.Int32, O_FLD_ASSETSNO_MANDATORY));//Số ID assets
            // The asset code is declared as Int32 here, and values bound to it have to fit that
            // type.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_ASSETSCODE, DbType.Int32, O_FLD_ASSETSCODE_MANDATORY));//Mã tài sản
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_QUANTITY, DbType.Int32, O_FLD_QUANTITY_MANDATORY));//Số lượng thiết bị
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_RESPONSIBLE_PERSON, DbType.Int32, O_FLD_RESPONSIBLE_PERSON_MANDATORY));//Người chịu trách nhiệm quản lý tài sản
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_DESCRIPTION, DbType.String, O_FLD_DESCRIPTION_MANDATORY));//Mô tả
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_LOG_USER, DbType.String, O_FLD_LOG_USER_MANDATORY));//Người thực hiện thao tác 
        }
        #endregion LoadFields

        #region LoadOtherDm
        /// <summary>
        /// Adds the shared asset lookup to the dataset only when no table of that name is there
        /// yet. An existing lookup table, and any rows already in it, are left as they are.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf(Dm_Assets_Common.O_TABLE_NAME) < 0)//Table needs to be linked is not exist
            {
                // The lookup is built from Dm_Assets_Common, keyed on its asset number and group
                // columns, so receiving rows can show asset details beside their numbers.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Assets_Common.O_TABLE_NAME,
                                            Dm_Assets_Common.O_FLD_ASSETSNO, Dm_Assets_Common.O_FLD_ARRGROUP);
            }
        }
        #endregion
        #endregion



        #region RefreshDm
        /// <summary>
        /// Unlike LoadOtherDm, this rebuilds the lookup table without first checking whether it
        /// exists. Use it when the lookup must be fetched again rather than reused.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Assets_Common.O_TABLE_NAME,
                                            Dm_Assets_Common.O_FLD_ASSETSNO, Dm_Assets_Common.O_FLD_ARRGROUP);
        }
        #endregion

        #region SetRole
        /// <summary>
        /// Editing receiving places is checked against this access right. Giving a different record
        /// type the same right would put both under one permission.
        /// </summary>
        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ASSETS_PLACE_RECEIVE;
        }
        #endregion
    }
}

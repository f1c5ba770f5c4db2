using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class Dm_Assets_Software : ObjectBase
    {
        #region Contructors
        /// <summary>
        /// Create a new object with a blank dataset
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        public Dm_Assets_Software(GARRERIA.Base.Systems.GARRERIAMain ftsmain) :
            base(ftsmain, O_TABLE_NAME)
        {
            // Rows are loaded first and the field list second, which is the same order the other
            // constructors here use.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Create a new object with a blank dataset (if isempty is false)
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        /// <param name="isempty">If isempty is false, a blank dataset will be created</param>
        public Dm_Assets_Software(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, O_TABLE_NAME)
        {
            // isempty set to true gives an object with no rows, for example to start a new entry.
            if (!isempty) { LoadData(); }
            LoadFields();
        }
        /// <summary>
        /// Create a new object. Data is copied from the source
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        /// <param name="ds">Source of dataset</param>
        public Dm_Assets_Software(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, O_TABLE_NAME)
        {
            // Reuses rows already held in the given dataset instead of querying again.
            LoadFields();
        }

        /// <summary>
        /// Create a new object. Data is copied from the source
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        /// <param name="ds">Source of dataset</param>
        public Dm_Assets_Software(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, O_TABLE_NAME)
        {
            LoadFields();
        }
        #endregion

        #region LoadFields
        /// <summary>
        /// Declares the software record columns: asset number and name, the user who made the
        /// change, and a key with its key group.
        /// </summary>
        public override void LoadFields()
        {
            // The list is replaced on each call, so earlier field definitions never remain.
            this.FieldCollection = new List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_ASSETSNO, DbType.Int32, O_FLD_ASSETSNO_MANDATORY));//Số ID assets
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_ASSETSNAME, DbType.String, O_FLD_ASSETSNAME_MANDATORY));//Tên tài sản
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_LOG_USER, DbType.String, O_FLD_LOG_USER_MANDATORY));//Người thực hiện thao tác 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_KEY, DbType.Int32, O_FLD_KEY_MANDATORY));//Khóa chính
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_KEYGROUP, DbType.Int32, O_FLD_KEYGROUP_MANDATORY));//Nhóm khóa chính
            // An empty string means no declared field is excluded.
            this.ExcludedFieldList = "";
        }
        #endregion
        #region SetRole
        /// <summary>
        /// Create, read, update and delete of software records is checked against this right.
        /// </summary>
        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ASSETS_SOFTWARE;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class Dm_Assets_Vendor : ObjectBase
    {
        #region Contructors
        /// <summary>
        /// Create a new object with a blank dataset
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        public Dm_Assets_Vendor(GARRERIA.Base.Systems.GARRERIAMain ftsmain) :
            base(ftsmain, O_TABLE_NAME)
        {
            // The fields are declared first, so they already exist while the rows load.
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Create a new object with a blank dataset (if isempty is false)
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        /// <param name="isempty">If isempty is false, a blank dataset will be created</param>
        public Dm_Assets_Vendor(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, O_TABLE_NAME)
        {
            // The fields are declared even when isempty skips loading, so an empty object still
            // knows its columns.
            LoadFields();
            if (!isempty) { LoadData(); }
        }        
        /// <summary>
        /// Create a new object. Data is copied from the source
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        /// <param name="ds">Source of dataset</param>
        /// <param name="tablename">Name of table assets</param>
        public Dm_Assets_Vendor(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, O_TABLE_NAME)
        {
            // Uses the named table inside the given dataset. There is no overload that takes a
            // dataset without a table name.
            LoadFields();
        }
        #endregion

        #region LoadFields
        /// <summary>
        /// Declares the vendor columns: the local asset number and the vendor's own numbers and
        /// codes, plus the local asset code and name, the change user and a key.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_ASSETSNO, DbType.Int32, O_FLD_ASSETSNO_MANDATORY));//Số ID assets
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_VS_NO, DbType.Int32, O_FLD_VS_NO_MANDATORY));//Số ID nhà cung cấp
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_VS_ASSETSNO, DbType.Int32, O_FLD_VS_ASSETSNO_MANDATORY));//Số assets từ nhà cung cấp
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_VS_ASSETSCODE, DbType.Int32, O_FLD_VS_ASSETSCODE_MANDATORY));//Mã phụ tài sản từ nhà cung cấp
            // The local asset code is a String while the vendor code above it is Int32, so the two
            // cannot be compared directly.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_ASSETSCODE, DbType.String, O_FLD_VS_ASSETSCODE_MANDATORY));//Mã phụ tài sản
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_ASSETSNAME, DbType.String, O_FLD_ASSETSNAME_MANDATORY));//Tên tài sản
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_LOG_USER, DbType.String, O_FLD_LOG_USER_MANDATORY));//Người thực hiện thao tác 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_KEY, DbType.Int32, O_FLD_KEY_MANDATORY));//Khóa chính
            // An empty string means no declared field is excluded.
            this.ExcludedFieldList = "";
        }
        #endregion
        #region SetRole
        /// <summary>
        /// Vendor records are checked against this right when they are created, changed or removed.
        /// </summary>
        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ASSETS_VENDOR;
        }
        #endregion
    }
}

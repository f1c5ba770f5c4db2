using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASM
{    
    public partial class Dm_Assets_Unit : ObjectBase
    {
        
        #region Contructors
        /// <summary>
        /// Create a new object with a blank dataset
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        public Dm_Assets_Unit(GARRERIA.Base.Systems.GARRERIAMain ftsmain) :
            base(ftsmain, O_TABLE_NAME)
        {
            // Rows are loaded before the fields are declared.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Create a new object with a blank dataset (if isempty is false)
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        /// <param name="isempty">If isempty is false, a blank dataset will be created</param>
        public Dm_Assets_Unit(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, O_TABLE_NAME)
        {
            // When isempty is true the object holds no rows until data is loaded or added.
            if (!isempty) { LoadData(); }
            LoadFields();
        }
        /// <summary>
        /// Create a new object. Data is copied from the source
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        /// <param name="ds">Source of dataset</param>
        public Dm_Assets_Unit(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, O_TABLE_NAME)
        {
            // Takes its rows from the given dataset; only the field list is set up here.
            LoadFields();
        }

        /// <summary>
        /// Create a new object. Data is copied from the source
        /// </summary>
        /// <param name="ftsmain">It is needless. It can be use by interanl GARRERIA</param>
        /// <param name="ds">Source of dataset</param>
        public Dm_Assets_Unit(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, O_TABLE_NAME)
        {
            LoadFields();
        }
        #endregion
        #region LoadFields
        /// <summary>
        /// Declares the unit columns. This class does not set ExcludedFieldList and does not
        /// override SetRole, so both come from the base class.
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so repeated calls leave exactly these four fields.
            this.FieldCollection = new List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_ASSETSNO, DbType.Int32, O_FLD_ASSETSNO_MANDATORY));//Số ID assets
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_UNIT, DbType.String, O_FLD_UNIT_MANDATORY));//Số assets
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_LOG_USER, DbType.String, O_FLD_LOG_USER_MANDATORY));//Người thực hiện thao tác 
            // The common-use flag is an Int32 column.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, O_FLD_IS_COMMON, DbType.Int32, O_FLD_IS_COMMON_MANDATORY));//Là loại dùng chung
        }
        #endregion
    }
}

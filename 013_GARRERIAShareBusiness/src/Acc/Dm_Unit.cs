/*
 * Declares a data object for one table key, registering four field descriptors (an Int32 followed
 * by three strings) and choosing the permission function that governs it. Constructors load rows
 * then fields, skip the row load when isempty is true, or take over a caller's DataSet and build
 * fields only.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    /// Đơn vị tính
    /// </summary>
    public class Dm_Unit : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructor

        public Dm_Unit(GARRERIAMain ftsmain)
            : base(ftsmain, "A21b105c-1")
        {
            LoadData();
            LoadFields();

        }
		
        /// <summary>
        /// Passing isempty as false behaves the same as the one-argument constructor.
        /// </summary>
        public Dm_Unit(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "A21b105c-1")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Unit(GARRERIAMain ftsmain, DataSet ds)
           : base(ftsmain, ds, "A21b105c-1")
        {
            LoadFields();
        }

        #endregion

        #region Override

        public override void LoadFields()
        {
            // The list is rebuilt on every call, so FieldCollection never accumulates duplicates
            // if LoadFields runs again.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d105c-1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d105c-2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d105c-3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d105c-4", DbType.String, false));
        }

        public override void SetRole()
        {
            // When IsCheckSecurityNew is true only mMIRORIAFunction is set; otherwise only
            // GARRERIAFunction is.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_UNIT;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_UNIT;
            }
        }

        #endregion
    }
}

/*
 * Declares a data object for one table key with four field descriptors, an Int32 then three
 * strings, and picks the permission function that guards it. Constructors either call LoadData
 * then LoadFields, skip LoadData when asked for an empty object, or wrap a supplied DataSet and
 * only build fields.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public partial class Dm_Region : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructor

        public Dm_Region(GARRERIAMain ftsmain)
            : base(ftsmain, "A21b39c-1")
        {
            LoadData();
            LoadFields();

        }
		
        /// <summary>
        /// With isempty true no rows are loaded, yet LoadFields still runs so the field list
        /// exists.
        /// </summary>
        public Dm_Region(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "A21b39c-1")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Region(GARRERIAMain ftsmain, DataSet ds)
           : base(ftsmain, ds, "A21b39c-1")
        {
            LoadFields();
        }

        #endregion

        #region Override

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d39c-1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d39c-2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d39c-3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d39c-4", DbType.String, false));
        }

        /// <summary>
        /// Exactly one of the two role members is assigned, chosen by IsCheckSecurityNew; the other
        /// keeps whatever value it already had.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_REGION;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_REGION;
            }
        }

        #endregion
    }
}

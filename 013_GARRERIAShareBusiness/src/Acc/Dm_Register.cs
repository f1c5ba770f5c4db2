/*
 * Declares a data object for one table key with five field descriptors and a lookup table it
 * depends on. LoadOtherDm adds that lookup to the shared DataSet only once, while RefreshDm
 * reloads it on every call; both use the same name, key and query, so either way the table ends up
 * under the same name. SetRole picks the permission function by security mode.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public partial class Dm_Register : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructor

        public Dm_Register(GARRERIAMain ftsmain)
            : base(ftsmain, "A21b43c-1")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Register(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "A21b43c-1")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Register(GARRERIAMain ftsmain, DataSet ds)
           : base(ftsmain, ds, "A21b43c-1")
        {
            LoadFields();
        }

        #endregion

        #region Override

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d43c-1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d43c-2", DbType.String, false));
            // The third field is read under a key with a different prefix from the others, yet it
            // is still looked up against this object's TableName.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "e090ec-1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d43c-3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d43c-4", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table has that name, so a DataSet that already holds the
            // lookup, for example one passed to the third constructor, is left as it is.
            if (DataSet.Tables.IndexOf("feab12") < 0)
            {
                System.Data.DataTable dt_M_Region = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "feab12", "A21b39c-1", "select * from acc_m_region order by A21d39c-3");
            }
        }

        public override void RefreshDm()
        {
            DataTable regionTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "feab12", "A21b39c-1", "select * from acc_m_region order by A21d39c-3");
        }

        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_REGISTER;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_REGISTER;
            }
        }

        #endregion
    }
}

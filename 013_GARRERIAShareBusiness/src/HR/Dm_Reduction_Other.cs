/*
 * Maps the DmRO table onto ObjectBase. Its constructors either fetch rows, leave the object empty,
 * or wrap a DataSet the caller supplies, and every one of them ends by building the same
 * four-field list.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Reduction_Other : ObjectBase
    {
        public Dm_Reduction_Other(GARRERIAMain ftsmain) : base(ftsmain, "DmRO")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Reduction_Other(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DmRO")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Takes its rows from the caller's DataSet, so LoadData is never called here and only the
        /// field list is built.
        /// </summary>
        public Dm_Reduction_Other(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DmRO")
        {
            LoadFields();
        }

        /// <summary>
        /// Also passes tablename to the base alongside DmRO, and the base decides how each is used.
        /// </summary>
        public Dm_Reduction_Other(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "DmRO")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reduction_Other_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reduction_Other_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
        }

        public override void SetRole()
        {
            // Exactly one of the two permission fields is assigned, chosen by IsCheckSecurityNew,
            // and this method leaves the other unchanged.
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_REDUCTION_OTHER;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_REDUCTION_OTHER;
            }
        }
    }
}

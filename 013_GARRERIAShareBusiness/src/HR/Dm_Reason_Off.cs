/*
 * Maps the BwiA table onto ObjectBase with four fields and a single CRUD permission, and fetches
 * rows at construction unless the caller asks for an empty object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Reason_Off : ObjectBase
    {
        /// <summary>
        /// Builds the field list before loading rows, which is the opposite order from the other
        /// constructor.
        /// </summary>
        public Dm_Reason_Off(GARRERIAMain ftsmain)
            : base(ftsmain, "BwiA")
        {
            LoadFields();
            LoadData();
        }

        public Dm_Reason_Off(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "BwiA")
        {
            if (isempty == false) LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "D_M_Groups_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            // Status is typed Int32 here, unlike the string columns beside it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int32, false));
        }

        public override void SetRole()
        {
            // Sets only mMIRORIAFunction and does not check IsCheckSecurityNew, unlike the other
            // lookup classes.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_REASON_OFF;
        }
    }
}

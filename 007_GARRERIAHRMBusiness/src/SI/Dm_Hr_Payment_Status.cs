/*
 * Defines the payment status catalogue on ObjectBase. Each constructor either loads rows through
 * the inherited LoadData or works on a DataSet from the caller, and then registers the two columns
 * below.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.SI
{
    //Bhxh
    public class Dm_Hr_Payment_Status : ObjectBase
    {
        public Dm_Hr_Payment_Status(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Payment_Status")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true the query is skipped and the object holds field metadata only.
        /// </summary>
        public Dm_Hr_Payment_Status(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Hr_Payment_Status")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Hr_Payment_Status(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Hr_Payment_Status")
        {
            LoadFields();
        }

        public Dm_Hr_Payment_Status(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Hr_Payment_Status")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Unlike the string codes in the neighbouring catalogues, this status key is
            // registered as an Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_STATUS_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_STATUS_NAME", DbType.String, false));
            
        }
        /// <summary>
        /// Sets only mMIRORIAFunction, with no branch on IsCheckSecurityNew.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_HR_PAYMENT_STATUS;
        }
    }
}

/*
 * Defines the insurance reason type catalogue on ObjectBase. Each constructor loads rows through
 * the inherited LoadData or takes the caller's DataSet, and then registers seven columns. SetRole
 * chooses one of two security function codes depending on IsCheckSecurityNew. When NoDanhmuc is
 * false, LoadOtherDm adds the reason-type and transaction-type lookup tables to the same DataSet.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.SI
{
    //Bhxh
    public class Dm_Hrm_Ins_Reason_Type : ObjectBase
    {
        public Dm_Hrm_Ins_Reason_Type(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hrm_Ins_Reason_Type")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true the query is skipped and only the field list is built.
        /// </summary>
        public Dm_Hrm_Ins_Reason_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Hrm_Ins_Reason_Type")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Hrm_Ins_Reason_Type(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Hrm_Ins_Reason_Type")
        {
            LoadFields();
        }

        public Dm_Hrm_Ins_Reason_Type(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Hrm_Ins_Reason_Type")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // Replaces any earlier list, so repeated calls leave exactly these seven entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INS_REASON_TYPE_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INS_REASON_TYPE_NAME", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CAL_RATIO", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_NON_SUITABLE", DbType.Boolean, true));
            
        }

        /// <summary>
        /// With the new security check the code goes to mMIRORIAFunction; otherwise the older
        /// GARRERIAFunction field is set. Only one of the two is assigned on each call.
        /// </summary>
        public override void SetRole()
        {
            // Xác định VN function, Role
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
            this.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_HRM_INS_REASON_TYPE;
            }
            else
            {
                this.GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.DM_HRM_INS_REASON_TYPE;
            }
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are added.
            if (!NoDanhmuc)
            {
                // Each table is added only when the DataSet has none of that name, because
                // DataSet.Tables.Add throws on a duplicate name. A repeat call therefore leaves
                // the existing table in place.
                if (DataSet.Tables.IndexOf("Si_Reason_Type") < 0)
                {
                    DataSet.Tables.Add(Si_Reason_Type.LoadInsReasonType(GARRERIAMain, "Si_Reason_Type"));
                }

                if (DataSet.Tables.IndexOf("Si_Tran_Type_Show") < 0)
                {
                    DataSet.Tables.Add(Si_Tran_Type_Show.LoadInsTranType(GARRERIAMain));
                }

            }
        }

    }
}

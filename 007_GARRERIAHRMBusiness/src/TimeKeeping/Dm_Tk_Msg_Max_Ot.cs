using GARRERIA.Base.Classes;
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Settings record for overtime limits and warning periods, bound to the table DM_TK_MSG_MAX_OT
    /// through the base class.
    /// </summary>
    public class Dm_Tk_Msg_Max_Ot : ObjectBase
    {
        public Dm_Tk_Msg_Max_Ot(GARRERIAMain ftsmain) : base(ftsmain, "DM_TK_MSG_MAX_OT")
        {
            // The default constructor always loads data before it registers fields.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Tk_Msg_Max_Ot(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_TK_MSG_MAX_OT")
        {
            // When isempty is true, only the field list is built, so the record starts with no
            // loaded data.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Dm_Tk_Msg_Max_Ot(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_TK_MSG_MAX_OT")
        {
            // For a supplied DataSet, fields are registered before LoadData runs, which is the
            // reverse of the default constructor.
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Load cac truong du lieu
        /// </summary>
        public override void LoadFields()
        {
            // The field list is replaced on each call rather than appended to, so calling this
            // more than once cannot duplicate entries.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MAX_OT", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WARNING_MAX_OT", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MAXOT_FROM_DATE", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MAXOT_TO_DATE", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MAXOT_WARNING_FROM_DATE", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MAXOT_WARNING_TO_DATE", DbType.DateTime, false));
        }
        /// <summary>
        /// Quyen thao tac
        /// </summary>
        public override void SetRole()
        {
            // The overtime-plan permission is only assigned under the new security check.
            // Otherwise mMIRORIAFunction keeps whatever value it already had.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_NEW;
            }
        }
    }
}

/*
 * Data object for the "config_open_job_tran" table that declares its six string columns through
 * the field manager. When the DataSet has no "employee" table yet, it also pulls in a localized
 * employee lookup keyed by employee_id with employee_name as the display text. The constructor
 * queries rows only when isempty is false, but it always registers the fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class Config_Open_Job_Tran: GARRERIA.Base.Classes.ObjectBase
    {
        public Config_Open_Job_Tran(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "config_open_job_tran")
        {
            if (!isempty) { LoadData(); }
            LoadFields();
        }

        public override void LoadFields()
        {


            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "email", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hide_name", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hide_address", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_by", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "company_id", DbType.String));

        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the DataSet holds no table named "employee", so the lookup
            // is loaded only on the first call. Later calls leave the existing table in place.
            if (DataSet.Tables.IndexOf("employee") <0)
            {
                DataTable emp_employee = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "employee", "employee_id", "employee_name");
            }

        }
    }
}

/*
 * Describes the HRM_JOB_TRAN_ROLE table to the ObjectBase framework by registering eight columns:
 * an ID, a code, step codes, a role code, a status and an order. This class overrides only
 * LoadFields, so loading and everything else come from ObjectBase.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	public class Job_Tran_Role : ObjectBase
    {
        /// <summary>
        /// Registers the fields first and then loads data through the inherited LoadData.
        /// </summary>
        public Job_Tran_Role(GARRERIAMain ftsmain)
            : base(ftsmain, "HRM_JOB_TRAN_ROLE")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true, no query runs. Otherwise data loads before the field list is built,
        /// which is the reverse of the other constructor.
        /// </summary>
        public Job_Tran_Role(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "HRM_JOB_TRAN_ROLE", NoDanhmuc)
        {
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so repeated calls do not duplicate entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HRM_JOB_TRAN_ROLE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_TO_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROLE_CODE", DbType.String, true));
            // SOURCE_STATUS is the only Int16 column; the others are strings, except the decimal
            // ORDER_ID.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SOURCE_STATUS", DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_ID", DbType.Decimal, true));
        }
    }
}

/*
 * Defines the data object for table dm_du_an on top of ObjectBase. The constructor passes the
 * table name to the base, fetches rows unless isempty is true, and then declares the columns the
 * object handles.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class Dm_Project_Class : ObjectBase
    {
        public string Employee_Id = string.Empty;

        public Dm_Project_Class(GARRERIAMain ftsmain, bool isempty) : base(ftsmain,"dm_du_an")
        {

            // LoadData runs before LoadFields, so the field list is built after any rows are
            // fetched. With isempty true, no rows are read, but the fields are still declared.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {          
            //Init information for fields
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>
                        {
                            GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.Int64, false),
                            GARRERIAMain.FieldManager.GetFieldInfo(TableName, "company_id", DbType.Int64, false),


                             GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nguoi_tao", DbType.Int64, true)
                        .SetFieldProperty(GARRERIALib.FieldProperty.UserModify),

                          GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nguoi_sua", DbType.Int64, true)
                        .SetFieldProperty(GARRERIALib.FieldProperty.UserCreate)

                        };

            ExcludedFieldList = "";
        }
    }
}

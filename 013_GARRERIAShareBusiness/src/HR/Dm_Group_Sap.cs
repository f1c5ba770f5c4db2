/*
 * Wraps the Dm_Group_Sap records in an ObjectBase, adding a field list, a permission and a default
 * creator. Each constructor gets its data, either by loading it or by taking a supplied DataSet,
 * and then builds FieldCollection. AddNew stamps the current user on new rows, and SetRole binds
 * the employee SAP group CRUD function.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Group_Sap : ObjectBase
    {
        /// <summary>
        /// Loads the data first and then describes the fields. The bool overload below does the
        /// same unless isempty is true.
        /// </summary>
        public Dm_Group_Sap(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Group_Sap")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Group_Sap(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Group_Sap")
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Takes its rows from a DataSet the caller already holds, so LoadData is not called here.
        /// </summary>
        public Dm_Group_Sap(GARRERIAMain ftsmain, DataSet dataset) : base(ftsmain, dataset, "Dm_Group_Sap")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is created on every call, so calling LoadFields again replaces the six
            // definitions instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_SAP", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION_VN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION_SAP", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, false));
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();            
            // Only CREATED_BY is filled here, from the logged-in user. CREATED_DATE is not set by
            // this class.
            row["CREATED_BY"] = GARRERIAMain.UserInfo.UserID;            
            return row;
        }

        public override void SetRole()
        {
            mMIRORIAFunction = new MIRORIAFunction(GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_EMPLOYEES_GROUP_SAP);
        }

        public override void LoadData()
        {
            base.LoadData();
        }
    }
}

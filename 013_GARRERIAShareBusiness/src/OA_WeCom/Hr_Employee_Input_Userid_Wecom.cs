/*
 * Defines a data object over the Hr_Employee_Input_UserId_Wecom table, whose fields are a numeric
 * Num_F, an ERP user ID, a WeCom user ID and a login status. The constructor optionally loads
 * rows, then always registers the field list. LoadEmptyData keys the table on Num_F, and SetRole
 * assigns a no-permission function.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data;

namespace GARRERIA.ShareBusiness.OA_WeCom
{
    public class Hr_Employee_Input_UserId_Wecom : ObjectBase
    {
        public Hr_Employee_Input_UserId_Wecom(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Hr_Employee_Input_UserId_Wecom", nodanhmuc)
        {
            // When isempty is true no rows are loaded, but LoadFields still runs, so the field
            // metadata exists either way.
            if (isempty == false) LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Num_F", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserId_ERP", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Userid_Wecom", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Login", DbType.Int16, true));
            ExcludedFieldList = "NUM_F";
        }
        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
            // Making Num_F the primary key means the DataTable rejects two rows with the same
            // Num_F.
            DataTable.PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Employee_Input_UserId_Wecom"].Columns["Num_F"] };
        }

        public override void SetRole()
        {
            // The role is fixed to the no-permission function constant and does not depend on any
            // other state.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

    }
}

/*
 * Maps the "Hr_Cccd_Id" table through ObjectBase. The constructor loads data unless isempty is
 * true, then always registers the four field descriptions. An empty load makes identity_no the
 * table's primary key.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.ShareBusiness.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace GARRERIA.ShareBusiness.CCCD
{
    public class Hr_Cccd_Id : ObjectBase
    {
        public Hr_Cccd_Id(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Hr_Cccd_Id", nodanhmuc)
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // The fourth argument, 50 != 0, evaluates to true for every field.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "identity_no", System.Data.DbType.String, 50 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "identity_image", System.Data.DbType.String, 50 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "identity_detail", System.Data.DbType.String, 50 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_date", System.Data.DbType.Date, 50 != 0));
        }

        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
            DataTable any = DataTable;
            DataColumn[] primaryKey = new DataColumn[1];
            // The key column is taken from the "Hr_Cccd_Id" table of the DataSet. Once it is set,
            // adding a second row with the same identity_no raises ConstraintException, and
            // Rows.Find can look rows up by that value.
            primaryKey[0] = DataSet.Tables["Hr_Cccd_Id"].Columns["identity_no"];
            any.PrimaryKey = primaryKey;
        }

        public override void SetRole()
        {
            // Sets the function value to MIRORIA_NOT_PERMISSION, whatever the user or the data.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
    }
}

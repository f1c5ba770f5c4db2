/*
 * Holds one table of employee rows, keyed by a parent FR_KEY and an ADD_TYPE, on top of
 * ObjectBase. A constructor picks how the table is filled: by calling the stored procedure, by
 * leaving it unloaded, or by taking a DataSet from the caller, and then it registers the columns.
 * LoadData and AddNew both read FrKey and AddType, so callers set these two properties before
 * reloading or adding rows. LoadEmptyData also loads a headquarters organization lookup table into
 * the same DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Item_Output_Kt_Add_List_Employee : ObjectBase
    {
        private string _FrKey = String.Empty;
        private string _AddType = String.Empty;

        public Pr_Item_Output_Kt_Add_List_Employee(GARRERIAMain ftsmain)
            : base(ftsmain, "PR_ITEM_OUTPUT_KT_ADD_LIST_EMPLOYEE")
        {
            // Runs before any property can be set, so FrKey and AddType are still empty strings
            // here; set them and call LoadData again to get real rows.
            LoadData();
            LoadFields();
        }
        public Pr_Item_Output_Kt_Add_List_Employee(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "PR_ITEM_OUTPUT_KT_ADD_LIST_EMPLOYEE")
        {
            // When isempty is true, no query runs and only the columns are registered.
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }
        public Pr_Item_Output_Kt_Add_List_Employee(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "PR_ITEM_OUTPUT_KT_ADD_LIST_EMPLOYEE")
        {
            // Uses the rows already in the supplied DataSet, so nothing is queried.
            LoadFields();
        }
        public string FrKey
        {
            get { return _FrKey; }
            set { _FrKey = value; }
        }
        public string AddType
        {
            get { return _AddType; }
            set { _AddType = value; }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // The last argument, "0" != "0", evaluates to false for every column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KEY", DbType.Int64, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STAFF_CODE", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STAFF_NAME", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_RELATE", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_PHONE", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CELL_PHONE", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FAX", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FAX2", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS_TEMP", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADD_TYPE", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUPPORTER", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXTENSION", DbType.String, "0" != "0"));

            // STAFF_NAME is still registered as a column above but is also named in
            // ExcludedFieldList.
            ExcludedFieldList = "STAFF_NAME";
        }

        public override void LoadData()
        {
            string strCommand = "PR_ITEM_OUTPUT_KT_ADD_LIST_EMPLOYEE_Get";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetStoredProcCommand(strCommand);
            // FrKey and AddType are the only filters, and they are passed as parameters, not
            // joined into the command text.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.String, FrKey);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "ADD_TYPE", DbType.String, AddType);
            
            // Clears the old rows first so that a reload into the same table does not leave them
            // beside the new ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            // Points DataTable at the refreshed table, so later reads and AddNew use it.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // Takes no parameters, unlike LoadData, and ends by loading the organization lookup
            // table.
            string strCommand = "PR_ITEM_OUTPUT_LIST_EMPLOYEE_Get_Empty";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // Loads the lookup only when the DataSet lacks it, so repeated calls reuse the first
            // copy.
            if (DataSet.Tables.IndexOf("TB_DA_PR_ORGANIZATION") < 0)
            {
                // Replace renames every ORG_KEY in that filter, so "ORG_KEY = 5" becomes "KEY =
                // 5". The added clause then keeps only rows whose TYPE_KEY is
                // 'TY_DET_HEADQUARTERS'.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "TB_DA_PR_ORGANIZATION", "PR_ORGANIZATION_DATA_CONSTRUCTION_GET", GetOrganizationFilter() + " " + GetPrOrganizationFilter().Replace("ORG_KEY", "KEY") + " AND TYPE_KEY = 'TY_DET_HEADQUARTERS'");
            }
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_OUTPUT_KT_ADD_LIST_EMPLOYEE;
        }

        public override DataRow  AddNew()
        {
            DataRow aRow = base.AddNew();

            // Stamps the new row with the current parent key and add type, so it matches the
            // filter that LoadData would use for these values.
            aRow["FR_KEY"] = FrKey;
            aRow["ADD_TYPE"] = AddType;
            
            return aRow;
        }
    }
}

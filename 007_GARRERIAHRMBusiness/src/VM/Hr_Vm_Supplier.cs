/*
 * Exposes the non-regular rows of Hr_Vm_Data with status code '2' as a table-backed business
 * object with a fixed set of nine display fields. Each constructor either queries the database or
 * wraps a DataSet passed in by the caller, and every constructor ends by describing the fields
 * through LoadFields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Classes;


namespace GARRERIA.HRMBusiness.VM
{
    public class Hr_Vm_Supplier: ObjectBase
    {
        public bool is_select = false;
        public Guid fr_key = Guid.Empty;
        /// <summary>
        /// Default construction runs the query at once, so creating the object costs a database
        /// round trip.
        /// </summary>
        public Hr_Vm_Supplier(GARRERIAMain ftsmain): base(ftsmain, "Hr_Vm_Supplier")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing true for isempty skips the query and builds only the field definitions.
        /// </summary>
        public Hr_Vm_Supplier(GARRERIAMain ftsmain, bool isempty)
          : base(ftsmain, "Hr_Vm_Supplier")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Wraps an existing DataSet without querying; the next overload also names the table to
        /// bind.
        /// </summary>
        public Hr_Vm_Supplier(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Vm_Supplier")
        {
            LoadFields();
        }
        public Hr_Vm_Supplier(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Vm_Supplier")
        {
            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is rebuilt on every call, so calling this again never adds duplicate field
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Per_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Per_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr__Position_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Org_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr__Job_Tran_Status_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modify_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modify_By", DbType.String, false));

            ExcludedFieldList = "";
        }
        public override void LoadData()
        {
            string stmt = "select * from Hr_Vm_Data where is_regular = 0 and status_code = '2' ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stmt);
            // A previously bound table is cleared first, so reloading replaces its rows instead of
            // appending to them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // LoadOtherDm runs after DataTable is rebound, so it sees the freshly loaded rows.
            LoadOtherDm();
        }

    }
}

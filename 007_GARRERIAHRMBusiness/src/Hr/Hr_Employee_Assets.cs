using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// The header of an asset hand-over (hr_employee_assets), whose lines are Hr_Employee_Assets_Detail: built by
    /// Hr_Employee_Assets_Manager as the first object of its transaction, and by the asset list of one employee.
    /// </summary>
    public class Hr_Employee_Assets : ObjectBase
    {
        /// <summary>The column that marks the assets as handed over.</summary>
        public const string DA_GIAO = "da_giao";

        /// <summary>The employee whose hand-overs LoadData reads; empty reads them all.</summary>
        public string EMPLOYEE_ID = string.Empty;

        private string mTranId = string.Empty;

        public Hr_Employee_Assets(GARRERIAMain ftsmain, DataSet ds, string tranId)
            : base(ftsmain, ds, "hr_employee_assets")
        {
            this.mTranId = tranId;
            this.LoadFields();
        }

        public Hr_Employee_Assets(GARRERIAMain ftsmain, string employeeId)
            : base(ftsmain, "hr_employee_assets")
        {
            this.EMPLOYEE_ID = employeeId;
            this.LoadFields();
        }

        /// <summary>Moves the hand-overs to another transaction type: the tran_id of the header rows follows it.</summary>
        public void SetTranId(string tranId)
        {
            this.mTranId = tranId;
            if (DataTable == null || !DataTable.Columns.Contains("tran_id"))
                return;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    row["tran_id"] = tranId;
            }
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            if (DataTable.Columns.Contains("tran_id"))
                row["tran_id"] = mTranId;
            if (DataTable.Columns.Contains("employee_id") && EMPLOYEE_ID.Length > 0)
                row["employee_id"] = EMPLOYEE_ID;
            return row;
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_key", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tran_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tran_no", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tran_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DA_GIAO, DbType.Boolean, true));
            ExcludedFieldList = "pr_key";
        }

        public override void LoadData()
        {
            if (string.IsNullOrEmpty(EMPLOYEE_ID))
            {
                base.LoadData();
                return;
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select * from hr_employee_assets where employee_id = " + GARRERIAMain.DbMain.BuildParameterName("employee_id"));
            GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, EMPLOYEE_ID);
            if (DataTable != null)
                DataTable.Clear();
            LoadDataByCommand(cmd);
        }
    }
}

/*
 * Loads the overtime claim request table and the lookup tables its forms use into a DataSet. Each
 * constructor first builds the twelve-column field list. Unless an empty object is asked for, it
 * then runs LoadData, which refills the main table and afterwards calls LoadOtherDm. LoadOtherDm
 * adds a lookup table only when the DataSet lacks that table name, so objects sharing one DataSet
 * load each lookup once.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.TR
{
    /// <summary>
    /// Summary description for Hr_Request_Claim_Overtime.
    /// </summary>
	public class Hr_Request_Claim_Overtime : ObjectBase
    {
        string mTranId = string.Empty; 
        string mType = string.Empty;

        /// <summary>
        /// Uses the caller's DataSet, so the tables loaded here sit beside those of other objects
        /// built on it, such as the manager's detail object. Fields are built before data is
        /// loaded.
        /// </summary>
        public Hr_Request_Claim_Overtime(GARRERIAMain ftsmain, DataSet ds, string tranid, string type, string condittion)
            : base(ftsmain, ds, "Hr_Request_Claim_Overtime")
        {
            Condittion = condittion;
            mTranId = tranid;
            mType = type;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Gets its DataSet through the base. With isempty true, only the field list is set up and
        /// no rows or lookup tables are read.
        /// </summary>
        public Hr_Request_Claim_Overtime(GARRERIAMain ftsmain, string tranid, string type, bool isempty)
            : base(ftsmain, "Hr_Request_Claim_Overtime")
        {
            mTranId = tranid;
            mType = type;
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        public override void LoadFields()
        {
            // Creates a new list on each call, so calling LoadFields again replaces the column set
            // instead of appending to it.
            FieldCollection = new List<FieldInfo>();

            // TransId, TransNo and TransDate are the columns the manager maps as the transaction
            // id, number and date.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TransId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TransNo", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TransDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TransStatus", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RefTran", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RefOrder", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RefNo", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DueDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RefNumber", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Parameters", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Each lookup below is guarded by a table-name check on the DataSet, so a repeated
            // LoadData reuses an existing table instead of loading it again.
            if (DataSet.Tables.IndexOf("Organization") < 0)
            {
                DataTable wComDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Organization", "EmployeeId", "OrganizationId, OrganizationName");
            }
            if (DataSet.Tables.IndexOf("Partner") < 0)
            {
                DataTable wParDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Partner", "PartnerId", "OrganizationId, OrganizationName");
            }
            if (DataSet.Tables.IndexOf("User") < 0)
            {
                // The current user's employee id is embedded in the SQL text. A null id becomes an
                // empty string, and each single quote is doubled, so an id such as ab'c is written
                // as ab''c and stays inside the literal.
                string wcondition = string.Format(@"UserId in (Select PartnerId from Hr_Employee where PartnerId='{0}' OR ReportTo='{0}' AND Status=0)", (GARRERIAMain.UserInfo.EmployeeId ?? string.Empty).Replace("'", "''"), "0");
                DataTable wUserDm = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "User", "UserId", "EmployeeName, EmployeeTitle", wcondition);
            }
            if (DataSet.Tables.IndexOf("Organization") < 0)
            {
                DataTable wEmpDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Organization", "PartnerId", "EmployeeName, EmployeeTitle");
            }
            if (DataSet.Tables.IndexOf("Employee") < 0)
            {
                // Limits the Employee lookup to partners whose ReportTo is the current user's
                // employee id, using the same quote doubling as the User lookup.
                string wcondition = string.Format(@"PartnerId in ( Select PartnerId from Hr_Employee where ReportTo='{0}' AND Status=0)", (GARRERIAMain.UserInfo.EmployeeId ?? string.Empty).Replace("'", "''"), "0");
                DataTable wReportTo = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Employee", "PartnerId", "EmployeeName, EmployeeTitle", wcondition);
            }
            if (DataSet.Tables.IndexOf("Employee") < 0)
            {
                string wcondition = string.Format(@"PartnerId in ( Select PartnerId from Hr_Employee where ReportTo='{0}' AND Status=0)", (GARRERIAMain.UserInfo.EmployeeId ?? string.Empty).Replace("'", "''"), "0");
                DataTable wReportTo = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Employee", "PartnerId", "EmployeeName, EmployeeTitle", wcondition);
            }
            if (DataSet.Tables.IndexOf("Status_TS") < 0)
            {
                // Adds the table returned by Status_TS.GetCheckStatus; unlike the lookups above,
                // it is not read through TableManager.
                DataSet.Tables.Add(Status_TS.GetCheckStatus());
            }
        }

        public override void LoadData()
        {
            string wsqlCommdText = string.Empty;

            // Selects every row of the table, with no WHERE clause.
            wsqlCommdText = "SELECT * FROM  Hr_Request_Claim_Overtime";

            if (DataTable != null)
            {
                // Clearing first means a reload starts from an empty table instead of keeping old
                // rows beside the new ones.
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(wsqlCommdText), DataSet, TableName);
            // Points DataTable at the table that LoadDataSet filled under TableName, which also
            // covers the case where it was null before the load.
            DataTable = DataSet.Tables[TableName];
            // Lookups load after the main table on every call, and the guards in LoadOtherDm skip
            // tables already present.
            LoadOtherDm();
        }
    }
}

/*
 * Builds an issue-transaction report from the manager's two data objects. ObjectList[1], the
 * detail table, is copied into a private DataSet, and in the copy the unit and print-item ids are
 * replaced by the values TableManager looks up for them. The header parameters come from system
 * variables and from the first row of ObjectList[0]. The constructor runs InitializeComponent,
 * SetDataSource and SetParameter in that order, so the data source exists before any parameter is
 * resolved. GetPrarameterList names every parameter that GetParameter answers.
 */
using System;
using System.Data;
using System.Collections;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Prints;

namespace GARRERIA.POSUI.Prints
{
    public class Rpt_Issue : TransactionOutput
    {
        private System.ComponentModel.IContainer components = null;

        public Rpt_Issue()
        {
            InitializeComponent();
        }

        public Rpt_Issue(GARRERIAMain ftsmain, Prints_IssueManager manager, string filename, int numberblank)
            : base(ftsmain, manager, null, ((Prints_Issue_Detail)manager.ObjectList[1]).TableName, filename, numberblank)
        {
            InitializeComponent();
            this.SetDataSource();
            this.SetParameter();
        }

        public override void SetDataSource()
        {
            DataSet = new DataSet();
            DataTable master = ((Prints_Issue_Detail)ManagerBase.ObjectList[1]).DataTable;
            // Clone copies only the schema; rows are copied one at a time below so that replacing
            // ids never touches the manager's own table.
            DataTable table = master.Clone();
            table.TableName = "Rpt_Issue";
            DataSet.Tables.Add(table);
            foreach (DataRow row in master.Rows)
            {
                DataRow newrow = table.NewRow();
                // The value array is cloned before assignment, so the new row does not share the
                // source row's array.
                newrow.ItemArray = (object[])row.ItemArray.Clone();
                // Overwrites the id in the copied row with the value looked up in DM_UNIT; the
                // next line does the same for DM_PRINTS.
                newrow["UNIT_ID"] = this.GARRERIAMain.TableManager.GetRowValue(ManagerBase.DataSet.Tables["DM_UNIT"], "DM_UNIT", newrow["UNIT_ID"].ToString());
                newrow["PRINTS_ID"] = this.GARRERIAMain.TableManager.GetRowValue(ManagerBase.DataSet.Tables["DM_PRINTS"], "DM_PRINTS", newrow["PRINTS_ID"].ToString());
                table.Rows.Add(newrow);
            }
            // Marks the copied rows as unchanged, since they are report data only.
            table.AcceptChanges();
            this.DataSource = DataSet;
            this.DataMember = "Rpt_Issue";
        }

        protected override string GetParameter(string paraname)
        {
            int DECIMAL_AMOUNT = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DECIMAL_AMOUNT_ORIG = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // Every header case reads row 0 of the master table, so the master must hold at least
            // one row when a header parameter is requested.
            Prints_IssueManager manager = (Prints_IssueManager)ManagerBase;
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();

                case "COMPANY_ADDRESS":
                    // Trims the three address parts and joins them with commas and no spaces.
                    return this.GARRERIAMain.SystemVars.GetSystemVar("ADDRESS").ToString().Trim() + "," + this.GARRERIAMain.SystemVars.GetSystemVar("DISTRICT").ToString().Trim() + "," + this.GARRERIAMain.SystemVars.GetSystemVar("CITY").ToString().Trim();

                case "COMPANY_PHONE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();

                case "COMPANY_FAX":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();

                case "COMPANY_TAX_FILE_NUMBER":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();

                case "TRAN_NO":
                    return manager.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();

                case "TRAN_DATE":
                    // The cast needs a real date in TRAN_DATE; a DBNull there throws
                    // InvalidCastException.
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);

                case "WAREHOUSE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();

                case "RECEIVE_WAREHOUSE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["RECEIVE_WAREHOUSE_ID"].ToString();

                case "ORGANIZATION_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString();

                case "EMPLOYEE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["EMPLOYEE_ID"].ToString();

                case "COMMENTS":
                    return manager.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();

                case "WAREHOUSE_NAME":
                     return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_WAREHOUSE"], "DM_WAREHOUSE", manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());

                case "RECEIVE_WAREHOUSE_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_WAREHOUSE"], "DM_WAREHOUSE", manager.ObjectList[0].DataTable.Rows[0]["RECEIVE_WAREHOUSE_ID"].ToString());

                case "ORGANIZATION_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ORGANIZATION"], "DM_ORGANIZATION", manager.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString());

                case "EMPLOYEE_NAME":
                    // The employee name is looked up in the DM_PR_DETAIL table.
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_PR_DETAIL"], "DM_PR_DETAIL", manager.ObjectList[0].DataTable.Rows[0]["EMPLOYEE_ID"].ToString());

                default:
                    // Any unknown parameter name gives an empty string rather than an error.
                    return "";
            }
        }

        public override System.Collections.ArrayList GetPrarameterList()
        {
            // Each of the 16 names here has a matching case in GetParameter; a name added to one
            // must be added to the other.
            return new ArrayList { "COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", "COMPANY_FAX", "COMPANY_TAX_FILE_NUMBER", "TRAN_NO", "TRAN_DATE", "ORGANIZATION_ID", "EMPLOYEE_ID", "COMMENTS", "WAREHOUSE_ID", "RECEIVE_WAREHOUSE_ID", "WAREHOUSE_NAME", "RECEIVE_WAREHOUSE_NAME", "ORGANIZATION_NAME", "EMPLOYEE_NAME" };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

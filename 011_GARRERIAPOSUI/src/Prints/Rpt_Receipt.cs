/*
 * Builds a printable receipt from a receipt manager by copying its detail rows into a report data
 * set and answering named header parameters. The full constructor passes the detail table's name
 * to the base, then calls SetDataSource before SetParameter. Detail rows get their unit and print
 * ids replaced by values looked up in the manager's tables. Header parameters come from system
 * variables or from the first row of the manager's first object. GetPrarameterList names each
 * parameter that GetParameter answers.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.POSBusiness.Prints;

namespace GARRERIA.POSUI.Prints
{
    ///<summary>
    /// To print receipt
    ///</summary>
    public class Rpt_Receipt : TransactionOutput
    {
        /// <summary>
        /// Container created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only sets up components, so no data source or parameters are filled here.
        /// </summary>
        public Rpt_Receipt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectList[1] must be a Prints_Receipt_Detail or the cast throws before the base
        /// constructor runs.
        /// </summary>
        public Rpt_Receipt(GARRERIAMain ftsmain, Prints_ReceiptManager manager, string filename, int numberblank)
            : base(ftsmain, manager, null, ((Prints_Receipt_Detail)manager.ObjectList[1]).TableName, filename, numberblank)
        {
            InitializeComponent();

            SetDataSource();
            SetParameter();
        }

        public override void SetDataSource()
        {
            DataSet = new DataSet();
            DataTable pr = ((Prints_Receipt_Detail)ManagerBase.ObjectList[1]).DataTable;
            // Clone copies only the schema, so the loop below fills the rows; the rename makes the
            // table match the DataMember set at the end.
            DataTable pr_receipt = pr.Clone();
            pr_receipt.TableName = "Rpt_Receipt";
            DataSet.Tables.Add(pr_receipt);
            foreach (DataRow dr in pr.Rows)
            {
                DataRow newdr = pr_receipt.NewRow();
                // Copies all values, then overwrites UNIT_ID and PRINTS_ID with what GetRowValue
                // returns for the stored id from DM_UNIT and DM_PRINTS; the manager's own detail
                // table keeps its ids.
                newdr.ItemArray = (Object[])dr.ItemArray.Clone();
                newdr["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(ManagerBase.DataSet.Tables["DM_UNIT"], "DM_UNIT", newdr["UNIT_ID"].ToString());
                newdr["PRINTS_ID"] = GARRERIAMain.TableManager.GetRowValue(ManagerBase.DataSet.Tables["DM_PRINTS"], "DM_PRINTS", newdr["PRINTS_ID"].ToString());
                pr_receipt.Rows.Add(newdr);
            }

            // Marks the copied rows Unchanged so the report table carries no pending additions.
            pr_receipt.AcceptChanges();

            DataSource = DataSet;
            DataMember = "Rpt_Receipt";
        }

        protected override String GetParameter(String paraname)
        {
            int decim_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decim_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            Prints_ReceiptManager manager = (Prints_ReceiptManager)ManagerBase;
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    // Parts are joined with bare commas, so ADDRESS "A", DISTRICT "B", CITY "C"
                    // give "A,B,C", and an empty ADDRESS gives ",B,C".
                    return GARRERIAMain.SystemVars.GetSystemVar("ADDRESS").ToString().Trim() + "," + GARRERIAMain.SystemVars.GetSystemVar("DISTRICT").ToString().Trim() + "," + GARRERIAMain.SystemVars.GetSystemVar("CITY").ToString().Trim();
                case "COMPANY_PHONE":
                    return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();

                // Header fields use row 0 of the first object's table; if that table is empty,
                // Rows[0] throws IndexOutOfRangeException.
                case "TRAN_NO":
                    return manager.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();
                case "TRAN_DATE":
                    // A DBNull TRAN_DATE fails the DateTime cast with InvalidCastException.
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);
                case "WAREHOUSE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                case "ORGANIZATION_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString();
                case "EMPLOYEE_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["EMPLOYEE_ID"].ToString();
                case "COMMENTS":
                    return manager.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                case "WAREHOUSE_NAME":
                    // Name fields look up the header's id in the manager's tables; EMPLOYEE_NAME
                    // uses DM_PR_DETAIL rather than a table named for employees.
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_WAREHOUSE"], "DM_WAREHOUSE",manager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                case "ORGANIZATION_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ORGANIZATION"], "DM_ORGANIZATION", manager.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString());
                case "EMPLOYEE_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_PR_DETAIL"], "DM_PR_DETAIL", manager.ObjectList[0].DataTable.Rows[0]["EMPLOYEE_ID"].ToString());
            }

            // Any name without a case gets an empty string rather than an error.
            return "";
        }

        /// <summary>
        /// Holds 14 names, each matched by a case in GetParameter, so a new parameter needs an
        /// entry in both places.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new ArrayList
                    {
                        "COMPANY_NAME",
                        "COMPANY_ADDRESS" ,
                        "COMPANY_PHONE",
                        "COMPANY_FAX",
                        "COMPANY_TAX_FILE_NUMBER",
                        "TRAN_NO",
                        "TRAN_DATE",
                        "ORGANIZATION_ID",
                        "EMPLOYEE_ID",
                        "COMMENTS",
                        "WAREHOUSE_ID",
                        "WAREHOUSE_NAME",
                        "ORGANIZATION_NAME",
                        "EMPLOYEE_NAME",
                    };
        }

        /// <summary>
        /// Releases components only on an explicit dispose, then always lets the base dispose
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

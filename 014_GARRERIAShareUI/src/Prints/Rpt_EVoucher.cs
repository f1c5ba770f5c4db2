/*
 * Prints one transaction table as a report. The constructor renames the supplied DataTable, wraps
 * it in a new DataSet as the report's data source, then calls the base SetParameter. GetParameter
 * answers parameter names from system variables, except TEMPLATE_PRINTS and PRINTS_ID, which come
 * from the first row of the bound table. GetPrarameterList returns seven parameter names, each
 * with a case in GetParameter.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using DevExpress.XtraReports;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Xml.Xsl;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.Prints
{
    public sealed class Rpt_EVoucher : TransactionOutput
    {
        #region Declaration
        private System.ComponentModel.Container components = null;
        private DataTable tblAdjustment;
        private DataTable tblWarehouse;

        string tablename = string.Empty;

        #endregion

        #region Constructor

        // Designer's Constructor
        public Rpt_EVoucher()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The table is renamed before SetDataSource runs, because DataMember and the first-row
        /// lookups in GetParameter both find the table by that name.
        /// </summary>
        public Rpt_EVoucher(GARRERIAMain ftsmain, DataTable table, string tablename, String filename, int numberblank)
            : base(ftsmain, null, table, tablename, filename, numberblank)
        {
            InitializeComponent();

            tblAdjustment = table;
            this.tablename = tablename; 
            tblAdjustment.TableName = tablename;

            SetDataSource();
            SetParameter();
        }

        #endregion
        #region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed;
        /// otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        #endregion

        #region Set Report Data Source
        /// <summary>
        /// Builds a new DataSet on each call and adds the table to it. DataTableCollection.Add
        /// throws if the table still belongs to another DataSet.
        /// </summary>
        public override void SetDataSource()
        {
            DataSet = new DataSet();
            if (DataSet.Tables.IndexOf(tblAdjustment.TableName) > 0)
            {
                DataSet.Tables.Remove(tblAdjustment.TableName);
            }
            DataSet.Tables.Add(tblAdjustment);

            // DataMember must equal the table's name so the report binds to that table inside the
            // set.
            DataMember = tblAdjustment.TableName;
            DataSource = DataSet;

            tblWarehouse = GARRERIAMain.TableManager.LoadTableDefinition("DM_WAREHOUSE");
        }
        #endregion

        #region Report Parameters

        /// <summary>
        /// Names without a case fall through to an empty string. System variables are read again on
        /// every call, so the values reflect the current settings.
        /// </summary>
        protected override string GetParameter(String paraname)
        {
            int decimalName = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalUnitPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            DataTable dtWarehouse;
            dtWarehouse = GARRERIAMain.TableManager.LoadTableDefinition("DM_WAREHOUSE");

            switch (paraname)
            {               
                case "COMPANY_NAME":
                    String string_company;
                    string_company = GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                    return string_company;
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    String string_phone;
                    string_phone = GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                    return string_phone;
                case "COMPANY_FAX":
                    String string_fax;
                    string_fax = GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                    return string_fax;
                case "COMPANY_TAX_FILE_NUMBER":
                    String Tax_code;
                    Tax_code = GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                    return Tax_code;
                case "ORGANIZATION_ID":
                    return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();
                case "TEMPLATE_PRINTS":
                    // Only the first row is read, so a table with several rows yields that row's
                    // value, and an empty table yields an empty string.
                    if (DataSet.Tables[tablename].Rows.Count > 0)
                    {
                        return DataSet.Tables[tablename].Rows[0]["TEMPLATE_PRINTS"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "PRINTS_ID":
                    if (DataSet.Tables[tablename].Rows.Count > 0)
                    {
                        return DataSet.Tables[tablename].Rows[0]["PRINTS_ID"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
            }
            return "";
        }

        /// <summary>
        /// Each of these seven names has a matching case in GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new ArrayList { "COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", "COMPANY_FAX", "COMPANY_TAX_FILE_NUMBER", "TEMPLATE_PRINTS", "PRINTS_ID"};
        }

                 
        #endregion

      
    }
}

/*
 * Binds one adjustment table supplied by the caller to a report and fills its header parameters
 * from system variables and from the table's first row. The constructor stores and renames the
 * table, then calls SetDataSource before SetParameter, so the table is already in the DataSet when
 * parameters are set. GetPrarameterList names the parameters, and GetParameter resolves each one,
 * returning an empty string for names it does not handle.
 */
using System;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using System.Collections;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
namespace GARRERIA.AccUI.Asset
{
    public sealed class Rpt_Adjustment_Asset : TransactionOutput
    {        
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The caller's own table instance, which SetDataSource adds to the report DataSet.
        /// </summary>
        private System.Data.DataTable tblAdjustment;
        private string tablename = string.Empty;
        public Rpt_Adjustment_Asset()
        {
            InitializeComponent();
        }
        public Rpt_Adjustment_Asset(GARRERIAMain ftsmain, DataTable table, string tablename, string filename, int numberblank)
            : base(ftsmain, null, table, tablename, filename, numberblank)
        {
            InitializeComponent();
            tblAdjustment = table;
            this.tablename = tablename;
            // Renaming the table to tablename lets DataMember and the lookups by either field
            // reach the same table.
            tblAdjustment.TableName = tablename;
            this.SetDataSource();
            this.SetParameter();
        }


        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
       
        public override void SetDataSource()
        {
            // A new DataSet is built on each call, so it holds no tables before this one is added.
            base.DataSet = new DataSet();
            if (base.DataSet.Tables.IndexOf(this.tblAdjustment.TableName) > 0)
            {
                base.DataSet.Tables.Remove(this.tblAdjustment.TableName);
                
            }
            // DataTableCollection.Add requires that the table not already belong to another
            // DataSet.
            base.DataSet.Tables.Add(this.tblAdjustment);
            base.DataMember = this.tblAdjustment.TableName;
            base.DataSource = base.DataSet;
           
        }

        /// <summary>
        /// The row-based cases read Rows[0], so the table needs at least one row, and
        /// ADJUSTMENT_DATE must hold a DateTime for the casts to succeed.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            int decimalval = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalvalOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            switch (paraname)
            {
                case "COMPANY_NAME": return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS": return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE": return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX": return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER": return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();                
                case "ORGANIZATION_ID": return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();
                case "PR_DETAIL_ID": return base.DataSet.Tables[tablename].Rows[0]["PR_DETAIL_ID"].ToString();
                // Looks up the name in DM_PR_DETAIL by the PR_DETAIL_ID of the first row.
                case "PR_DETAIL_NAME": return GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", base.DataSet.Tables[tblAdjustment.TableName].Rows[0]["PR_DETAIL_ID"].ToString());
                case "ADJUST_DATE": return Functions.ConvertDateToString((DateTime)base.DataSet.Tables[tblAdjustment.TableName].Rows[0]["ADJUSTMENT_DATE"]);
                case "STRING_ADJUST_DATE":
                    // Day and month are padded to two digits, so day 5 and month 3 become "05" and
                    // "03", each after its localized label, followed by the year.
                    DateTime dt = (DateTime)base.DataSet.Tables[tblAdjustment.TableName].Rows[0]["ADJUSTMENT_DATE"];
                    return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + dt.Day.ToString().PadLeft(2, '0') +
                        " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + dt.Month.ToString().PadLeft(2, '0') +
                        " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") +" " + dt.Year.ToString();
               
            }
            // Names with no case, including any added to the list without a matching case, yield
            // an empty string.
            return "";
        }
        /// <summary>
        /// Every name listed here has a matching case in GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList lstPara = new ArrayList();

            lstPara.Add("COMPANY_NAME");
            lstPara.Add("COMPANY_ADDRESS");
            lstPara.Add("COMPANY_PHONE");
            lstPara.Add("COMPANY_FAX");
            lstPara.Add("COMPANY_TAX_FILE_NUMBER");           
            lstPara.Add("STRING_ADJUST_DATE");
            lstPara.Add("ADJUST_DATE");
            lstPara.Add("ORGANIZATION_ID");
            lstPara.Add("PR_DETAIL_ID");
            lstPara.Add("PR_DETAIL_NAME");
            return lstPara;
        }
    }
}

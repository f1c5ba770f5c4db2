using System;
using GARRERIA.Base.Utilities;
namespace GARRERIA.AccUI.Vat
{
    public sealed partial class Rpt_Tkvat : GARRERIA.Base.Forms.TransactionOutput
    {
        private System.ComponentModel.Container components = null;
        private System.Data.DataSet mDataSet;
        private string mReportPeriod;

        public Rpt_Tkvat()
        {
            InitializeComponent();
        }
        public Rpt_Tkvat(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename,string reportperiod, string filename, int numberblank)
            : base(ftsmain, null,null, tablename, filename, numberblank)
        {
            mReportPeriod = reportperiod;
            mDataSet = ds;
            InitializeComponent();          
            this.SetDataSource();
            this.SetParameter();
        }
      

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.DataSet = new System.Data.DataSet();
            System.Data.DataTable dt = mDataSet.Tables[tablename].Copy();
            dt.TableName = tablename;
            DataSet.Tables.Add(dt);
            this.DataSource = this.DataSet;
            this.DataMember = tablename;
            this.DataSet.Tables[tablename].PrimaryKey = new System.Data.DataColumn[] { this.DataSet.Tables[tablename].Columns["ID_FIELD"] };
        }


        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return ((this).GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME")).ToString().Trim();
                case "COMPANY_ADDRESS":
                    return ((this).GARRERIAMain.SystemVars.GetSystemVar("ADDRESS")).ToString().Trim();
                case "DISTRICT":
                    return ((this).GARRERIAMain.SystemVars.GetSystemVar("DISTRICT")).ToString().Trim();
                case "CITY":
                    return ((this).GARRERIAMain.SystemVars.GetSystemVar("CITY")).ToString().Trim();
                case "PHONE_NUMBER":
                    return ((this).GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER")).ToString().Trim();
                case "FAX":
                    return ((this).GARRERIAMain.SystemVars.GetSystemVar("FAX")).ToString().Trim();
                case "EMAIL":
                    return ((this).GARRERIAMain.SystemVars.GetSystemVar("EMAIL")).ToString().Trim();
                case "TAX_FILE_NUMBER":
                    return ((this).GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER")).ToString().Trim();
                case "REPORT_PERIOD":
                    return mReportPeriod;
                case "ID_11":
                    return this.GetValue("11");
                case "ID_12":
                    return this.GetValue("12");
                case "ID_13":
                    return this.GetValue("13");
                case "ID_14":
                    return this.GetValue("14");
                case "ID_15":
                    return this.GetValue("15");
                case "ID_16":
                    return this.GetValue("16");
                case "ID_17":
                    return this.GetValue("17");
                case "ID_18":
                    return this.GetValue("18");
                case "ID_19":
                    return this.GetValue("19");
                case "ID_20":
                    return this.GetValue("20");
                case "ID_21":
                    return this.GetValue("21");
                case "ID_22":
                    return this.GetValue("22");
                case "ID_23":
                    return this.GetValue("23");
                case "ID_24":
                    return this.GetValue("24");
                case "ID_25":
                    return this.GetValue("25");
                case "ID_26":
                    return this.GetValue("26");
                case "ID_27":
                    return this.GetValue("27");
                case "ID_28":
                    return this.GetValue("28");
                case "ID_29":
                    return this.GetValue("29");
                case "ID_30":
                    return this.GetValue("30");
                case "ID_31":
                    return this.GetValue("31");
                case "ID_32":
                    return this.GetValue("32");
                case "ID_33":
                    return this.GetValue("33");
                case "ID_34":
                    return this.GetValue("34");
                case "ID_35":
                    return this.GetValue("35");
                case "ID_36":
                    return this.GetValue("36");
                case "ID_37":
                    return this.GetValue("37");
                case "ID_38":
                    return this.GetValue("38");
                case "ID_39":
                    return this.GetValue("39");
                case "ID_40":
                    return this.GetValue("40");
                case "ID_41":
                    return this.GetValue("41");
                case "ID_42":
                    return this.GetValue("42");
                case "ID_43":
                    return this.GetValue("43");

                default: return "";
            }
        }
        private string GetValue(string id)
        {
            System.Data.DataRow dr = this.DataSet.Tables[tablename].Rows.Find(id);
            if (dr != null)
                return Functions.ConvertToString((decimal)dr["C1"], decimalsymbol, thousandsymbol);
            return string.Empty;
        }
        public override System.Collections.ArrayList GetPrarameterList()
        {
            return new System.Collections.ArrayList(){"COMPANY_NAME",
                                                    "COMPANY_ADDRESS",
                                                    "DISTRICT",
                                                    "CITY",
                                                    "PHONE_NUMBER",
                                                    "FAX",
                                                     "EMAIL",
                                                      "TAX_FILE_NUMBER"
                                                       };
        }
    }
}

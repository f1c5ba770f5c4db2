/*
 * Builds a yearly maintenance-plan report with one summary row per asset code. The constructors
 * store the year, organization and asset-type inputs, then call LoadData. LoadData queries asset
 * usage joined with maintenance dates and reshapes the rows into a table whose twelve month
 * columns hold the day of each maintenance date. That table, named MaintenanceSumaryChart, is
 * added to myDataExport, which SetDataSource hands to the base report. GetParameter and
 * GetPrarameterList supply header values, mostly read from system variables, plus a localized text
 * for today's date.
 */
#pragma warning disable
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using DevExpress.Utils;
using DevExpress.Utils.Drawing;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.ComponentModel;
using System;


namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
      /// <summary>
    /// Summary description for Rpt_Assets_Maintanance_Plan.
    /// </summary>
    public partial class Rpt_Assets_Maintanance_Plan : GARRERIA.Base.Forms.TransactionOutput
    {
         /// <summary>
         /// Zero means no year was supplied; LoadData then fills NGAY_SD from beginMonth.Year
         /// instead of this value.
         /// </summary>
         private int myYear = 0;
        private DataSet myDataExport;
        private DbCommand myDbCommand;
        /// <summary>
        /// Selects which query branch LoadData builds; only the four-argument constructor sets it
        /// to true.
        /// </summary>
        private bool myDistinct = false;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// When left empty, LoadData adds no CO_CBU condition to the SQL text.
        /// </summary>
        string organization = string.Empty;
        string assets_type = string.Empty;
        string filter = string.Empty;
    
        /// <summary>
        /// JSON filter definition holding one "and" list with a single decimal equality comparison
        /// on the CO_CBU field.
        /// </summary>
        public string mOrganizationFilter =
            "[{\"type\":\"list\",\"operator\":\"and\",\"list\":[{\"type\":\"compare\",\"valtype\":\"decimal\",\"operator\":\"=\",\"field\":\"CO_CBU\",\"value\":\"-1\"}]}]";
        public Rpt_Assets_Maintanance_Plan()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The fields are assigned and myDataExport is created before LoadData runs, because
        /// LoadData reads the year, organization and asset type and then adds its table to
        /// myDataExport.
        /// </summary>
        public Rpt_Assets_Maintanance_Plan(GARRERIAMain garreriaMain,string filename,int numberblank,int Year,string organization,string assets_Type)
            : base(garreriaMain, null, null, "Rpt_Assets_Maintanance_Plan", filename, numberblank)
        {
            myYear = Year;
            this.organization = organization;
            this.assets_type = assets_Type ;
            myDataExport = new DataSet();
            InitializeComponent();
            this.LoadData(null);
            this.SetDataSource();
            this.SetParameter();
        }
        /// <summary>
        /// Leaves organization and asset type empty and myYear at zero, so LoadData adds no
        /// organization filter and NGAY_SD gets beginMonth.Year.
        /// </summary>
        public Rpt_Assets_Maintanance_Plan(GARRERIAMain garreriaMain, string filename, int numberblank,bool distinct)
            : base(garreriaMain, null, null, "Rpt_Assets_Maintanance_Plan", filename, numberblank)
        {
            myDistinct = distinct;
            myDataExport = new DataSet();
            InitializeComponent();
            this.LoadData(null);
            this.SetDataSource();
            this.SetParameter();
        }
      
        /// <summary>
        /// Picks a SQL statement from myDistinct and assets_type and loads the rows. It then folds
        /// them into one output row per AS_LA_TSCD and adds the result to myDataExport. The data
        /// argument is not read.
        /// </summary>
        public void LoadData(DataTable data)
        {
            string sql = string.Empty;
            string filterOrg = string.Empty;
            DateTime beginMonth = DateTime.Today;
            DateTime endMonth = DateTime.Today;
            // The placeholder @co_cbu appears in the SQL text only when an organization was given,
            // though the parameter itself is added in every branch.
            if (!string.IsNullOrEmpty(organization))
            {
                filterOrg = " AND CO_CBU = @co_cbu"; 
            }
            DbCommand command;
            if (myDistinct)
            {
                int montF = 1;
                // Here beginMonth becomes the value Functions.DayStartOfMonth returns for month 1
                // of the current year; its Year later fills NGAY_SD when myYear is zero.
                beginMonth = Functions.DayStartOfMonth(montF, DateTime.Now.Year);
                int montE = 12;
                DateTime endMont = Functions.DayEndOfMonth(montE, DateTime.Now.Year);
                // With no asset type, the distinct AS_LA_TSCD codes from HR_ASS_BTSXNGAY whose
                // AS_LA_TSKT is 0 and whose AS_NGAY_BTSC lies between 1 and 31 are joined into one
                // comma-separated string.
                if (string.IsNullOrEmpty(assets_type) || string.IsNullOrEmpty(assets_type) || assets_type == null)
                {
                    sql = "SELECT DISTINCT(AS_LA_TSCD) FROM HR_ASS_BTSXNGAY " +
                              "WHERE (AS_LA_TSKT=0) AND (AS_NGAY_BTSC " +
                            "BETWEEN 1 AND 31)";
                    DbCommand LsDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    DataTable LsMyData = GARRERIAMain.DbMain.LoadDataTable(LsDbCommand, "EMP_NO");
                    string mStrEmp_No = "";
                    foreach (DataRow myrow in LsMyData.Rows)
                    {
                        mStrEmp_No = mStrEmp_No + myrow["AS_LA_TSCD"].ToString() + ",";
                        // On the last row its AS_LA_TSCD is appended a second time after the comma.
                        // For example, values A and B give "A,B,B".
                        if (LsMyData.Rows.IndexOf(myrow) == LsMyData.Rows.Count - 1)
                        {

                            mStrEmp_No = mStrEmp_No + myrow["AS_LA_TSCD"].ToString();
                        }
                    }
                  
                    sql = "SELECT vwAS_LA_HDSD.AS_LA_ID, vwAS_LA_HDSD.AS_LA_TSCD," +
                      "vw_HR_ASS_BTSCTIETNAM.NGAY_SDUNG_LT, vwAS_LA_HDSD.AS_LA_TGSD_NGAY," +
                      "vwAS_LA_HDSD.CO_CBU, vwAS_LA_DATA.CO_CBU_NAME," +
                      "vwAS_LA_HDSD.LOC_ID,vw_HR_ASS_BTSCTIETNAM.NGAY_BTSC," +
                      "vwAS_LA_HDSD.AS_LA_HDSD_EMP, vwAS_LA_DATA.AS_LA_NAME," +
                      "vwAS_LA_DATA.AS_LA_TKHAO,vw_HR_ASS_BTSCTIETNAM.CHUKY, OPS_TIME_BEGIN FROM vwAS_LA_HDSD" +
                      " JOIN vwAS_LA_DATA ON vwAS_LA_DATA.AS_LA_DATA_CD=vwAS_LA_HDSD.AS_LA_DATA_CD" +
                      " JOIN vw_HR_ASS_BTSCTIETNAM ON vw_HR_ASS_BTSCTIETNAM.AS_LA_DATA_CD=vwAS_LA_HDSD.AS_LA_DATA_CD" +
                      " WHERE (vwAS_LA_HDSD.AS_LA_TGSD_EMP = 0 OR vwAS_LA_HDSD.AS_LA_TGSD_EMP IS NULL)" + filterOrg;
                    // The comma-separated code string is passed as @chukybaotri, and the year of
                    // beginMonth is passed as NGAY_BTSC.
                    command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(command,"@co_cbu",DbType.AnsiString,this.organization);
                    GARRERIAMain.DbMain.AddInParameter(command,"NGAY_BTSC",DbType.Int32,beginMonth.Year);
                    GARRERIAMain.DbMain.AddInParameter(command,"@chukybaotri",DbType.AnsiString,mStrEmp_No);
                }
                else
                {
                    // Same SELECT as the branch above, but the supplied asset type string is
                    // passed as @chukybaotri instead of a collected code list.
                    sql = "SELECT vwAS_LA_HDSD.AS_LA_ID, vwAS_LA_HDSD.AS_LA_TSCD," +
                    "vw_HR_ASS_BTSCTIETNAM.NGAY_SDUNG_LT, vwAS_LA_HDSD.AS_LA_TGSD_NGAY," +
                    "vwAS_LA_HDSD.CO_CBU, vwAS_LA_DATA.CO_CBU_NAME," +
                    "vwAS_LA_HDSD.LOC_ID,vw_HR_ASS_BTSCTIETNAM.NGAY_BTSC," +
                    "vwAS_LA_HDSD.AS_LA_HDSD_EMP, vwAS_LA_DATA.AS_LA_NAME," +
                    "vwAS_LA_DATA.AS_LA_TKHAO,vw_HR_ASS_BTSCTIETNAM.CHUKY, OPS_TIME_BEGIN FROM vwAS_LA_HDSD" +
                    " JOIN vwAS_LA_DATA ON vwAS_LA_DATA.AS_LA_DATA_CD=vwAS_LA_HDSD.AS_LA_DATA_CD" +
                    " JOIN vw_HR_ASS_BTSCTIETNAM ON vw_HR_ASS_BTSCTIETNAM.AS_LA_DATA_CD=vwAS_LA_HDSD.AS_LA_DATA_CD" +
                    " WHERE (vwAS_LA_HDSD.AS_LA_TGSD_EMP = 0 OR vwAS_LA_HDSD.AS_LA_TGSD_EMP IS NULL)" + filterOrg;
                    command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(command, "@co_cbu", DbType.AnsiString, this.organization);
                    GARRERIAMain.DbMain.AddInParameter(command, "NGAY_BTSC", DbType.Int32, beginMonth.Year);
                    GARRERIAMain.DbMain.AddInParameter(command, "@chukybaotri", DbType.AnsiString, this.assets_type);
                }
            }
            else
            {
                // Non-distinct path: beginMonth stays DateTime.Today, and myYear rather than the
                // current year is passed as NGAY_BTSC.
                sql = "SELECT vwAS_LA_HDSD.AS_LA_ID, vwAS_LA_HDSD.AS_LA_TSCD," +
                "vw_HR_ASS_BTSCTIETNAM.NGAY_SDUNG_LT, vwAS_LA_HDSD.AS_LA_TGSD_NGAY," +
                "vwAS_LA_HDSD.CO_CBU, vwAS_LA_DATA.CO_CBU_NAME," +
                "vwAS_LA_HDSD.LOC_ID," + "vw_HR_ASS_BTSCTIETNAM.NGAY_BTSC," +
                "vwAS_LA_HDSD.AS_LA_HDSD_EMP, vwAS_LA_DATA.AS_LA_NAME," +
                "vwAS_LA_DATA.AS_LA_TKHAO,vw_HR_ASS_BTSCTIETNAM.CHUKY,OPS_TIME_BEGIN FROM vwAS_LA_HDSD" +
                " JOIN vwAS_LA_DATA ON vwAS_LA_DATA.AS_LA_DATA_CD=vwAS_LA_HDSD.AS_LA_DATA_CD" +
                " JOIN vw_HR_ASS_BTSCTIETNAM ON vw_HR_ASS_BTSCTIETNAM.AS_LA_DATA_CD=vwAS_LA_HDSD.AS_LA_DATA_CD" +
                " WHERE (vwAS_LA_HDSD.AS_LA_TGSD_EMP = 0 OR vwAS_LA_HDSD.AS_LA_TGSD_EMP IS NULL) " + filterOrg;
                command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(command, "@co_cbu", DbType.AnsiString, this.organization);
                GARRERIAMain.DbMain.AddInParameter(command, "NGAY_BTSC", DbType.Int32, myYear);
                GARRERIAMain.DbMain.AddInParameter(command, "@chukybaotri", DbType.AnsiString, this.assets_type);
            }
            // mPubTable holds every usage and maintenance row; the loops below group it by
            // AS_LA_TSCD.
            DataTable mPubTable = GARRERIAMain.DbMain.LoadDataTable(command, "Rpt_Assets_Maintanance_Plan");
            foreach (DataRow mypubRow in mPubTable.Rows)
            {
                // Overwrites NGAY_SDUNG_LT with the decimal sum of three columns, e.g. 2 + 3 + 1
                // gives 6. This value is what later gets summed into AS_LA_TGSD_NGAY.
                mypubRow["NGAY_SDUNG_LT"] = (Convert.ToDecimal(mypubRow["AS_LA_TSKHO"]) + Convert.ToDecimal(mypubRow["AS_LA_HDSD_GGIO"])) + Convert.ToDecimal(mypubRow["AS_SL_MAY"]);
            }
            // Runs the same SQL text a second time with only the organization parameter. The result is used only to
            // pick the BLACK or YELLOW flag per asset.
            DbCommand commandAll = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(commandAll, "@co_cbu", DbType.AnsiString, this.organization);
            DataTable mPUBDataTable = GARRERIAMain.DbMain.LoadDataTable(commandAll, "AS_LA_HDSD");
            // Distinct here compares DataRow references, not codes, so the list can still hold
            // repeated codes until the second Distinct further down.
            List<string> id = mPubTable.AsEnumerable().Distinct()
                  .Select(data1 => data1.Field<string>("AS_LA_TSCD")).ToList();

            // Output layout: sequence number, asset code, four flag columns, twelve month columns,
            // then PHUKIEN, the decimal AS_LA_TGSD_NGAY total and the year in NGAY_SD.
            DataTable dataMaintenance = new DataTable();
            DataColumn column = dataMaintenance.Columns.Add("STT");
            DataColumn seconds = dataMaintenance.Columns.Add("AS_LA_TSCD");
            DataColumn QTY = dataMaintenance.Columns.Add("DATE_DISTANCE");
            DataColumn COLOR = dataMaintenance.Columns.Add("COLOR");
            DataColumn BLACK = dataMaintenance.Columns.Add("BLACK");
            DataColumn YELLOW = dataMaintenance.Columns.Add("YELLOW"); 
            // Month columns are named "1" to "12" so that a date's Month.ToString() can address
            // them directly.
            for (int jj = 1; jj < 13; jj += 1)
            {
                DataColumn DD_I = dataMaintenance.Columns.Add(jj.ToString());
            }
            DataColumn ASS_LA_NAME = dataMaintenance.Columns.Add("PHUKIEN");
            DataColumn AS_LA_TGSD_NGAY = dataMaintenance.Columns.Add("AS_LA_TGSD_NGAY", System.Type.GetType("System.Decimal"));
            DataColumn NGAY_SD = dataMaintenance.Columns.Add("NGAY_SD");
            // Removes repeated codes so that each asset code yields exactly one output row.
            id = id.Distinct().ToList();
            int i = 1;
            foreach (string ids in id)
            {
                // Every code in id was read from mPubTable, so this selection has at least one row
                // and CopyToDataTable has data to copy.
                DataTable mypubRow = mPubTable.Select("AS_LA_TSCD ='" + ids + "'").CopyToDataTable();
                DataRow newRow = dataMaintenance.NewRow();
                // If the second query's first row for this code has an empty BLACK value, "Black"
                // goes into BLACK; otherwise, or when that query returned nothing, it goes into
                // YELLOW.
                if (mPUBDataTable.Rows.Count > 0)
                {
                    if (mPUBDataTable.Select("AS_LA_TSCD ='" + ids + "'").CopyToDataTable().Rows[0]["BLACK"].ToString() == string.Empty)
                    {
                        newRow["BLACK"] = "Black";
                    }
                    else
                    { 
                    newRow["YELLOW"] = "Black";
                    }
                }
                else
                {
                    newRow["YELLOW"] = "Black";
                }
                    // STT is a running number starting at 1, in the order the codes appear in id.
                    newRow["STT"] = i;
                newRow["AS_LA_TSCD"] = mypubRow.Rows[0]["AS_LA_TSCD"];
                newRow["PHUKIEN"] = "";
                // A year of zero means no year was passed in, so the year of beginMonth is shown
                // instead.
                if (myYear == 0)
                {
                    newRow["NGAY_SD"] = beginMonth.Year;
                }
                else
                {
                    newRow["NGAY_SD"] = myYear;
                }
                // An iRepeat value of "COLOR" marks the COLOR column; any other value marks
                // DATE_DISTANCE.
                if (mypubRow.Rows[0]["iRepeat"].ToString() == "COLOR")
                {
                    newRow["COLOR"] = "Black";
                }
                else
                {
                    newRow["DATE_DISTANCE"] = "Black";
                }
                decimal Times = 0;
                foreach (DataRow myrow in mypubRow.Rows)
                {
                    // Each maintenance date writes its day into the column of its month, e.g. 15
                    // March goes into column "3" as "15". When two dates fall in the same month,
                    // the later row overwrites the earlier.
                    DateTime ACTUAL_DATE = Convert.ToDateTime(myrow["NGAY_BTSC"]);
                    string mtext = ACTUAL_DATE.Month.ToString();
                    if (dataMaintenance.Columns.Contains(mtext))
                    {
                        newRow[mtext] = ACTUAL_DATE.Day.ToString();
                    }
                    // Sums NGAY_SDUNG_LT over all rows of this asset, e.g. 6 and 4 give a total of
                    // 10 in AS_LA_TGSD_NGAY.
                    Times = Convert.ToDecimal(myrow["NGAY_SDUNG_LT"]) + Times;
               
                }
                i += 1;
                newRow["AS_LA_TGSD_NGAY"] = Times;
                dataMaintenance.Rows.Add(newRow);

            }
            // The table name set here identifies the table inside myDataExport.
            dataMaintenance.TableName =  "MaintenanceSumaryChart";
            myDataExport.Tables.Add(dataMaintenance);
        }
        /// <summary>
        /// Binds the report to the DataSet filled by LoadData and selects the table named by the
        /// inherited tablename as the data member.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = myDataExport;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Resolves a report parameter by name. The five VP_ names are read from system variables
        /// and trimmed, and VP_DATE becomes a localized date text.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            DataRow myrow = null;

            if (myDataExport.Tables[tablename].Rows.Count > 0)
                myrow = myDataExport.Tables[tablename].Rows[0];

            if (paraname ==VP_FROM_DT)
            {
                return GARRERIAMain.SystemVars.GetSystemVar(VP_FROM_DT).ToString().Trim();
            }
            if (paraname == VP_TO_DT)
            {
                return GARRERIAMain.SystemVars.GetSystemVar(VP_TO_DT).ToString().Trim();
            }
            if (paraname == VP_CO_CBU)
            {
                return GARRERIAMain.SystemVars.GetSystemVar(VP_CO_CBU).ToString().Trim();
            }
            if (paraname == VP_LANGUAGE)
            {
                return GARRERIAMain.SystemVars.GetSystemVar(VP_LANGUAGE).ToString().Trim();
            }
            if (paraname == VP_UNIT_CODE)
            {
                return GARRERIAMain.SystemVars.GetSystemVar(VP_UNIT_CODE).ToString().Trim();
            }

            // Builds an eleven-part array of alternating localized labels and today's values, with
            // day and month padded to two digits, and passes it to cStrFmtGen.AddTexts.
            if (paraname == "VP_DATE")
            {
                string[] para = new string[11];

                para[0] = GARRERIAMain.MsgManager.Localize("THE");
                para[1] = "";
                para[2] = DateTime.Today.Day.ToString("00");
                para[3] = "";
                para[4] = GARRERIAMain.MsgManager.Localize("MONTH");
                para[5] = "";
                para[6] = DateTime.Today.Month.ToString("00");
                para[7] = "";
                para[8] = GARRERIAMain.MsgManager.Localize("YEAR");
                para[9] = "";
                para[10] = DateTime.Today.Year.ToString();

                return cStrFmtGen.AddTexts(para);
            }

            
            // Any parameter name not matched above yields an empty string.
            return "";
        }

        /// <summary>
        /// Lists the same six parameter names that GetParameter recognizes, in the order they are
        /// added.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();

            int pos1 = parameterNames.Add( VP_FROM_DT);
            int pos2 = parameterNames.Add( VP_TO_DT);
            int pos3 = parameterNames.Add( VP_CO_CBU);
            int pos4 = parameterNames.Add( VP_LANGUAGE);
            int pos5 = parameterNames.Add( VP_UNIT_CODE);
            int pos6 = parameterNames.Add( "VP_DATE");

            return parameterNames;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then lets the
        /// base class release its own resources.
        /// </summary>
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

    }
    }
#pragma warning restore

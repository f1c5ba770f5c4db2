/*
 * Builds a recruitment notice report from rows loaded by recruitment id, rewrites each start date
 * as label-and-number text, and fills its parameters from system variables, localized text and
 * today's date. Both constructors load the data and then set parameters; the constructor without
 * an id queries with an empty id. SetSubReport attaches a separate documents report.
 * GetPrarameterList and GetParameter cover the same nine names, so a name added to one needs a
 * match in the other.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraReports.UI;
using System.Data.Common;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    public class Rpt_Recruitment_Notice : TransactionOutput
    {

        #region Fields


        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Filter value for the query; stays empty when the shorter constructor is used.
        /// </summary>
        private string _recruitment_id = string.Empty;


        #endregion

        #region Constructors
        public Rpt_Recruitment_Notice()
        {
            InitializeComponent();
        }

        public Rpt_Recruitment_Notice(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {            
            SetDataSource();
            SetParameter();
        }

        public Rpt_Recruitment_Notice(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, string recruitment_id)
    : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            // Set before SetDataSource, which passes it as the query parameter.
            this._recruitment_id = recruitment_id;
            SetDataSource();
            SetParameter();
        }

        #endregion

        #region Methods

        #region SetDataSource

        public override void SetDataSource()
        {

            #region 1.0 Get dataSource
            DataSet = new DataSet();
            // The command text comes from a string table entry with the built parameter name
            // appended at its end, so that entry must end where the recruitment id value belongs.
            string sqlCommand = StringTable.Get(1035193) + GARRERIAMain.BuildParameterName("@recruitment_id");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@recruitment_id", DbType.String, _recruitment_id);
            if (DataTable != null)
            {
                // Empties the table object passed to the constructor before the reference is
                // replaced, so the caller's table holds no rows afterwards.
                DataTable.Clear();
            }
            DataTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, tablename);

            
            // Rows whose start date is empty keep it unchanged.
            foreach (DataRow dr in DataTable.Rows)
            {

                #region 1.1 Start date

              
                if (DataTable.Rows.Count > 0 && !string.IsNullOrEmpty(dr["startdate"].ToString()))
                {
                    // DateTime.Parse follows the current culture. An empty value is left as it is;
                    // a non-date value throws FormatException and stops the whole data load.
                    DateTime startdate = DateTime.Parse(dr["startdate"].ToString());


                    // The day, month and year numbers follow their label words with no spaces. A
                    // start date with day 7 and month 4 becomes text that begins "ngày7tháng4năm",
                    // followed by the year.
                    dr["startdate"] = string.Concat(new string[] { "ngày", startdate.Day.ToString(), "tháng", startdate.Month.ToString(), "năm", startdate.Year.ToString() });

                }

                #endregion


                dr.EndEdit();
            }


            // Marks the rewritten rows as unchanged, so the formatted text becomes both the
            // current and the original value.
            DataTable.AcceptChanges();
            DataSource = DataTable;

            #endregion
        }

        public override void SetSubReport(XRSubreport subrpt)
        {
            // The template folder sits under the path returned by GetPathName. The documents
            // report gets no data table and 5 as its last argument.
            string template_dir = GARRERIA.Base.Utilities.Functions.GetPathName() + "Template";
            Rpt_Rc_Documents report = new Rpt_Rc_Documents(GARRERIAMain, null, "Rpt_Rc_Documents", template_dir, 5);
            subrpt.ReportSource = report;
        }

        /// <summary>
        /// Six names are read from system variables and trimmed. Title and Date are built from
        /// localized text, and UserName comes from the user info. Any other name yields an empty
        /// string; names must match exactly, including case.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {

                case "Hr_Recruitment_IntroconfCanaddress":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "Hr_recruitment_IntroconfCanlevel":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "Hr_recruitment_IntroconfCandepartment":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "Hr_recruitment_Decisionplace":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "Hr_recruitment_IntroconfCandate":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "Hr_recruitment_IntroconfCantel":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();

                case "Title":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("ThongBaoTuyenDung", "ThongBaoTuyenDung");
                case "Date":
                    // A "*" follows each part: three localized labels, each before today's day,
                    // month or year. Day 7 and month 4 give a label, "*7*", a label, "*4*", a
                    // label, then the year and a final "*".
                    string[] value = {GARRERIAMain.MsgManager.Localize("1035198"),
                              "*",
                              DateTime.Today.Day.ToString(),
                              "*",
                              GARRERIAMain.MsgManager.Localize("1035200"), 
                              "*",
                              DateTime.Today.Month.ToString(),
                              "*",
                              GARRERIAMain.MsgManager.Localize("1035202"),                    
                              "*",
                              DateTime.Today.Year.ToString(),
                              "*"
                              };
                    return string.Concat(value);
                case "UserName":
                    return GARRERIAMain.UserInfo.UserName;
            }
            return "";
        }


        /// <summary>
        /// Holds the nine names GetParameter handles, in a different order from the switch, with
        /// IntroconfCandate last.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arraylist = new ArrayList();
            arraylist.Add("Hr_Recruitment_IntroconfCanaddress");
            arraylist.Add("Hr_recruitment_IntroconfCanlevel");
            arraylist.Add("Hr_recruitment_IntroconfCandepartment");
            arraylist.Add("Hr_recruitment_Decisionplace");
            arraylist.Add("Hr_recruitment_IntroconfCantel");
            arraylist.Add("Title");
            arraylist.Add("Date");
            arraylist.Add("Hr_recruitment_IntroconfCandate");
            arraylist.Add("UserName");
            return arraylist;
        }

        #endregion

        #region Dispose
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
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion

    }
}

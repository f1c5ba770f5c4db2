/*
 * A report form that fills a DataSet from the HRM database, binds it as the report source and
 * supplies header values by parameter name. Each data constructor stores its selector arguments,
 * creates the DataSet, then calls LoadData, SetDataSource and SetParameter in that order, so rows
 * exist under the table named by tablename before binding. LoadData chooses the source: a stored
 * procedure filtered by user and device when both strings are set, otherwise a capped distinct
 * query when the flag is set, otherwise nothing is loaded. GetParameter maps each name to a system
 * variable, an employee lookup or a localized date phrase.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using DevExpress.XtraReports.UI;
using GARRERIA.Base;
using System.Web;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.Systems
{
    public class Rpt_Template_Del_Active : GARRERIA.Base.Forms.TransactionOutput
    {

        #region Variables
        string _keydevice;
        string _userid;
        DataSet _data;
        /// <summary>
        /// Only read when the key device and user id are not both set.
        /// </summary>
        bool _distinct;
        private IContainer components;
        #endregion
        /// <summary>
        /// Creates only the component container; no DataSet is created and nothing is loaded.
        /// </summary>
        public Rpt_Template_Del_Active()
        {
            InitializeComponent();
        }
        public Rpt_Template_Del_Active(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string keydevice, string userid)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _keydevice = keydevice;
            _userid = userid;
            _data = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// This overload never sets the key device or user id, so they stay null and LoadData falls
        /// to the distinct branch.
        /// </summary>
        public Rpt_Template_Del_Active(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _distinct = distinct;
            _data = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public void LoadData()
        {
            string sqlSelect = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            
            // Both values must be non-null; if either is missing the procedure branch is skipped.
            if (_keydevice != null && _userid != null)
            {
               
                sqlSelect = "HRM.usp_Rpt_Report_Del_Active";
                dbCommand = GARRERIAMain.DbMain.GetStoredProcCommand(sqlSelect);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@USER", DbType.String, _userid);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@KEYDEVICE", DbType.String, _keydevice);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _data, tablename);
                // Returning here stops the distinct query from also loading rows into the same
                // table.
                return;
            }
            
            // With the flag false and no user/device pair, the DataSet keeps no table, and the
            // report binds to an empty set.
            if (_distinct)
            {
                // Duplicates are removed before the cap, so at most 100 distinct rows come back.
                sqlSelect = "Select distinct top(100) * from Hr_Attend_Machine_Emp_Log ";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _data, tablename);
            }

            
        }
        public override void SetDataSource()
        {
            this.DataSource = _data;
            // The member name must match the table name LoadData used, or the report finds no
            // rows.
            this.DataMember = tablename;

        }
        protected override string GetParameter(string paraname)
        {
            // Any name without a case, including @CompanyCode and @CompanyName, reaches the final
            // return and yields an empty string.
            switch (paraname)
            {
                case "@La":
                    return (this.GARRERIAMain.SystemVars["@La"]).ToString().Trim();

                case "@Country":
                    return (this.GARRERIAMain.SystemVars["Country"]).ToString().Trim();

                case "@State":
                    return (this.GARRERIAMain.SystemVars["@State"]).ToString().Trim();

                case "@Region":
                    return (this.GARRERIAMain.SystemVars["@Region"]).ToString().Trim();

                case "@Counties":
                    return (this.GARRERIAMain.SystemVars["Counties"]).ToString().Trim();

                case "@Date":
                    return (this.GARRERIAMain.SystemVars["Date"]).ToString().Trim();

                case "@Time":
                    return (this.GARRERIAMain.SystemVars["Time"]).ToString().Trim();

                case "@Username":
                    // The current user's id from system variables is the key for the employee name
                    // lookup.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(base.GARRERIAMain, this.GARRERIAMain.SystemVars["User"].ToString().Trim());

                case "@Position":
                    // Looks up the user's position as of today's date.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(base.GARRERIAMain, this.GARRERIAMain.SystemVars["User"].ToString().Trim(), System.DateTime.Today);
                case "@Date_Company":
                    string[] str1;
                    // Joins three localized words with today's numbers, e.g. day 5 and month 3
                    // give the day word, "5", the month word, "3", the year word and the year,
                    // single-spaced.
                    str1 = new string[] {
                        this.GARRERIAMain.MsgManager.Localize("ngày"),
                        " ",
                        DateTime.Today.Day.ToString(),
                        " ",
                        this.GARRERIAMain.MsgManager.Localize("tháng"),
                        " ",
                        DateTime.Today.Month.ToString(),
                        " ",
                        this.GARRERIAMain.MsgManager.Localize("năm"),
                        " ",
                        DateTime.Today.Year.ToString()
                    };
                    return string.Concat(str1);

            }
            return "";
        }

        /// <summary>
        /// Lists twelve names in a fixed order; GetParameter answers ten of them.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            parameterNames.Add("@La");
            parameterNames.Add("@Country");
            parameterNames.Add("@State");
            parameterNames.Add("@Region");
            parameterNames.Add("@Counties");
            parameterNames.Add("@Date");
            parameterNames.Add("@Time");
            parameterNames.Add("@CompanyCode");
            parameterNames.Add("@Date_Company");
            parameterNames.Add("@CompanyName");
            parameterNames.Add("@Username");
            parameterNames.Add("@Position");
            return parameterNames;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal frees the container; the base class always disposes
            // afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}

/*
 * Builds an employee permission report: the constructor runs the GetDisplayEmployeePermission
 * stored procedure for a date range and permission type, loads the rows into a DataSet table named
 * by tablename, and binds that table as the report's data source. GetParameter maps header names
 * to values from system variables, the signed-in user, the organization table and the date range,
 * and GetPrarameterList lists the names offered. Loading must run before SetDataSource, because
 * binding reads _dataSet and tablename, and spGetDataSource may replace the dates that
 * GetParameter later formats.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using System.Collections;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public class Rpt_Hr_Employee_Permission : TransactionOutput
    {
        DateTime _dayStart;
        DateTime _dayEnd;
        private DataSet _dataSet;
        private DbCommand _dbCommandDataSource;
        private bool isDistint = false;

        /// <summary>
        /// Defaults to the SQL condition (1=1), which matches every row.
        /// </summary>
        public string mOrganizationFilter = "(1=1)";
        private string _typePermission = String.Empty;

        /// <summary>
        /// required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Rpt_Hr_Employee_Permission(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DateTime dayStart, DateTime dayEnd, string typePermission = "")
              : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this._dayStart = dayStart;
            this._dayEnd = dayEnd;
            _typePermission = typePermission;
            _dataSet = new DataSet();
            InitializeComponent();
            spGetDataSource();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// This constructor leaves _dayStart and _dayEnd at DateTime.MinValue, so spGetDataSource
        /// picks the default period.
        /// </summary>
        public Rpt_Hr_Employee_Permission(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
              : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            isDistint = distinct;
            _dataSet = new DataSet();
            InitializeComponent();
            spGetDataSource();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Creates the command, settles the date range, adds the three input parameters and fills
        /// _dataSet in one call, so it runs once per constructor.
        /// </summary>
        void spGetDataSource()
        {
            string strSql = "GetDisplayEmployeePermission";

            this._dbCommandDataSource = this.GARRERIAMain.DbMain.GetStoredProcCommand(strSql);

            // If either bound is unset, both are replaced by a period from the 26th of last month
            // to the 25th of this month, based on server time. A run in March gives 26 February to
            // 25 March, and the day of the month does not change the result.
            if (_dayStart == DateTime.MinValue || _dayEnd == DateTime.MinValue)
            {
                DateTime now = Functions.GetDateTimeServer(this.GARRERIAMain);
                // January wraps back to December of the previous year; in every other month the
                // year is kept and the month goes down by one.
                DateTime startDay = new DateTime((now.Month == 1) ? (now.Year - 1) : now.Year, (now.Month == 1) ? 12 : now.Month - 1, 26);
                DateTime dayEnd = startDay.AddMonths(1).AddDays(-1);
                _dayStart = startDay;
                _dayEnd = dayEnd;
            }

            GARRERIAMain.DbMain.AddInParameter(this._dbCommandDataSource, "@DayStart", DbType.DateTime, _dayStart);
            GARRERIAMain.DbMain.AddInParameter(this._dbCommandDataSource, "@DayEnd", DbType.DateTime, _dayEnd);
            GARRERIAMain.DbMain.AddInParameter(this._dbCommandDataSource, "@PermissionType", DbType.String, _typePermission);

            // The result is stored as the table named tablename, which SetDataSource then uses as
            // DataMember.
            GARRERIAMain.DbMain.LoadDataSet(this._dbCommandDataSource, _dataSet, tablename);
        }
        #region chèn tham số từ form vào báo cáo

        public override void SetDataSource()
        {
            this.DataSource = _dataSet;
            this.DataMember = tablename;
        }
        /// <summary>
        /// Unknown names return an empty string; DATE returns the organization ID, and _YEAR and
        /// _EMP_NAME return the start and end dates as dd/MM/yyyy.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "COMPANY":
                    return GARRERIAMain.SystemVars["COMPANY"].ToString().Trim();
                case "_POS":
                    return GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim();
                case "POS":
                    return GARRERIAMain.SystemVars["POSITION_ID"].ToString().Trim();
                case "DATE":
                    return GARRERIAMain.SystemVars["ORGANIZATION_ID"].ToString().Trim();
                case "HEADCODE":
                    return GARRERIAMain.SystemVars["HEAD_CODE"].ToString().Trim();
                case "DAY":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("NoInfomation", "NoInfomation");
                case "FILE":
                    {
                        // Uses the client's DateTime.Today, not server time, with no leading
                        // zeros. The output is the localized KY text, the day, the TH text, the
                        // month, the NA text and the year, separated by spaces, for example "KY 5
                        // TH 3 NA …".
                        string[] seq1 = { GARRERIAMain.MsgManager.Localize("KY"), " ", DateTime.Today.Day.ToString(), " ", GARRERIAMain.MsgManager.Localize("TH"), " ", DateTime.Today.Month.ToString(), " ", GARRERIAMain.MsgManager.Localize("NA"), " ", DateTime.Today.Year.ToString() };
                        return string.Concat(seq1);
                    }
                case "DAT":
                    return GARRERIAMain.UserInfo.EmployeeId;
                case "_USERNAME":
                    return GARRERIAMain.UserInfo.UserName;
                case "D_AT":
                    return GARRERIAMain.UserInfo.OrganizationID;
                case "DEPT":
                    {
                        // The ID is placed straight into the filter text; the DEPT of the first
                        // matching row is used, or an empty string if no row matches.
                        DataRow[] organizationView = GARRERIAMain.TableDm_Organization.Select("ID='" + GARRERIAMain.UserInfo.OrganizationID + "'");
                        if (organizationView.Length != 0)
                        {
                            return organizationView[0]["DEPT"].ToString();
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                case "_YEAR":
                    return _dayStart.ToString("dd/MM/yyyy");
                case "_EMP_NAME":
                    return _dayEnd.ToString("dd/MM/yyyy");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists fifteen names; MON and YEAR have no case in GetParameter, so they resolve to an
        /// empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList pNameList = new ArrayList();
            pNameList.Add("COMPANY");
            pNameList.Add("_POS");
            pNameList.Add("POS");
            pNameList.Add("DATE");
            pNameList.Add("HEADCODE");
            pNameList.Add("DAY");
            pNameList.Add("FILE");
            pNameList.Add("DAT");
            pNameList.Add("_USERNAME");
            pNameList.Add("D_AT");
            pNameList.Add("DEPT");
            pNameList.Add("MON");
            pNameList.Add("YEAR");
            pNameList.Add("_YEAR");
            pNameList.Add("_EMP_NAME");
            return pNameList;
        }
        #endregion

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then always lets the base
        /// class release its own resources.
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
    }
}

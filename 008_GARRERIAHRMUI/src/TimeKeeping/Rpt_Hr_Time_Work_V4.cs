/*
 * Builds a report whose rows come from the stored procedure Sp_Rpt_HRM_TimeKeepingDetail_V3. The
 * parameterized constructor stores the date range and filter lists, then calls LoadData,
 * SetDataSource and SetParameter in that order. LoadData fills the table named by tablename in
 * dsMain, and SetDataSource binds the report to that same table.
 */
using System;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class Rpt_Hr_Time_Work_V4 : TransactionOutput
    {
        public DateTime mDay_Start;
        public DateTime mDay_End;
        private System.Data.DataSet dsMain = null;
        private System.ComponentModel.IContainer components;
        private string _TimeWorkTypeId = string.Empty;
        public string listEmployeeId = string.Empty;
        public string listPrKey = string.Empty;

        /// <summary>
        /// Only creates the component container; no data is loaded here, so dsMain stays null.
        /// </summary>
        public Rpt_Hr_Time_Work_V4()
        {
            InitializeComponent();
        }

        #region Kh?i t?o
        public Rpt_Hr_Time_Work_V4(GARRERIAMain garreriaMain, string filename, int numberblank, string timeWorkTypeId, string listEmployeeId, string listPrKey, DateTime dayStart, DateTime dayEnd)
            : base(garreriaMain, null, null, "Rpt_Hr_Time_Work_V4", filename, numberblank)
        {
            _TimeWorkTypeId = timeWorkTypeId;
            mDay_Start = dayStart;
            mDay_End = dayEnd;
            this.listEmployeeId = listEmployeeId;
            this.listPrKey = listPrKey;
            // The fields must be set first because LoadData reads them, and LoadData must run
            // before SetDataSource, which binds dsMain.
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        #endregion

        #region SetDataSource
        public override void SetDataSource()
        {
            this.DataSource = dsMain;
            // Must name the same table that LoadData filled, since both use tablename.
            this.DataMember = tablename;
        }
        #endregion

        #region Hàm load d? li?u theo Sp_Rpt_HRM_TimeKeepingDetail_V3
        public void LoadData()
        {
            // Created only on the first call; later calls reuse the existing dataset.
            if (dsMain == null)
                dsMain = new System.Data.DataSet("Rpt_Hr_Time_Work_V4");

            string sql = @"Sp_Rpt_HRM_TimeKeepingDetail_V3";
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            dbCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // DbType.Date sends only the date part of each boundary, not the time of day.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@SessionBeginDate", System.Data.DbType.Date, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@SessionEndDate", System.Data.DbType.Date, mDay_End);
            // The organization list comes from the current user's info, not from the constructor
            // arguments.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ListPrOrganizationID", System.Data.DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ListEmployeeID", System.Data.DbType.String, listEmployeeId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TimeWorkTypeID", System.Data.DbType.String, _TimeWorkTypeId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ListPrKey", System.Data.DbType.String, listPrKey);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, dsMain, tablename);
        }
        #endregion        

        #region Override Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The parameterized constructor never calls InitializeComponent, so components
                // stays null for reports built that way.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region code g?n b?i Windows Form Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

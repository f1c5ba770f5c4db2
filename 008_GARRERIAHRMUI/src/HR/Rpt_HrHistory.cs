/*
 * Builds the data for an employee HR history report and supplies its header and footer parameters
 * to the TransactionOutput base. A data-taking constructor either copies a caller's DataTable or,
 * given a key, runs the configured HR history query; both paths fill a table named "Hrhistory"
 * inside objDataSet. SetDataTable then adds two display columns to each row. SetDataSource must
 * run after it, since it binds the base to that data set and table name, and SetParameter is
 * called last. GetParameter maps each report parameter name to a value drawn mostly from the
 * system variables.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_HrHistory : TransactionOutput
    {
		/// <summary>
		/// Key for the query path, sent as an Int32 parameter; only the key constructor sets it.
		/// </summary>
		private Object pr_key;
		/// <summary>
		/// Holds the "Hrhistory" table the report binds to; each data-taking constructor creates it
		/// before SetDataTable fills it.
		/// </summary>
		private DataSet objDataSet;
        private DataTable tblContract; 
        private System.ComponentModel.IContainer components = null;
		
        #region Constructors
		
        /// <summary>
        /// Only builds the components container; no data set is created and no data source is set.
        /// </summary>
        public Rpt_HrHistory()
            : base()
        {
            InitializeComponent();
        }

		public Rpt_HrHistory(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename
			, int numberblank
			, DataTable tblcontract)
            : base(garreriaMain, null, null, tablename, filename,numberblank)
        {

			// The data set must exist before SetDataTable adds a table to it.
			objDataSet = new DataSet();  
            tblContract = tblcontract;
            InitializeComponent();
			SetDataTable(tblContract);
			SetDataSource();
            SetParameter();
        }
        public Rpt_HrHistory(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename
            , int numberblank
            , object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Stored before SetDataTable(null) runs, because that call reads pr_key to choose the
            // query path.
            this.pr_key = pr_key;
            objDataSet = new DataSet();
            InitializeComponent();
            SetDataTable(null);
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// When a table is passed in, nothing is loaded; a copy of the passed table is added to
        /// objDataSet as "Hrhistory" and its rows are reformatted.
        /// </summary>
        private void SetDataTable(DataTable LoaiSP)
        {
            string sSQL = string.Empty;
            System.Data.Common.DbCommand cpc = null;

            if (LoaiSP == null)
            {
                // With neither a table nor a key, nothing is loaded, the "Hrhistory" table stays
                // absent and the formatting below is skipped.
                if (pr_key != null)
                {
                    // The SQL text comes from configuration for the current DbKind and must accept
                    // a parameter named pr_key.
                    sSQL = GARRERIAMain.GetConfig(GARRERIA.Base.Systems.SystemVariables.SQLHrHistory,
                            GARRERIAMain.DbKind);
                    cpc = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                    GARRERIAMain.DbMain.AddInParameter(cpc, "pr_key"
                        , DbType.Int32
                        , pr_key);
                    GARRERIAMain.DbMain.LoadDataSet(cpc, objDataSet, "Hrhistory");
                }
               
            }

           
            else
            {
                DataTable tbl = LoaiSP.Copy();
                tbl.TableName = "Hrhistory";
                objDataSet.Tables.Add(tbl);
            }

            if (objDataSet.Tables["Hrhistory"] != null && objDataSet.Tables["Hrhistory"].Rows.Count > 0)
            {
                foreach (DataRow dr in objDataSet.Tables["Hrhistory"].Rows)
                {
                    // Every row that is not deleted is rewritten, whatever state it was loaded in.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // A DBNull date makes Convert.ToDateTime throw, so both from_date and
                        // to_date must hold values.
                        DateTime dtfrom = Convert.ToDateTime(dr["from_date"]);
                        DateTime dtto = Convert.ToDateTime(dr["to_date"]);
                        // Months are not zero-padded; from_date 15 March 2020 and to_date 30
                        // November 2021 give "3/2020 - 11/2021".
                        dr["HrFollow_up"] = string.Concat(new string[] {
                            dtfrom.Month.ToString(), "/", dtfrom.Year.ToString(), " - ",
                            dtto.Month.ToString(), "/", dtto.Year.ToString() });

                        // A DBNull value becomes an empty string here, so Result_Details "Good"
                        // with no cbiYear_Detail gives "Good - ".
                        dr["Resultdetail"] = string.Concat(dr["Result_Details"].ToString(), " - ", dr["cbiYear_Detail"].ToString());
                        dr.EndEdit();
                    }
                }
            }

        }

        #endregion

        #region Thiết lập ngồn dữ liệu hiển thị báo cáo
        public override void SetDataSource()
        {
            // DataMember must match the "Hrhistory" name given to the table in SetDataTable.
            base.DataSource = objDataSet;
            base.DataMember = "Hrhistory";
        }
        #endregion

        #region Thiết lập các tham số cho báo cáo

        protected override string GetParameter(string paraname)
        {
            // Any name without a case, including GRADE and CBIYEAR_DETAIL from the parameter list,
            // falls through to the empty string.
            switch (paraname)
            {
                case "HRFOLLOW_UP":
                    return GARRERIAMain.SystemVars[SystemVariables.HrFollow_up].ToString().Trim();
                case "COMPANY":
                    return GARRERIAMain.SystemVars[SystemVariables.Company].ToString().Trim();
                case "ADDRESS":
                    return GARRERIAMain.SystemVars[SystemVariables.Address].ToString().Trim();
                case "USERNAME":
                    return GARRERIAMain.SystemVars[SystemVariables.UserName].ToString().Trim();
                case "PARENTLOCATION":
                    return GARRERIAMain.SystemVars[SystemVariables.ParentLocation].ToString().Trim();
                case "EFFECTIVE_PERSON":
                    return GARRERIAMain.SystemVars[SystemVariables.Effective_Person].ToString().Trim();
                case "EFFECTIVE_DATE":
                    return GARRERIAMain.SystemVars[SystemVariables.Effective_Date].ToString().Trim();
                case "FULLNAME":
                    // FULLNAME and POSITION_NAME look up the employee whose key is the UserName
                    // system variable; the position is the one current on today's date.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars[SystemVariables.UserName].ToString().Trim());
                case "POSITION_NAME":
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars[SystemVariables.UserName].ToString().Trim(), DateTime.Today);
                case "SIGNNAME":
                    // Joins localized labels with today's date parts, each separated by
                    // MyFooterSpace; the day and month are padded to two digits, so the 5th
                    // becomes "05".
                    return string.Concat(new string[] {
						GARRERIAMain.MsgManager.Localize("MessageFooter.NameSign")
						,GARRERIA.Base.Libs.Utils.MyFooterSpace
						, DateTime.Today.Day.ToString("00")
						, GARRERIA.Base.Libs.Utils.MyFooterSpace
						, GARRERIAMain.MsgManager.Localize("MessageFooter.DateSign")
						,GARRERIA.Base.Libs.Utils.MyFooterSpace
						,DateTime.Today.Month.ToString("00")
						,GARRERIA.Base.Libs.Utils.MyFooterSpace
						, GARRERIAMain.MsgManager.Localize("MessageFooter.MonthSign")
						,GARRERIA.Base.Libs.Utils.MyFooterSpace
						,DateTime.Today.Year.ToString("0000")});

            }
            return "";
        }

        #endregion

        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList arrList = new System.Collections.ArrayList();
            arrList.Add("COMPANY");
            arrList.Add("HRFOLLOW_UP");
            arrList.Add("ADDRESS");
            arrList.Add("USERNAME");
            arrList.Add("PARENTLOCATION");
            arrList.Add("EFFECTIVE_PERSON");
            arrList.Add("EFFECTIVE_DATE");
            // GRADE and CBIYEAR_DETAIL have no case in GetParameter, so they resolve to "".
            arrList.Add("GRADE");
            arrList.Add("SIGNNAME");
            arrList.Add("CBIYEAR_DETAIL");
            arrList.Add("FULLNAME");
            arrList.Add("POSITION_NAME");

            return arrList;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; the rest is left to the base
            // Dispose.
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

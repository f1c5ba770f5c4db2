/*
 * Builds a report form that loads employee priority rows into a DataSet, binds them as the report
 * data, and supplies current-user values for the report's parameters. Each constructor runs
 * LoadData, SetDataSource and SetParameter in that order, so the DataSet is filled before it is
 * bound. One constructor takes a single record key. The other takes a flag that, when true,
 * selects the all-employees query. GetPrarameterList names the parameters that GetParameter
 * resolves from the main object's SystemVars.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    public class Rpt_Hr_Employee_Priority : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// When true, LoadData runs the all-employees query. Otherwise it runs the single-employee
        /// query, which is filtered by prarecid only when prarecid is non-empty.
        /// </summary>
        private bool isDistinct_RecID = false;
        private DataSet dsReport;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Record key for the single-employee query; the second constructor leaves it empty, so no
        /// WHERE clause is appended.
        /// </summary>
        string prarecid = string.Empty;
        public Rpt_Hr_Employee_Priority(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, string Pr_key)
            : base(garreriaMain, null, null, MasterData.PropertyName, filename, numberblank)
        {

            this.prarecid = Pr_key;
            dsReport = new DataSet();

            // SetDataSource binds dsReport, so the table must already be loaded before it runs.
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public Rpt_Hr_Employee_Priority(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, MasterData.PropertyName, filename, numberblank)
        {
            dsReport = new DataSet();
            this.isDistinct_RecID = distinct;
            LoadData();
            SetDataSource();
            SetParameter();
        }


        public void LoadData()
        {
            string sqltxt = string.Empty;
            // Interleaves fixed SQL fragments with Job_Tran_Status values to form a status
            // condition, which FormatStr substitutes into the query template together with the
            // PRIORITY_PROCEED field.
            string where = Sqlcommand.PRIORITY_STATUS_BEGIN + Job_Tran_Status.WITHDRAW
                + Sqlcommand.PRIORITY_STATUS_PART_1 + Job_Tran_Status.CANCEL
                + Sqlcommand.PRIORITY_STATUS_PART_2 + Job_Tran_Status.CANCEL
                + Sqlcommand.PRIORITY_STATUS_PART_3 + Job_Tran_Status.DRAFT
                + Sqlcommand.PRIORITY_STATUS_PART_1 + Job_Tran_Status.REJECT
                + Sqlcommand.PRIORITY_STATUS_PART_2 + Job_Tran_Status.DRAFT
                + Sqlcommand.PRIORITY_STATUS_PART_3 + Job_Tran_Status.CHECK
                + Sqlcommand.PRIORITY_STATUS_PART_1 + Job_Tran_Status.CHECKED
                + Sqlcommand.PRIORITY_STATUS_PART_2 + Job_Tran_Status.CHECK
                + Sqlcommand.PRIORITY_STATUS_END;
            System.Data.Common.DbCommand dbCommand;
            if (isDistinct_RecID == true)
            {
                sqltxt = SharedUtils.FormatStr(Sqlcommand.SELECT_RPT_PRIORITY_ALL_EMP, where, Fields.PRIORITY_PROCEED);

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqltxt);
                // Fills dsReport under tablename, the same name SetDataSource later uses as
                // DataMember.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.dsReport, tablename);
            }
            else
            {
                sqltxt = SharedUtils.FormatStr(Sqlcommand.SELECT_RPT_PRIORITY_ONLY_EMP, where, Fields.PRIORITY_PROCEED);
                if (this.prarecid != string.Empty)
                {
                    // The appended text refers to alias T1 and a PROCEED column, so the query
                    // template must provide both.
                    sqltxt = sqltxt+ " WHERE [T1].[REC_ID]= @REC_ID ORDER BY [PROCEED] ";
                }
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqltxt);
                // @REC_ID is added in every case, including when prarecid is empty and the query
                // text has no placeholder for it.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@REC_ID", DbType.String, this.prarecid);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.dsReport, tablename);
            }
            return;


        }

        public override void SetDataSource()
        {
            DataSource = this.dsReport;
            DataMember = tablename;
        }

        /// <summary>
        /// Returns the trimmed current-user value from SystemVars for each known parameter name;
        /// any other name yields an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {

                case "@UserTel":
                    return this.GARRERIAMain.SystemVars[SysVars.USERTEL].ToString().Trim();
                case "@UserEmail":
                    return this.GARRERIAMain.SystemVars[SysVars.USEREMAIL].ToString().Trim();
                case SysVars.USERID:
                    return this.GARRERIAMain.SystemVars[SysVars.USERID].ToString().Trim();
                case "@UserName":
                    return this.GARRERIAMain.SystemVars[SysVars.FULLNAME].ToString().Trim();
                case SysVars.USERDEP_NAME_E:
                    return this.GARRERIAMain.SystemVars[SysVars.USERDEP_NAME_E].ToString().Trim();
                case SysVars.USERCLASS:
                    return this.GARRERIAMain.SystemVars[SysVars.USERCLASS].ToString().Trim();
                case "@UserContract":
                    return this.GARRERIAMain.SystemVars[SysVars.USER_CONTRACT].ToString().Trim();
            }
            return "";
        }

        /// <summary>
        /// Lists seven parameter names, each matched by a case in GetParameter; the indexes
        /// returned by Add are not used.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList pl = new System.Collections.ArrayList();
            int i1 = pl.Add(SysVars.USERID);
            int i2 = pl.Add("@UserName");
            int i3 = pl.Add(SysVars.USERCLASS);
            int i4 = pl.Add(SysVars.USERDEP_NAME_E);
            int i5 = pl.Add("@UserTel");
            int i6 = pl.Add("@UserEmail");
            int i7 = pl.Add("@UserContract");
            return pl;
        }
        
        #region Dispose
        /// <summary>
        /// Components are disposed only on an explicit dispose and only if they were created; base
        /// cleanup runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


        #endregion
    }
}

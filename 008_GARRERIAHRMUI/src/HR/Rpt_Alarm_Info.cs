/*
 * Builds an alarm-information report on top of TransactionOutput, filling it either from a SQL
 * query formatted with a list of employee ids or from the table handed to the constructor. The
 * constructors store the id list, then call SetDataSource to bind data, then SetParameter to fill
 * the report header. GetParameter answers each name that GetPrarameterList returns, mostly from
 * the main object's system variables.
 */
using System;
using System.Collections;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Alarm_Info : TransactionOutput
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Empty unless the six-argument constructor sets it; a non-empty value switches
        /// SetDataSource to the query path.
        /// </summary>
        private string list_employee_Id = string.Empty;
        /// <summary>
        /// Only this constructor calls InitializeComponent; the others leave components null, so
        /// Dispose skips it.
        /// </summary>
        public Rpt_Alarm_Info()
        {
            InitializeComponent();
        }

        public Rpt_Alarm_Info(GARRERIAMain garreriaMain,DataTable datatable,string tablename,string filename,int numberblank)
            :base(garreriaMain,null,datatable,tablename,filename,numberblank)
        { 
            SetDataSource();
            this.SetParameter(); 
        }

        public Rpt_Alarm_Info(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, string list_employee_Id)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            // Must be assigned before SetDataSource runs, because that method reads it to choose
            // the query path.
            this.list_employee_Id = list_employee_Id;
            SetDataSource();
            this.SetParameter(); 
        }
              

        public override void SetDataSource()
        {
            this.DataSet = new DataSet();
            string sql = string.Empty;
            // A non-empty id list is inserted into the SQL_RPT_ALARM_INFO template; otherwise the
            // report uses the supplied table or an empty one.
            if (!GARRERIAStringUtil.Compare(this.list_employee_Id, string.Empty))
            {
                sql = GARRERIAStringUtil.Format(GARRERIADbUtil.BuildSQLString(GARRERIAConst.SQL_RPT_ALARM_INFO), list_employee_Id);
            }
            else
            {
                if (this.DataTable != null)
                {
                    // A table was passed in, so the base class binds it and no query runs.
                    base.SetDataSource();
                    return;
                }
                // With neither ids nor a table, an empty table under the same name still lets
                // DataMember resolve.
                this.DataSet.Tables.Add(this.tablename);
                this.DataSource = this.DataSet;
                this.DataMember = this.tablename;
                return;
            }
            System.Data.Common.DbCommand pCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (this.DataTable != null)
                this.DataTable.Clear();
            // The same command runs twice: once into the bound DataSet and once into a separate
            // DataTable kept in the DataTable property.
            this.GARRERIAMain.DbMain.LoadDataSet(pCmd, this.DataSet, this.tablename);
            this.DataTable = this.GARRERIAMain.DbMain.LoadDataTable(pCmd, this.tablename);
            // Marks the freshly loaded rows as unchanged.
            this.DataTable.AcceptChanges();

            this.DataSource = this.DataSet;
            this.DataMember = this.tablename;
        }

        /// <summary>
        /// Names outside the handled set yield an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch(paraname)
            {
                case GARRERIAParameter.COMPANYNAME: return this.GARRERIAMain.SystemVars[GARRERIAParameter.COMPANYNAME].ToString().Trim();
                case GARRERIAParameter.USERNAME: return this.GARRERIAMain.SystemVars[GARRERIAParameter.USERNAME].ToString().Trim();
                case GARRERIAParameter.COMPANYADDRESS: return this.GARRERIAMain.SystemVars[GARRERIAParameter.COMPANYADDRESS].ToString().Trim();
                case GARRERIAParameter.COMPANYPHONE: return this.GARRERIAMain.SystemVars[GARRERIAParameter.COMPANYPHONE].ToString().Trim();
                case GARRERIAParameter.COMPANYFAX: return this.GARRERIAMain.SystemVars[GARRERIAParameter.COMPANYFAX].ToString().Trim();
                case GARRERIAParameter.COMPANYEMAIL: return this.GARRERIAMain.SystemVars[GARRERIAParameter.COMPANYEMAIL].ToString().Trim();
                case GARRERIAParameter.COMPANYLOGO: return this.GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConst.COMPANY_LOGO, GARRERIAConst.COMPANY_LOGO);
                case GARRERIAParameter.PRINTDATE:
                    {
                        // Labels and numbers alternate with empty entries; on day 5 of month 3 the
                        // pieces are the day label, 5, the month label, 3, then the year label and
                        // year.
                        string[] sRet = { this.GARRERIAMain.MsgManager["MSG_CHARDAY"], "", System.DateTime.Today.Day.ToString(), "", 
                                                this.GARRERIAMain.MsgManager["MSG_CHARMONTH"], "", System.DateTime.Today.Month.ToString(), "", 
                                                this.GARRERIAMain.MsgManager["MSG_CHARYEAR"], "", System.DateTime.Today.Year.ToString() };
                        return GARRERIAStringUtil.Concat(sRet);
                    } 
                // Uses the logged-in user's name, not a system variable.
                case GARRERIAParameter.PRINTSIGNATURE: return this.GARRERIAMain.UserInfo.UserName;
                default: return "";
            }
        }

        /// <summary>
        /// Lists the nine names GetParameter handles, in a different order from its cases.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.Add(GARRERIAParameter.COMPANYNAME);
            arrayList.Add(GARRERIAParameter.USERNAME);
            arrayList.Add(GARRERIAParameter.COMPANYADDRESS);
            arrayList.Add(GARRERIAParameter.COMPANYFAX);
            arrayList.Add(GARRERIAParameter.COMPANYEMAIL);
            arrayList.Add(GARRERIAParameter.COMPANYLOGO);
            arrayList.Add(GARRERIAParameter.PRINTDATE);
            arrayList.Add(GARRERIAParameter.COMPANYPHONE);
            arrayList.Add(GARRERIAParameter.PRINTSIGNATURE);
            return arrayList;
        }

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
            components = new System.ComponentModel.Container();
        }
    }
}

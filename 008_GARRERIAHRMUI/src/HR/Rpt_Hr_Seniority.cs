/*
 * Builds an employee seniority report by reading fixed seniority columns from the database into a
 * DataSet and binding that DataSet as the report's data source, with the table named at
 * construction as its data member. The constructor and RunReport follow the same order: GetData,
 * then SetDataSource, which reloads the data itself before binding, then SetParameter from the
 * base class. The single dataSource field is shared across these calls and is emptied and refilled
 * on each load rather than replaced. GetParameter answers named report parameters from the main
 * object's SystemVars, from localized messages with today's date, or from HR business lookups for
 * the current @employee_id.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Data;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Properties;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Business;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Hr_Seniority : TransactionOutput
    {
        /// <summary>
        /// Holds the report rows; GetData fills it under the name in tablename and SetDataSource
        /// hands it to the report, so both must agree on that table name.
        /// </summary>
        DataSet dataSource;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Parameterless constructor only creates the component container; dataSource stays null
        /// until a GetData call creates it.
        /// </summary>
        public Rpt_Hr_Seniority()
        {
            InitializeComponent();            
        }
        /// <summary>
        /// Passes no manager and no input table to the base, so all report rows come from the query
        /// in GetData rather than from the caller.
        /// </summary>
        public Rpt_Hr_Seniority(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank)
            : base(garreriaMain, (ManagerBase)null, (DataTable)null, tablename, filename, numberblank)
        {
            dataSource = new DataSet();
            InitializeComponent();
            // Data is loaded before binding and parameters are set last; SetDataSource also runs
            // GetData, so construction queries the database twice.
            GetData(this.reportTable);
            SetDataSource();
            SetParameter();
        }
        private void GetData(DataTable dtbSource)
        {
            string sqlComand = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            string[] arr = Functions.ParseStringbySymbol(mFilterString, "#");
            string strOrgName = string.Empty;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i].IndexOf("@Organization_Code") > -1)
                {
                    string organization_full = string.Empty;
                    char[] splitOrgChar = { ',' };
                    string[] orgString = arr[i].Split(splitOrgChar);
                    for (int j = 0; j < orgString.Length; j++)
                    {
                        organization_full = Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, orgString[j]);
                        if (!organization_full.Equals(string.Empty))
                        {
                            orgString[j] = "'" + organization_full + "'";
                        }
                        else
                        {
                            orgString[j] = "'" + orgString[j] + "'";
                        }
                    }
                    arr[i] = string.Empty;
                    for (int j = 0; j < orgString.Length; j++)
                    {
                        arr[i] += orgString[j];
                    }
                    if (!organization_full.Equals(string.Empty))
                    {
                        arr[i] = arr[i].Replace("IN", "=");
                    }
                }
            }

            string orgFull, orgSub1, orgSub2, orgSub3;
            orgFull = orgSub1 = orgSub2 = orgSub3 = string.Empty;
            for (int i = 0; i < arr.Length; i++)
            {
                string paramString;
                paramString = arr[i];
                if (paramString.IndexOf("@Organization_Code") > -1)
                {
                    orgFull += paramString + " OR ";
                }
                else if (paramString.IndexOf("@Sub1_Code") > -1)
                {
                    orgSub1 += paramString + " OR ";
                }
                else if (paramString.IndexOf("@Sub2_Code") > -1)
                {
                    orgSub2 += paramString + " OR ";
                }
                else if (paramString.IndexOf("@Sub3_Code") > -1)
                {
                    orgSub3 += paramString + " OR ";
                }
            }
            if (orgFull.Length > 0)
            {
                orgFull = orgFull.Substring(0, orgFull.Length - 3);
                strOrgName += " AND " + orgFull;
            }
            if (orgSub1.Length > 0)
            {
                orgSub1 = orgSub1.Substring(0, orgSub1.Length - 3);
                strOrgName += " AND " + orgSub1;
            }
            if (orgSub2.Length > 0)
            {
                orgSub2 = orgSub2.Substring(0, orgSub2.Length - 3);
                strOrgName += " AND " + orgSub2;
            }
            if (orgSub3.Length > 0)
            {
                orgSub3 = orgSub3.Substring(0, orgSub3.Length - 3);
                strOrgName += " AND " + orgSub3;
            }
            char[] splitHRChar = { ',' };
            string[] strOrg = strOrgName.Split(splitHRChar);
            strOrgName = string.Empty;
            for (int i = 0; i < strOrg.Length; i++)
            {
                if (!strOrg[i].Trim().Equals(string.Empty))
                {
                    if (strOrgName.Equals(string.Empty))
                    {
                        strOrgName = strOrg[i];
                    }
                    else
                    {
                        strOrgName += "," + strOrg[i];
                    }
                }
            }
            // Selects ten columns for every row of Dssh_HR_Employee_Seniority, including both
            // seniority values, join date and work status code and name.
            sqlComand = "SELECT   Dssh_HR_Employee_Seniority.Employee_Code, Dssh_HR_Employee_Seniority.Employee_Name, " +
                                   "Dssh_HR_Employee_Seniority.Department_Name, Dssh_HR_Employee_Seniority.Position_Name, " +
                                  "Dssh_HR_Employee_Seniority.Seniority_Default, Dssh_HR_Employee_Seniority.Seniority_Change, " +
                                  "Dssh_HR_Employee_Seniority.Status_Name, Dssh_HR_Employee_Seniority.JoinDate, Dssh_HR_Employee_Seniority.Work_Status, Dssh_HR_Employee_Seniority.Work_Status_Name " +
                "FROM Dssh_HR_Employee_Seniority ";
            // The command runs as plain SQL text through the main database object.
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlComand);
            // With a report period, the start and end of that period go into the two date
            // parameters.
            if (this.ReportPeriod != null)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ReportDateTo", DbType.DateTime, this.ReportPeriod.DayStart);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ReportDateTo2", DbType.DateTime, this.ReportPeriod.DayEnd);
            }
            else
            {
                // Without a period, both date parameters get the server's current time instead of
                // the local clock, so the two values are the same moment.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ReportDateTo", DbType.DateTime, Functions.GetDateTimeServer(this.GARRERIAMain));
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ReportDateTo2", DbType.DateTime, Functions.GetDateTimeServer(this.GARRERIAMain));
            }            
            // A DataSet left null by the parameterless constructor is created here, so GetData
            // works whichever constructor was used.
            if (dataSource == null)
            {
                dataSource = new DataSet();
            }
            else
            {
                // Rows and relations are removed before reloading so repeated runs do not pile up
                // duplicate rows in the same DataSet.
                dataSource.Clear();
                dataSource.Relations.Clear();
            }
            // Fills the table named tablename inside the shared DataSet; SetDataSource relies on
            // that name as the DataMember.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, dataSource, tablename);
            dtbSource = dataSource.Tables[tablename];
        }

        /// <summary>
        /// Rerun entry point that repeats the constructor's load, bind and parameter order against
        /// the same DataSet.
        /// </summary>
        public override void RunReport()
        {
            this.GetData(this.reportTable);
            this.SetDataSource();
            this.SetParameter();
        }

        private string[] GetInfoEmployee(string employeeid)
        {
            string[] EmployeeInfor = new string[5];

            if (dataSource.Tables.IndexOf(TableName) < 0)
            {
                DataTable dtbEmployeeInfo = this.GARRERIAMain.TableManager.LoadLocalizedTable(dataSource, TableName, 
                                                                                                       "Employee_Code", "varchar");
            }

            foreach (DataRow dr in dataSource.Tables[TableName].Rows)
            {
                if (!dr.RowState.Equals(DataRowState.Deleted))
                {
                    if (dr["Employee_Code"].ToString().Equals(employeeid))
                    {
                        EmployeeInfor[0] = dr["Employee_Name"].ToString();
                        EmployeeInfor[1] = dr["Department_Name"].ToString();
                        EmployeeInfor[2] = dr["Position_Name"].ToString();
                        EmployeeInfor[3] = dr["Status_Name"].ToString();
                    }
                }
            }
            return EmployeeInfor;
        }

        /// <summary>
        /// Reloads the data and binds the whole DataSet, selecting the loaded table by name, so
        /// each bind reflects a fresh query.
        /// </summary>
        public override void SetDataSource()
        {
            GetData(this.reportTable);
            this.DataSource = dataSource;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Returns the text for one named report parameter; names not handled here yield an empty
        /// string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "@sys_org_name":
                    // System variables are looked up by the same name as the parameter and trimmed
                    // of surrounding spaces.
                    return this.GARRERIAMain.SystemVars["@sys_org_name"].ToString().Trim();
                case "@param_Node":
                    return this.GARRERIAMain.SystemVars["@param_Node"].ToString().Trim();
                case "@param_Organization":
                    return this.GARRERIAMain.SystemVars["@param_Organization"].ToString().Trim();
                case "@param_Organization2":
                    return this.GARRERIAMain.SystemVars["@param_Organization2"].ToString().Trim();
                case "@param_sub_org_list":
                    return this.GARRERIAMain.SystemVars["@param_sub_org_list"].ToString().Trim();
                case "@param_DepartmentName":
                    return this.GARRERIAMain.SystemVars["@param_DepartmentName"].ToString().Trim();
                case "@user_id":
                    return this.GARRERIAMain.SystemVars["@user_id"].ToString().Trim();
                // Joins eleven pieces: three localized labels, each followed by a space, then
                // today's day, month and year; day and month are padded to two digits, so 7
                // becomes "07".
                case "@param_Period":
                    {
                        string[] arr = new string[11];
                        arr[0] = this.GARRERIAMain.MsgManager.Localize("941000");
                        arr[1] = " ";
                        arr[2] = DateTime.Today.Day.ToString("00");
                        arr[3] = " ";
                        arr[4] = this.GARRERIAMain.MsgManager.Localize("941001");
                        arr[5] = " ";
                        arr[6] = DateTime.Today.Month.ToString("00");
                        arr[7] = " ";
                        arr[8] = this.GARRERIAMain.MsgManager.Localize("941002");
                        arr[9] = " ";
                        arr[10] = DateTime.Today.Year.ToString();
                        return string.Concat(arr);
                    }
                case "@reportName_Seniority":
                    // Looks up the employee name for the @employee_id system variable.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, this.GARRERIAMain.SystemVars["@employee_id"].ToString().Trim());
                case "@Employee_Position":
                    // Looks up that employee's position as of today's date.
                    return HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, this.GARRERIAMain.SystemVars["@employee_id"].ToString().Trim(),DateTime.Today);
                // Covers @employee_id and @param_ReportDate from the parameter list as well, which
                // both return an empty string here.
                default:
                    return "";
            }
        }
        /// <summary>
        /// Names every parameter the report asks for; each one is resolved through GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            var list = new ArrayList();
            list.Add("@sys_org_name");
            list.Add("@param_Node");
            list.Add("@param_Organization");
            list.Add("@param_Organization2");
            list.Add("@param_sub_org_list");
            list.Add("@param_DepartmentName");
            list.Add("@user_id");
            list.Add("@employee_id");
            list.Add("@param_Period");
            list.Add("@param_ReportDate");
            list.Add("@reportName_Seniority");
            list.Add("@Employee_Position");
            return list;
        }

        /// <summary>
        /// Disposes the component container only on explicit disposal, then lets the base class
        /// release its own resources.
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

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

/*
 * Builds the data and parameters for a recruitment decision report on one employee. The detailed
 * constructor stores the manager and the employee and candidate ids, then calls SetDataSource and
 * SetParameter. SetDataSource loads the employee rows and, for each row, fills a nation
 * description and two formatted date fields from further queries. GetPrarameterList names the
 * report parameters, and GetParameter turns each of those names into a system variable, a
 * localized text or today's date, so the two must stay in step.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.Recruitment
{
    public class Rpt_Decision : TransactionOutput
    {
        #region Field
        Hr_Employee_Manager mgr;
        private IContainer components = null;
        /// <summary>
        /// Both ids start empty, so the parameterless constructor leaves them empty.
        /// </summary>
        private string employee_id = string.Empty, candidates_id = string.Empty;
        DataSet ds = new DataSet();
        #endregion
        #region Constructors
        /// <summary>
        /// Only creates the component container; no data is loaded and no parameters are set.
        /// </summary>
        public Rpt_Decision()
        {
            InitializeComponent();
        }        
        public Rpt_Decision(GARRERIAMain ftsmain, Hr_Employee_Manager hr_employee_manager, string filename, Int32 numberblank, string employee_id, string candidates_id)
            : base(ftsmain, hr_employee_manager, null, hr_employee_manager.Hr_Info.TableName, filename, numberblank)
        {
            InitializeComponent();
            this.mgr = hr_employee_manager;
            // The fields must be assigned before SetDataSource runs, because it reads employee_id
            // when building its commands.
            this.employee_id = employee_id;
            this.candidates_id = candidates_id;
            SetDataSource();
            SetParameter();
        }
        #endregion
        #region Method
        public override void SetDataSource()
        {
            
            string sql = "";
            // A null id becomes empty and each single quote is doubled before the id is joined
            // into the command text, so O'Neil becomes O''Neil.
            sql = "BROWSE_PARAMETER_REG_EMPLOYEE_PERSONAL_INFO" + (this.employee_id ?? string.Empty).Replace("'", "''") + "RegularEmployee";
            
            this.DataTable = ((GARRERIAMain)this.GARRERIAMain).DbMain.LoadDataTable(((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql), this.tablename);
            // Each loaded row costs two more queries, one for the nation description and one for
            // the time.
            foreach (DataRow nrow in DataTable.Rows)
            {
                
                string NationDescription = nrow[GARRERIA.Base.Vars.VariableInField.Nation].ToString();
                sql = "EMPLOYEE_NAME_REPORT_GETNATIO_DESCRIPTION" + ((GARRERIAMain)this.GARRERIAMain).DbMain.BuildParameterName(GARRERIA.Base.Vars.VariableInField.Nation);
                DbCommand command = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
                ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(command, GARRERIA.Base.Vars.VariableInField.Nation, DbType.String, NationDescription);
                DataTable NationName = ((GARRERIAMain)this.GARRERIAMain).DbMain.LoadDataTable(command, "NationName");
                // The column is only overwritten when the lookup returns a row; otherwise the
                // loaded value stays.
                if (NationName.Rows.Count > 0) nrow["NationDescription"] = NationName.Rows[0]["NationDescription"].ToString();

                 // replace time
                sql = "EMPLOYEE_NAME_REPORT_TIME" + ((GARRERIAMain)this.GARRERIAMain).DbMain.BuildParameterName(GARRERIA.Base.Vars.VariableInField.Nation) + "time";
                command = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
                ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(command, GARRERIA.Base.Vars.VariableInField.Nation, DbType.String, this.employee_id);
                DataTable time = ((GARRERIAMain)this.GARRERIAMain).DbMain.LoadDataTable(command, "time");
                if (time.Rows.Count > 0)
                {
                    // The stored time is parsed with the current culture, and a value that cannot
                    // be parsed throws. For day 7 and month 3 the text is "<d> 7 <m> 3 <y> "
                    // followed by the year.
                    string[] fullDate = { "<d> ", DateTime.Parse(time.Rows[0]["time"].ToString()).Day.ToString(), " <m> ", DateTime.Parse(time.Rows[0]["time"].ToString()).Month.ToString(), " <y> ", DateTime.Parse(time.Rows[0]["time"].ToString()).Year.ToString() };
                    nrow["NotificationDocDate"] = string.Concat(fullDate);
                    // Day, month and year are joined with VariableInField.StringEmpty between
                    // them, not with a fixed separator.
                    string[] shortDate = { DateTime.Parse(time.Rows[0]["time"].ToString()).Day.ToString(), GARRERIA.Base.Vars.VariableInField.StringEmpty, DateTime.Parse(time.Rows[0]["time"].ToString()).Month.ToString(), GARRERIA.Base.Vars.VariableInField.StringEmpty, DateTime.Parse(time.Rows[0]["time"].ToString()).Year.ToString() };
                    nrow[GARRERIA.Base.Vars.VariableInField.Time] = string.Concat(shortDate);
                }
                // Committing each row sets its state back to Unchanged, so these filled-in values
                // are not treated as pending edits.
                nrow.EndEdit();
                nrow.AcceptChanges();
            }
            this.DataTable.AcceptChanges();
            // The report binds to this table, so any column filled above must exist in what the
            // first query returns.
            this.DataSource = this.DataTable;
            
        }
        /// <summary>
        /// A name with no matching case gives an empty string rather than an error.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                
                case "Nation": 
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["Nation"].ToString().Trim();
                case "Login":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["User"].ToString().Trim();
                case "Netbios":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["NetBios"].ToString().Trim();
                case "ip": 
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["ip"].ToString().Trim();
                case "Parameter4":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["SystemVar4"].ToString().Trim();
                case "Parameter5":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["SystemVar5"].ToString().Trim();
                case "NoCompany":
                    // The same key is passed as both the text id and the fallback, so a missing
                    // translation shows the key itself.
                    return ((GARRERIAMain)this.GARRERIAMain).ResourceManager.GetLocalizedText("%msgc_8_2_1_2_1_1", "%msgc_8_2_1_2_1_1");
                case "Birth + City + Nation":
                    // Three localized labels, each followed by a line break and then today's day,
                    // month and year. The text uses DateTime.Today, not any employee data.
                    string[] temp = { ((GARRERIAMain)this.GARRERIAMain).MsgManager.Localize("%msg_3_2_1_9_22_1"), "\n", DateTime.Today.Day.ToString(), "\n", ((GARRERIAMain)this.GARRERIAMain).MsgManager.Localize("%msg_3_2_1_9_22_2"), "\n", DateTime.Today.Month.ToString(), "\n", ((GARRERIAMain)this.GARRERIAMain).MsgManager.Localize("%msg_3_2_1_9_22_3"), "\n", DateTime.Today.Year.ToString() };
                    return string.Concat(temp);
                default:
                    break;
            }
            return ""; 
        }
        /// <summary>
        /// Every name added here has a matching case in GetParameter. A new parameter needs an
        /// entry in both places.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList paraList = new ArrayList();
            
            int a = paraList.Add("Nation");

            int a1 = paraList.Add("Login");
            int a3 = paraList.Add("Netbios");
            int a5 = paraList.Add("Parameter4");
            int a6 = paraList.Add("Parameter5");
            int a4 = paraList.Add("NoCompany");
            int a7 = paraList.Add("Birth + City + Nation");
            int a8 = paraList.Add("ip");
            return paraList;
        }
        #endregion
        #region Dispose
        /// <summary>
        /// The component container is disposed only on an explicit dispose, and the base class is
        /// always called afterwards.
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
        #endregion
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

/*
 * Builds the data for an asset rotation status report and supplies values for the report's named
 * parameters. A constructor fills a DataSet in one of two ways: it copies the tables of a supplied
 * manager, or it queries one rotation record and its detail rows by key. In the query path, the
 * lookup lists turn code columns into their display names. The constructors then call
 * SetDataSource to bind the report to that DataSet, and SetParameter, from the base class, then
 * uses GetPrarameterList and GetParameter to fill in the header values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASM;
using System.Linq;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.ASM
{
    public class Rpt_As_Rotation_Assets_Status : TransactionOutput
    {
        /// <summary>
        /// Holds the report's rows. It is replaced inside SetInitParamater, so SetDataSource must
        /// run after it for the binding to see the loaded tables.
        /// </summary>
        private DataSet _dstReport;
        private As_Rotation_Assets_Status_Manager _objManager = null;
        private IContainer components = null;
        /// <summary>
        /// Holds the rotation key as text. An empty value skips the database path in
        /// SetInitParamater.
        /// </summary>
        private string _pr_key = string.Empty;
        private string _departmentId = string.Empty;

        public Rpt_As_Rotation_Assets_Status()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the report from rows a manager already holds. _pr_key stays empty here, so only
        /// the manager branch of SetInitParamater can load data.
        /// </summary>
        public Rpt_As_Rotation_Assets_Status(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, As_Rotation_Assets_Status_Manager objManager)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            SetInitParamater(objManager);
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Builds the report for a single rotation. _pr_key is set before SetInitParamater because
        /// its query branch reads the field. If the key is empty, neither branch runs and the
        /// report binds to the empty DataSet created here.
        /// </summary>
        public Rpt_As_Rotation_Assets_Status(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _pr_key = pr_key;
            _dstReport = new DataSet();
            InitializeComponent();
            SetInitParamater(null);
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Loads _dstReport and points the inherited DataTable at its "As_Rotation_Assets_Status"
        /// table. A non-null manager takes priority over _pr_key.
        /// </summary>
        private void SetInitParamater(As_Rotation_Assets_Status_Manager objManager)
        {
            var strSQL = string.Empty;
            DbCommand cmd = null;
            if (objManager != null)
            {
                _dstReport = new DataSet("TranRotationAssetsReport");
                foreach (var objItem in objManager.ObjectList)
                {
                    // Each manager table is added as a copy. A DataTable can belong to only one
                    // DataSet, so adding the originals would fail while the manager's set still
                    // owns them.
                    _dstReport.Tables.Add(objItem.DataTable.Copy());
                }
                DataTable = _dstReport.Tables["As_Rotation_Assets_Status"];
            }
            else if (!string.Empty.Equals(_pr_key))
            {
                _dstReport = new DataSet();
                strSQL = "Select * From As_Rotation_Assets_Status Where Rotation_Assets_Id = @pr_key";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                // Guid.Parse throws a FormatException when _pr_key is not a well-formed GUID, so
                // that text must hold one.
                GARRERIAMain.DbMain.AddInParameter(cmd, ManagerBase.pr_key, DbType.Guid, Guid.Parse(_pr_key));
                GARRERIAMain.DbMain.LoadDataSet(cmd, _dstReport, tablename);
                DataTable = _dstReport.Tables["As_Rotation_Assets_Status"];
                
                var lstTransfer_Type = As_Rotation_Assets_Status_Manager.Get_Tran_Rotation_Assets(GARRERIAMain);
                var lstRequest_Type_Id = As_Rotation_Assets_Status_Manager.Get_Request_Type_Assets(GARRERIAMain);
                var lstRotation_Type = Rotation_Type.Get_Rotation_Type_Assets(GARRERIAMain);
                var lstStatus_Id = As_Rotation_Assets_Status_Manager.Get_Status_Assets(GARRERIAMain);
                // Replaces each code with its display name. For example, a Status_Id whose text
                // matches an entry's Id gets that entry's Name. When no entry matches,
                // FirstOrDefault yields null.
                foreach (DataRow dr in DataTable.Rows)
                {
                    // The row is copied into a local so the lambdas capture a single row variable.
                    var drCurrent = dr;
                    
                    // Fill Lable
                    drCurrent["Transfer_Type"] = lstTransfer_Type.Where(x => x.Id == drCurrent["Transfer_Type"].ToString()).Select(x => x.Name).FirstOrDefault();
                    drCurrent["Request_Type_Id"] = lstRequest_Type_Id.Where(x => x.Id == drCurrent["Request_Type_Id"].ToString()).Select(x => x.Name).FirstOrDefault();
                    drCurrent["Rotation_Type"] = lstRotation_Type.Where(x => x.Id == drCurrent["Rotation_Type"].ToString()).Select(x => x.Name).FirstOrDefault();
                    drCurrent["Status_Id"] = lstStatus_Id.Where(x => x.Id == drCurrent["Status_Id"].ToString()).Select(x => x.Name).FirstOrDefault();
                }
                // Loads the detail rows' id, code and name columns into _dstReport under
                // tablename, the same table name the header query loaded into.
                strSQL = "Select Rotation_Assets_Id,Assets_Code,Assets_Name From As_Rotation_Assets_Detail Where Rotation_Assets_Id = @pr_key";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                // The parameter is registered under ManagerBase.pr_key, the same name the
                // header query uses for @pr_key.
                GARRERIAMain.DbMain.AddInParameter(cmd, ManagerBase.pr_key, DbType.Guid, Guid.Parse(_pr_key));
                GARRERIAMain.DbMain.LoadDataSet(cmd, _dstReport, tablename);
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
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

        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
        }
        #endregion

        #region Members
        /// <summary>
        /// Binds the report to the whole DataSet, and DataMember selects the table named by
        /// tablename within it.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = _dstReport;
            DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "@KeyDepartmentId":
                    return ((object)GARRERIAMain.SystemVars["@KeyDepartmentId"]).ToString().Trim();
                case "@Key_EmployeeId":
                    return ((object)GARRERIAMain.SystemVars["Key_EmployeeId"]).ToString().Trim();
                case "@Key_ReportId":
                    return ((object)GARRERIAMain.SystemVars["@Key_ReportId"]).ToString().Trim();
                case "@Key_ReportName":
                    return ((object)GARRERIAMain.SystemVars["@Key_ReportName"]).ToString().Trim();
                case "@Title_0":
                    return ((object)GARRERIAMain.SystemVars["Title_0"]).ToString().Trim();
                case "@Title_1":
                    return ((object)GARRERIAMain.SystemVars["Title_1"]).ToString().Trim();
                case "@Title_2":
                    return ((object)GARRERIAMain.SystemVars["Title_2"]).ToString().Trim();
                case "@Link_EmployeeId":
                    // Resolves the current employee key in SystemVars to that employee's name.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, ((object)GARRERIAMain.SystemVars["Key_EmployeeId"]).ToString().Trim());
                case "@Key_PositionId":
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, ((object)GARRERIAMain.SystemVars["Key_EmployeeId"]).ToString().Trim(), DateTime.Today);
                case "@DayString":
                    // Joins the localized day, month and year labels with today's date. The day
                    // and month are padded to two digits, so day 5 of month 3 appears as "05" and
                    // "03".
                    return string.Concat(new string[] { GARRERIAMain.MsgManager["day"], ": ", DateTime.Today.Day.ToString("00"), ": ", GARRERIAMain.MsgManager["month"], ": ", DateTime.Today.Month.ToString("00"), ": ", GARRERIAMain.MsgManager["year"], ": ", DateTime.Today.Year.ToString() });
                case "@Title_Department":
                    return _departmentId;
                default:
                    return "";
            }
        }
        /// <summary>
        /// Lists every parameter name the report asks GetParameter to resolve. The list holds
        /// thirteen names.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            ArrayList alParameter = new ArrayList();
            alParameter.Add("@KeyDepartmentId");
            alParameter.Add("@Key_EmployeeId");
            alParameter.Add("@Key_ReportId");
            alParameter.Add("@Key_ReportName");
            alParameter.Add("@Title_0");
            alParameter.Add("@Title_1");
            alParameter.Add("@Title_2");
            alParameter.Add("@Title_3");
            alParameter.Add("@DayString");
            alParameter.Add("@Title_4");
            alParameter.Add("@Link_EmployeeId");
            alParameter.Add("@Key_PositionId");
            alParameter.Add("@Title_Department");
            return alParameter;
        }

        #endregion
    }
}

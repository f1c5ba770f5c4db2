/*
 * Builds a report of cancelled overtime plans. Each data constructor stores its selector, creates
 * ds1, and then calls Get_Report_Data1, SetDataSource and SetParameter in that order, so rows
 * exist before they are bound and parameters are filled. Get_Report_Data1 chooses the query from
 * the selector: rows matching a prkey list, or distinct cancelled rows for the current worker.
 * GetPrarameterList names the report parameters, and GetParameter supplies their values, mostly
 * from GARRERIAMain.SystemVars.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Rpt_Hr_Plan_OverTime_Cancel : TransactionOutput
    {
        /// <summary>
        /// Holds the query result; SetDataSource binds it with tablename as DataMember.
        /// </summary>
        private DataSet ds1;
        private System.ComponentModel.IContainer components = null;
        private string EMPLOYEE = Employee_Info_Old.WORK_STATUS_OLD.Constant.WORK;
        /// <summary>
        /// Defaults to empty, and the prkey-list query is chosen only when this is non-empty.
        /// </summary>
        private String List_PrkeyValue=String.Empty;
        private bool distinctValue;
        public Rpt_Hr_Plan_OverTime_Cancel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// List_Prkey is stored before Get_Report_Data1 runs because the query reads it.
        /// distinctValue stays false here, so the distinct branch does not apply.
        /// </summary>
        public Rpt_Hr_Plan_OverTime_Cancel(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,string List_Prkey)
            : base(garreriaMain, null, null,tablename, filename, numberblank )
        {
            List_PrkeyValue = List_Prkey;
            ds1 = new DataSet();
            InitializeComponent();
            Get_Report_Data1();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// List_PrkeyValue stays empty here, so only the distinct branch can assign the query.
        /// </summary>
        public Rpt_Hr_Plan_OverTime_Cancel(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            distinctValue = distinct;
            ds1 = new DataSet();
            InitializeComponent();
            Get_Report_Data1();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// The list check runs before the distinct check, so if both were set the distinct query
        /// would replace the list query. The Employee parameter is added in either case, taken from
        /// the trimmed SystemVars[Worker] text.
        /// </summary>
        private void Get_Report_Data1()
        {
            string sql = string.Empty;
            DbCommand cmd = PmsCommand.Instance;
            if (!string.IsNullOrEmpty(List_PrkeyValue))
            {
                // The prkey list passes through Functions.PopulateString and is compared as one
                // quoted value against Call_PrkeyList, with rows ordered by CreatedDate.
                sql = "SELECT * FROM View_Hr_Plan_OverTime_Cancel WHERE 1=1 AND Call_PrkeyList ='" + Functions.PopulateString(List_PrkeyValue) + "' ORDER BY CreatedDate";
            }
            if(distinctValue)
            {
            // The inner select computes StartDate and EndDate with dbo.fnc_CalculateHour, and
            // ISNULL turns a null Confirm_Out_State into 0. The outer select maps 0 to 'No' and
            // any other value to 'Yes', and DISTINCT drops duplicate rows. Job_Tran_Status.CANCEL
            // is inlined as a quoted literal, while the employee is bound through @Employee.
            string[] SQlGetDistinct ={
                                        "SELECT DISTINCT EmployeeCode, [Number], EmployeeName, StartDate, EndDate, FromTime1, FromTime2, ToTime1, ToTime2, (CASE IsChekin WHEN 0 THEN 'No' ELSE 'Yes' END) as IsChekin, Employee, Tran_Status, Reason, Position  FROM ",
                                        "(",
                                        "SELECT  Code AS EmployeeCode, '' AS [Number], Name AS EmployeeName, dbo.fnc_CalculateHour(p.StartDateTimeFrom, t.StartDateTimeFrom,0) AS StartDate,",
                                        " dbo.fnc_CalculateHour(p.EndDateTimeFrom,t.EndDateTimeFrom,0) AS EndDate, '' As FromTime1, '' As FromTime2,'' As ToTime1, '' As ToTime2, ISNULL(Confirm_Out_State, 0) AS IsChekin,Employee,Tran_Status, Reason, [Position] ",
                                        "FROM View_Hr_Plan_OverTime_Cancel",
                                        " WHERE 1=1 AND Employee=@Employee and Tran_Status='",
                                        Job_Tran_Status.CANCEL,
                                        "') View_Hr_Plan_OverTime_Cancel ",
                                        "ORDER BY [Number]"
                                    };
            sql = Functions.BuildString(SQlGetDistinct);
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.Employee, DbType.Guid, GARRERIAMain.SystemVars[FieldName.Worker].ToString().Trim());
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds1, tablename);
        }

        public override void SetDataSource()
        {
            DataSource = ds1;
            DataMember = tablename;
        }
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case FieldName.Call_Id:
                    return GARRERIAMain.SystemVars[FieldName.Call_Id].ToString().Trim();
                case FieldName.Employee:
                    return GARRERIAMain.SystemVars["Employee_Code"].ToString().Trim();
                case FieldName.Fullname:
                    return GARRERIAMain.SystemVars[FieldName.Fullname].ToString().Trim();
                case FieldName.Name_Position:
                    return GARRERIAMain.SystemVars[FieldName.Name_Position].ToString().Trim();
                case FieldName.Reg_Online:
                    return GARRERIAMain.SystemVars["Reg_Online_Type"].ToString().Trim();
                case FieldName.Reg_Online_Unit:
                    return GARRERIAMain.SystemVars["Reg_Online_Unit_Name"].ToString().Trim();
                case FieldName.HandleBy:
                    return GARRERIAMain.SystemVars["HandleBy_Name"].ToString().Trim();
                case "Parameters4":
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars[FieldName.Worker].ToString().Trim());
                case "Parameters5":
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars[FieldName.Worker].ToString().Trim(), DateTime.Today);                
                // Pairs the MsgManager labels Ngay, Thang and Nam with today's day, month and
                // year, joined by ":". Numbers come from ToString without padding, so day 7
                // appears as "7".
                case "Today":
                    string[] s = {GARRERIAMain.MsgManager["Ngay"],":",DateTime.Today.Day.ToString(),":",
                        GARRERIAMain.MsgManager["Thang"],":",DateTime.Today.Month.ToString(),":",
                        GARRERIAMain.MsgManager["Nam"],":",DateTime.Today.Year.ToString()};
                    return Functions.BuildString(s);
            }
            // Any name without a case, including Reg_Online_From and Tran_Date from the parameter
            // list, gets an empty string.
            return "";
        }
        /// <summary>
        /// Lists every parameter name the report fills through GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameternameList = new ArrayList();
            parameternameList.Add(FieldName.Call_Id);
            parameternameList.Add(FieldName.Employee);
            parameternameList.Add(FieldName.Fullname);
            parameternameList.Add(FieldName.Name_Position);
            parameternameList.Add(FieldName.Reg_Online);
            parameternameList.Add(FieldName.Reg_Online_Unit);
            parameternameList.Add(FieldName.HandleBy);
            parameternameList.Add(FieldName.Reg_Online_From);
            parameternameList.Add("Today");
            parameternameList.Add(FieldName.Tran_Date);
            parameternameList.Add("Parameters4");
            parameternameList.Add("Parameters5");
            return parameternameList;
        }
        # region Các hàm thiết lập báo cáo.
        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion        
    }
}

/*
 * A report built on TransactionOutput that fills a DataSet with evaluation-rule rows for
 * employees, binds it as the report's data source and answers header and signer parameters. One
 * constructor copies a table supplied by the caller. The other queries the database by a rule map
 * key and a date range. Both constructors run InitializeComponent, then SetData, then
 * SetDataSource, then SetParameter, so the data set is filled before it is bound. GetParameter
 * resolves each name listed by GetPrarameterList from the main form's SystemVars, its localized
 * messages or employee lookups.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ReportBase;
using GARRERIA.Tools;
using DevExpress.XtraPrinting.Export.Rtf;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using System.Drawing.Drawing2D;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class Rpt_Em_Rule_On_Period : TransactionOutput
    {
        #region Tạo Report
        /// <summary>
        /// Rule map key used as query parameter p1. While it is null, SetData's query branch loads
        /// nothing.
        /// </summary>
        private Object pk_value;
        private DataSet dsview = null;
        private DataTable dtSource;
        private System.ComponentModel.IContainer components;
        private string list_employee = string.Empty;
        /// <summary>
        /// Both dates default to today and are only replaced by the querying constructor. They
        /// bound Effect_Date inclusively through BETWEEN.
        /// </summary>
        private DateTime start_date =DateTime.Today;
        private DateTime end_date =DateTime.Today;

        /// <summary>
        /// Builds only the component container. dsview stays null and no data is loaded.
        /// </summary>
        public Rpt_Em_Rule_On_Period()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This constructor leaves pk_value null, so SetData runs no query and copies the passed
        /// table into the bound data set under tablename.
        /// </summary>
        public Rpt_Em_Rule_On_Period(GARRERIAMain garreriaMain, System.Data.DataTable datatable, String tablename,
        String filename, int numberblank) :
        base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            dsview = new DataSet();
            dtSource = datatable;
            InitializeComponent();
            SetData(dtSource);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Passes null to SetData so that the database query runs instead of a table copy.
        /// </summary>
        public Rpt_Em_Rule_On_Period(GARRERIAMain garreriaMain, System.Data.DataTable datatable, String tablename,
        String filename, int numberblank, object pr_key, String list_employee, DateTime start_date, DateTime end_date) :
        base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pk_value = pr_key;
            this.list_employee = list_employee;
            this.start_date = start_date;
            this.end_date = end_date;
            // The set must exist before SetData, because LoadDataSet fills this instance and
            // SetDataSource binds it.
            dsview = new DataSet();
            InitializeComponent();
            SetData(null);
            SetDataSource();
            SetParameter();
        }
        #endregion
        #region Public Method
        /// <summary>
        /// Only loads when no table is supplied; a supplied table is copied in instead.
        /// </summary>
        private void SetData(DataTable dtdata)
        {
            string v_SqlStr = string.Empty;
            DbCommand dbCommand = null;
            // A supplied table takes priority over the query. With no table and no key, dsview is
            // left empty.
            if (dtdata == null)
            {
                if (pk_value != null)
                {
                    // The date filter and the map-id filter (p1) apply to both the current and
                    // history rule tables.
                    string[] v_arr = new string[]{@" Select H.Employee_Id,Employee_Code,Employee_Name,Nvl(Is_Text_Full,0) As Is_Text_Full,Nvl(idx,0) As idx,
                                Ch_Level,Rule_Aplly_Type,ed.Value_Full,ed.Value_Sort,ed.Type_Er_Upd,ed.Text_To_Sum,eds.Big_Number,
                               er.formula,er.evalr_rule_type_id,H.work_status_id,HCA.CA_GROUP_ID,HEM.EVAL_EMP_DIV_ID
                                From
                                (
                                 Select Employee_Id,Employee_Code,Employee_Name,Org_Structure_Id,work_status_id,Emp_Level
                                From Hr_Employee_Info_View
                                    ) H Inner Join (
                                        Select Distinct Emp_Map_Id,A.EMployee_Id,A.Effect_Date From (
                                        Select Rule_Emp_Map_Id As Emp_Map_Id,Employee_Id,Effect_Date From Eva_Employee_Rule
                                                   Where (Effect_Date Between ",
                                                     ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("p2"),
                                                     " And ",
                                                     ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("p3"),
                                                     ") And Rule_Emp_Map_Id = ",
                                                     ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("p1"),
                                                     @"
                                                    Union 
                                        Select Rule_Emp_Map_Id As Emp_Map_Id,Employee_Id,Effect_Date From Eva_Employee_Rule_H
                                                   Where (Effect_Date Between ",
                                                     ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("p2"),
                                                     " And ",
                                                     ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("p3"),
                                                     ") And Rule_Emp_Map_Id = ",
                                                     ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("p1"),
                                                     @"
                                        ) A
                                                ) eh On H.Employee_Id=eh.employee_id
Inner Join Eva_Rule er   On eh.Emp_Map_Id=er.rule_emp_map_id And er.Is_Publish=1
                    Inner Join Dic_Employee_CA HCA On eh.Emp_MAP_Id=HCA.Emp_MAP_ID	
                    Left  Join Eva_Emp_Div HEM On H.Employee_Id=HEM.Employee_ID and HEM.ch_level=2
                    Left Join DIC_Employee_CA_Group eg On HCA.Ca_Group_Id=eg.Ca_Group_Id And eg.IS_ALERT=1
                    Inner Join Eva_Detail ed On er.detail_id=ed.detail_id
                 Left Join Id_Series_Num eds On ed.Big_Number=eds.id_series_num
                Order By eg.CA_GROUP_ID,ed.Text_To_Sum,ed.value_sort,er.formula"
                                                     };
                    // Each placeholder name comes from BuildParameterName, so its syntax matches
                    // the database provider. p1, p2 and p3 each appear twice, once in each half of
                    // the UNION, but each is added only once by name below. The query keeps only
                    // published rules (Is_Publish=1). It drops duplicate map/employee/date rows
                    // through UNION and DISTINCT. It defaults a null Is_Text_Full or idx to 0.
                    // Because the group join is a left join filtered on IS_ALERT=1, rows whose
                    // group is not an alert group sort by a null eg.CA_GROUP_ID.
                    v_SqlStr = string.Concat(v_arr);
                    dbCommand = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(v_SqlStr);
                    ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCommand, "p1", DbType.String, pk_value);
                    ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCommand, "p2", DbType.DateTime, (object)start_date);
                    ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCommand, "p3", DbType.DateTime, (object)end_date);
                    ((GARRERIAMain)this.GARRERIAMain).DbMain.LoadDataSet(dbCommand, this.dsview, "View");
                }
            }
            else
            {
                // A DataTable can belong to only one DataSet, so a copy is added. This also keeps
                // the caller's table from being renamed.
                DataTable copy = dtdata.Copy();
                copy.TableName = this.tablename;
                dsview.Tables.Add(copy);
            }

        }

        /// <summary>
        /// DataMember picks the table inside dsview by name. This is tablename in both
        /// constructors.
        /// </summary>
        public override void SetDataSource()
        {
            base.DataSource = this.dsview;
            base.DataMember = this.tablename;
        }
        /// <summary>
        /// Any name not matched below returns an empty string. That includes Report_Department1 and
        /// Report_NameHR1, even though GetPrarameterList lists them.
        /// </summary>
        protected override string GetParameter(String paraname)
        {
            switch (paraname)
            {
                case "ReportName":
                    // The SystemVars keys differ from some parameter names. For example,
                    // ReportName_EN reads ReportNameEN and Report_Department reads Department.
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["ReportName"].ToString().Trim();
                case "ReportName_EN":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["ReportNameEN"].ToString().Trim();
                case "CompanyName":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["CompanyName"].ToString().Trim();
                case "LogoBrand":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["LogoBrand"].ToString().Trim();
                case "Report_Department":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["Department"].ToString().Trim();
                case "Report_NameHR":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["NameHR"].ToString().Trim();
                case "Report_DepartmentCompany":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars["DepartmentCompany"].ToString().Trim();
                case "txt_ngay":
                    // Builds the printed date from localized labels and today's date, each part
                    // separated by a single space. For example, day 5 and month 3 print as "05"
                    // and "03", and the year is padded to four digits.
                    string[] arr = new string[]{
                        ((GARRERIAMain)this.GARRERIAMain).MsgManager.Localize("ReportDay"),
                        " ",
                        DateTime.Today.Day.ToString("00"),
                        " ",
                        ((GARRERIAMain)this.GARRERIAMain).MsgManager.Localize("ReportMonth"),
                        " ",
                        DateTime.Today.Month.ToString("00"),
                        " ",
                        ((GARRERIAMain)this.GARRERIAMain).MsgManager.Localize("ReportYear"),
                        " ",
                        DateTime.Today.Year.ToString("0000")
                    };
                    return string.Concat(arr);
                case "Report_CA":
                    // Report_CA and Report_Approve both use the Report_Signer system value. This
                    // one resolves that signer's employee name.
                    return Hr_Employee_Info_View.GetEmployee_Name(((GARRERIAMain)this.GARRERIAMain), ((GARRERIAMain)this.GARRERIAMain).SystemVars["Report_Signer"].ToString().Trim());
                case "Report_Approve":
                    // Resolves the same signer's position as current on today's date.
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(((GARRERIAMain)this.GARRERIAMain), ((GARRERIAMain)this.GARRERIAMain).SystemVars["Report_Signer"].ToString().Trim(), DateTime.Today);
            }
            return "";
        }

        /// <summary>
        /// Lists the parameter names the base class may ask GetParameter to resolve, in this order.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList arrPara = new System.Collections.ArrayList();
            arrPara.Add("ReportName");
            arrPara.Add("ReportName_EN");
            arrPara.Add("CompanyName");
            arrPara.Add("LogoBrand");
            arrPara.Add("Report_Department");
            arrPara.Add("Report_NameHR");
            arrPara.Add("Report_DepartmentCompany");
            arrPara.Add("Report_Department1");
            arrPara.Add("txt_ngay");
            arrPara.Add("Report_NameHR1");
            arrPara.Add("Report_CA");
            arrPara.Add("Report_Approve");
            return arrPara;
        }

        #endregion
        #region windows Designer
        /// <summary>
        /// Disposes the container created in InitializeComponent before the base report is
        /// disposed.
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
        /// Only creates the component container. No bands or controls are added here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

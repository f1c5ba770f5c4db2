using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.IO;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.JobOfferManagement
{
  public class FrmJob_Tran_Print : FrmTranPrint
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
      this.groupCommand.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
      this.SuspendLayout();
      // 
      // listReport
      // 
      this.listReport.ItemHeight = 20;
      this.listReport.Margin = new System.Windows.Forms.Padding(0);
      this.listReport.Size = new System.Drawing.Size(209, 167);
      // 
      // groupCommand
      // 
      this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.groupCommand.Appearance.Options.UseBackColor = true;
      this.groupCommand.Location = new System.Drawing.Point(8, 42);
      this.groupCommand.Margin = new System.Windows.Forms.Padding(4);
      this.groupCommand.Size = new System.Drawing.Size(320, 353);
      // 
      // cmdPrint
      // 
      this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
      this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
      this.cmdPrint.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
      this.cmdPrint.Appearance.Options.UseBackColor = true;
      this.cmdPrint.Appearance.Options.UseFont = true;
      this.cmdPrint.Appearance.Options.UseForeColor = true;
      this.cmdPrint.Appearance.Options.UseTextOptions = true;
      this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      // 
      // cmdPreview
      // 
      this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
      this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
      this.cmdPreview.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
      this.cmdPreview.Appearance.Options.UseBackColor = true;
      this.cmdPreview.Appearance.Options.UseFont = true;
      this.cmdPreview.Appearance.Options.UseForeColor = true;
      this.cmdPreview.Appearance.Options.UseTextOptions = true;
      this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      // 
      // cmdCopy
      // 
      this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
      this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
      this.cmdCopy.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
      this.cmdCopy.Appearance.Options.UseBackColor = true;
      this.cmdCopy.Appearance.Options.UseFont = true;
      this.cmdCopy.Appearance.Options.UseForeColor = true;
      this.cmdCopy.Appearance.Options.UseTextOptions = true;
      this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      // 
      // cmdDelete
      // 
      this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
      this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
      this.cmdDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
      this.cmdDelete.Appearance.Options.UseBackColor = true;
      this.cmdDelete.Appearance.Options.UseFont = true;
      this.cmdDelete.Appearance.Options.UseForeColor = true;
      this.cmdDelete.Appearance.Options.UseTextOptions = true;
      this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      // 
      // cmdImport
      // 
      this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
      this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
      this.cmdImport.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
      this.cmdImport.Appearance.Options.UseBackColor = true;
      this.cmdImport.Appearance.Options.UseFont = true;
      this.cmdImport.Appearance.Options.UseForeColor = true;
      this.cmdImport.Appearance.Options.UseTextOptions = true;
      this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      // 
      // cmdExport
      // 
      this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
      this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
      this.cmdExport.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
      this.cmdExport.Appearance.Options.UseBackColor = true;
      this.cmdExport.Appearance.Options.UseFont = true;
      this.cmdExport.Appearance.Options.UseForeColor = true;
      this.cmdExport.Appearance.Options.UseTextOptions = true;
      this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      // 
      // groupBox
      // 
      this.groupBox.Location = new System.Drawing.Point(8, 401);
      this.groupBox.LookAndFeel.SkinName = "Office 2007 Blue";
      this.groupBox.Margin = new System.Windows.Forms.Padding(4);
      this.groupBox.Size = new System.Drawing.Size(320, 61);
      // 
      // FrmJob_Tran_Print
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(336, 468);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "FrmJob_Tran_Print";
      this.Text = "FrmJob_Tran_Print";
      ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
      this.groupCommand.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    public FrmJob_Tran_Print()
    {
      InitializeComponent();
    }
    public FrmJob_Tran_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tranid) : base(ftsmain, null, tranid, "Y" == "Y")
    {
      InitializeComponent();
      LoadLayout();
    }

    public override void PreviewTransaction()
    {
      TransactionOutputObject output = (listReport.SelectedItem as TransactionOutputObject);
      if (output == null)
        return;

      string strfile = GetFile(output.Pr_Key);
      DateTime dtm = File.GetLastWriteTimeUtc(strfile);

      XtraReport oReport = null;
      switch (TranId)
      {
        #region Asset
        case "ASM_RPT_M_PLAN":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Assets_Maintanance_Plan(GARRERIAMain, strfile, (uint)00257, true);
            break;
          }
        #endregion
        #region HR
        case "HR_RPT_TIME_HR":
          {
            oReport = new GARRERIA.HRMUI.TimeKeeping.Rpt_Hr_Plan_OverTime_New_Print(GARRERIAMain, "HR_RPT_TIME_PLAN", strfile, (uint)00258, true);
            break;
          }
        case "Hr_TIME_PLAN_PRINT":
          {
            oReport = new GARRERIA.HRMUI.HR.Rpt_Hr_Employee_Status_Off(GARRERIAMain, "HR_RPT_STATUS_PRINT", strfile, (uint)10107, true);
            break;
          }
        case "HR_RPT_CONTRACT_PLAN":
          {
            oReport = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Employee_Leave_About_Print(GARRERIAMain, "HR_RPT_CONTRACT", strfile, (uint)10108, true);
            break;
          }
        case "HR_RPT_LEAVE_ABOUT":
          {
            oReport = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Employee_Leave_About_Print(GARRERIAMain, "HR_RPT_CONTRACT", strfile, (uint)10108, true);
            break;
          }
        case "HR_RPT_BUSSTRAVEL":
          {
            oReport = new GARRERIA.HRMUI.ASM.Rpt_Hr_Asset_Rq_Print(GARRERIAMain, "HR_RPT_ASSETS_BUSSTRAVEL", strfile, (uint)10110, true);
            break;
          }
        case "HR_RPT_O4":
          {
            oReport = new GARRERIA.HRMUI.VM.Rpt_Hr_Vm_Register(GARRERIAMain, "HR_RPT_O4", strfile, (uint)10111, true);
            break;
          }
        case "PR_RPT_EVA_CONTRACT":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Hr_Employee_Contract_Evaluation(GARRERIAMain, "PR_RPT_EVA_CONTRACT", strfile, (uint)10112, true);
            break;
          }
        case "PR_RPT_EVA_CONTRACT_NEW":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Hr_Employee_Contract_Evaluation_New(GARRERIAMain, "PR_RPT_EVA_CONTRACT_NEW", strfile, (uint)10113, true);
            break;
          }
        case "HR_RPT_THXLD":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Evalution_Print(GARRERIAMain, "HR_RPT_THXLD", strfile, (uint)10114, true);
            break;
          }
        case "HR_RPT_THXLD_KPI_PC":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Evalution_Print(GARRERIAMain, "HR_RPT_THXLD_KPI_PC", strfile, (uint)10115, true);
            break;
          }
        case "HR_RPT_KPI_PERSON":
          {
            if ((int)GARRERIAMain.Customer == (int)ConstCustomer.mystery)
              oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Hr_Emp_Kpi_New(GARRERIAMain, "RPT_HR_EMP_EMPLOYEE_KPI", strfile, (uint)10116, true, GARRERIA.HRMBusiness.Hrm_Job.Dm_Job_Tran.EVALUATION_YEAR);
            else
              oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Evalution_Print(GARRERIAMain, "HR_RPT_KPI_PERSON", strfile, (uint)10117, true);
            break;
          }
        case "HR_RPT_KPI_EVALUATION_PRITAVIO":
          {
            oReport = new GARRERIA.HRMUI.JOB.Rpt_Evaluation_Pritavio(GARRERIAMain, "RPT_HR_EMP_EMPLOYEE_KPI", strfile, (uint)10118, true);
            break;
          }
        case "HR_RPT_THXLD_CT":
          {
            oReport = new GARRERIA.HRMUI.TimeKeeping.Rpt_Claim_OT_Print(GARRERIAMain, "HR_RPT_THXLD_CT", strfile, (uint)10119, true);
            break;
          }
        case "HR_PROJECT_JOB":
          {
            oReport = new GARRERIA.HRMUI.JOB.Rpt_Hr_Project_Job(GARRERIAMain, "RPT_HR_PROJECT_REGISTRATION", strfile, (uint)10120, true);
            break;
          }
        case "RPT_INFO_TEMP":
          {
            oReport = new GARRERIA.HRMUI.HR.Rpt_Hr_Info_Temp_New(GARRERIAMain, "RPT_INFO_TEMP", strfile, (uint)10121, true);
            break;
          }
        case "EVA_HC01":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Evaluation_Protocol(GARRERIAMain, "EVA_HC01", strfile, (uint)10122, "EVA_HC01", true);
            break;
          }
        case "EVA_HC02":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Evaluation_Protocol(GARRERIAMain, "EVA_HC01", strfile, (uint)10122, "EVA_HC02", true);
            break;
          }
        case "HR_RPT_KPI_PC":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Hr_Emp_Kpi_New(GARRERIAMain, "RPT_HR_EMP_EMPLOYEE_KPI", strfile, (uint)10123, true, "HR_RPT_KPI_PC");
            break;
          }
        case "HR_RPT_KPI_DC":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Hr_Emp_Kpi_New(GARRERIAMain, "RPT_HR_EMP_EMPLOYEE_KPI", strfile, (uint)10124, true, "HR_RPT_KPI_DC");
            break;
          }
        case "HR_RPT_KPI_PK":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Hr_Emp_Kpi_New(GARRERIAMain, "RPT_HR_EMP_EMPLOYEE_KPI", strfile, (uint)10125, true, "HR_RPT_KPI_PK");
            break;
          }
        case "HR_RPT_KPI_NEW":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Hr_Emp_Kpi_New(GARRERIAMain, "RPT_HR_EMP_EMPLOYEE_KPI", strfile, (uint)10125, true, "HR_RPT_KPI_NEW");
            break;
          }
        case "RPT_DM_SUBMISSION":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Dm_Submission(GARRERIAMain, "RPT_DM_SUBMISSION", strfile, (uint)10126, true);
            break;
          }
        case "HR_RPT_BOC_MBO":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Evaluation_Plan_Org(GARRERIAMain, "HR_RPT_BOC_MBO_NORVIVIA", strfile, (uint)10127, true);
            break;
          }
        case "HR_RPT_BOC_MBO_NORVIVIA":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Evaluation_Plan_Org(GARRERIAMain, "HR_RPT_BOC_MBO_NORVIVIA", strfile, (uint)10128, true);
            break;
          }
        case "HR_RPT_MBO_PERSONAL":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Evaluation_MBO(GARRERIAMain, "Rpt_Evaluation_MBO", strfile, (uint)10129, true, "HR_RPT_MBO_PERSONAL");
            break;
          }
        case "HR_RPT_MBO_PERSONAL_NORVIVIA":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Evaluation_MBO(GARRERIAMain, "Rpt_Evaluation_MBO", strfile, (uint)10130, true, "HR_RPT_MBO_PERSONAL_NORVIVIA");
            break;
          }
        case "HR_RPT_MBO_DEPARTMENT":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Evaluation_MBO(GARRERIAMain, "Rpt_Evaluation_MBO", strfile, (uint)10131, true, "HR_RPT_MBO_DEPARTMENT");
            break;
          }
        case "Hr_RPT_TIME_HR_EX":
          {
            oReport = new GARRERIA.HRMUI.TimeKeeping.Rpt_Hr_Plan_OverTime_New_V1_Print(GARRERIAMain, "HR_RPT_TIME_HR", strfile, (uint)10132, true);
            break;
          }
        case "Hr_TIME_HR_PRINT_EX":
          {
            oReport = new GARRERIA.HRMUI.TimeKeeping.Rpt_Hr_Plan_OverTime_New_V1_Print(GARRERIAMain, "HR_RPT_TIME_HR", strfile, (uint)10133, true);
            break;
          }
        case "PR_RPT_O7":
          {
            oReport = new GARRERIA.HRMUI.TimeKeeping.Rpt_Hr_Request_Timekeeping_Print(GARRERIAMain, "PR_RPT_CTCC", strfile, (uint)10134, true);
            break;
          }
        case "PR_RPT_QUEST_THH":
          {
            oReport = new GARRERIA.HRMUI.TimeKeeping.Rpt_Hr_Request_Timekeeping_Print(GARRERIAMain, "PR_RPT_CTCC", strfile, (uint)10135, true);
            break;
          }
        case "PR_RPT_O7NEW":
          {
            oReport = new GARRERIA.HRMUI.TimeKeeping.Rpt_Hr_Request_Timekeeping_Print(GARRERIAMain, "PR_RPT_CTCC", strfile, (uint)10136, true);
            break;
          }
        case "HR_RPT_CHDM":
          {
            oReport = new GARRERIA.HRMUI.TimeKeeping.Rpt_Hr_Switch_Shift_Plan(GARRERIAMain, "HR_RPT_CHDM", strfile, (uint)10137, true);
            break;
          }
        case "PR_RPT_WST":
          {
            oReport = new GARRERIA.HRMUI.HR.Rpt_Timesheet_Detail(GARRERIAMain, "PR_RPT_WST", strfile, (uint)10138, null);
            break;
          }
        case "HR_RPT_PERMISSION":
          {
            oReport = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Employee_Permission(GARRERIAMain, "RPT_HR_PERMISSION", strfile, (uint)10139, true);
            break;
          }
        case "PR_RPT_TEMPLATE_HOP_DONG":
          {
            oReport = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Employee_Permission(GARRERIAMain, "RPT_HR_PERMISSION", strfile, (uint)10140, true);
            break;
          }
        case "Rpt_Crm_Contract_Check":
          {
            oReport = new GARRERIA.HRMBusiness.CRM.Rpt_Crm_Contract_Check(GARRERIAMain, "Rpt_Crm_Contract_Check", strfile, (uint)10141, true);
            break;
          }
        case "HR_RPT_WARRANTY":
          {
            oReport = new GARRERIA.HRMUI.ASM.Rpt_Hr_Assets_Warranty(GARRERIAMain, "HR_RPT_WARRANTY", strfile, (uint)10142, true);
            break;
          }
        case "HR_RPT_INVENTORY":
          {
            oReport = new GARRERIA.HRMUI.ASM.Rpt_Hr_Assets_Inventory(GARRERIAMain, "HR_RPT_INVENTORY", strfile, (uint)10143, true);
            break;
          }
        case "HR_RPT_INVENTORY_RQ":
          {
            oReport = new GARRERIA.HRMUI.ASM.Rpt_Hr_Assets_Inventory_Rq(GARRERIAMain, "HR_RPT_INVENTORY_RQ", strfile, (uint)10144, true);
            break;
          }
        case "Sys_RPT_UserAccount":
          {
            oReport = new GARRERIA.Base.Security.Rpt_User_Account(GARRERIAMain, "Sys_RPT_UserAccount", strfile, (uint)10145, "", true, "");
            break;
          }
        case "RPT_SAL_ADVANCE":
          {
            oReport = new GARRERIA.HRMUI.PR.Rpt_Pr_Employee_Salary_Advance(GARRERIAMain, "RPT_SAL_ADVANCE", strfile, (uint)10146, true);
            break;
          }
        case "HR_RPT_O3":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Asm_Rotation(GARRERIAMain, strfile, (uint)10147, true);
            break;
          }
        case "HR_RPT_T1":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Asm_Rotation(GARRERIAMain, strfile, (uint)10148, true);
            break;
          }
        case "HR_RPT_M2":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Asm_Rotation(GARRERIAMain, strfile, (uint)10149, true);
            break;
          }
        case "HR_RPT_U4":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Asm_Rotation(GARRERIAMain, strfile, (uint)10150, true);
            break;
          }
        case "HR_RPT_B3":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Asm_Rotation(GARRERIAMain, strfile, (uint)10151, true);
            break;
          }
        case "HR_RPT_K1":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Asm_Rotation(GARRERIAMain, strfile, (uint)10152, true);
            break;
          }
        case "HR_RPT_DEPRECIATION":
          {
            oReport = new GARRERIA.HRMUI.ASM.Rpt_As_Asset_Depreciation(GARRERIAMain, "HR_RPT_DEPRECIATION", strfile, (uint)10153, true);
            break;
          }
        case "HR_RPT_TORSAVEX":
          {
            oReport = new GARRERIA.HRMUI.ASM.Rpt_Hr_Asset_Rotation_Print(GARRERIAMain, "HR_RPT_TORSAVEX", strfile, (uint)10154, true);
            break;
          }
        case "HR_RPT_CHUNHAN":
          {
            oReport = new GARRERIA.HRMUI.ASM.Rpt_Hr_Asset_deatails_Print(GARRERIAMain, strfile, (uint)10155, true);
            break;
          }

        case "SYS_RPT_LOGIN_KEY":
          {
            oReport = new GARRERIA.HRMUI.Systems.Rpt_Template_Info_LoginKey(GARRERIAMain, "SYS_RPT_LOGIN_KEY", strfile, (uint)10156, true);
            break;
          }
        case "SYS_RPT_LOGIN_FB":
          {
            oReport = new GARRERIA.HRMUI.Systems.Rpt_Template_Feedback_login(GARRERIAMain, "SYS_RPT_LOGIN_KEY", strfile, (uint)10157, true);
            break;
          }
        case "RPT_JOB_REQUEST_ADVANCE":
          {
            oReport = new GARRERIA.HRMUI.JOB.Rpt_Request_Advance(GARRERIAMain, "RPT_HR_REQUEST_ADVANCE", strfile, (uint)10158, true);
            break;
          }
        case "RPT_JOB_PHIEU_ADVANCE":
          {
            oReport = new GARRERIA.HRMUI.JOB.Rpt_Request_Advance(GARRERIAMain, "RPT_HR_REQUEST_ADVANCE", strfile, (uint)10159, true);
            break;
          }
        case "PR_RPT_DECUTION_SLIP":
          {
            oReport = new GARRERIA.HRMUI.CDM.Rpt_Deduction_Slip(GARRERIAMain, "PR_RPT_DECUTION_SLIP", strfile, (uint)10160, true);
            break;
          }
        case "PR_RPT_SUPERVION_CONTSHIP":
          {
            oReport = new GARRERIA.HRMUI.CDM.Rpt_Supervion_ContShip(GARRERIAMain, "PR_RPT_SUPERVION_CONTSHIP", strfile, (uint)10161, true);
            break;
          }
        case "PR_RPT_SUPERVION_SEAL":
          {
            oReport = new GARRERIA.HRMUI.CDM.Rpt_Supervion_Seal(GARRERIAMain, "PR_RPT_SUPERVION_SEAL", strfile, (uint)10162, true);
            break;
          }
        case "PR_RPT_MATERIAL_PO":
          {
            oReport = new GARRERIA.HRMUI.MES.Rpt_Mes_Material_Po(GARRERIAMain, "PR_RPT_MATERIAL_PO", strfile, (uint)10163, true);
            break;
          }
        case "PR_RPT_MATERIAL_BARCODE":
          {
            oReport = new GARRERIA.HRMUI.MES.Rpt_Mes_BarCode(GARRERIAMain, "PR_RPT_MATERIAL_BARCODE", strfile, (uint)10164, true);
            break;
          }
        case "RPT_HR_BARCODE_EMPLOYEE":
          {
            oReport = new GARRERIA.HRMUI.MES.Rpt_BarCode_Employee(GARRERIAMain, "RPT_HR_BARCODE_EMPLOYEE", strfile, (uint)10165, true);
            break;
          }
        case "RPT_HR_ME04":
          {
            oReport = new GARRERIA.HRMUI.MES.Rpt_Mes_Production_Qty(GARRERIAMain, "RPT_HR_ME04", strfile, (uint)10166, true);
            break;
          }
        case "RPT_HR_ME01":
          {
            oReport = new GARRERIA.HRMUI.Uniform.Rpt_Uniform_Register(GARRERIAMain, "RPT_HR_ME01", strfile, (uint)10167, true);
            break;
          }
        case "RPT_HR_HR02":
          {
            oReport = new GARRERIA.HRMUI.HIS.Rpt_His_Rate_Hr(GARRERIAMain, "RPT_HR_HR02", strfile, (uint)10168, true);
            break;
          }
        case "HR_RPT_TIME_PLAN_NEW":
          {
            oReport = new GARRERIA.HRMUI.TimeKeeping.Rpt_Hr_Plan_Overtime_Item(GARRERIAMain, "HR_RPT_TIME_PLAN_NEW", strfile, (uint)10169, true);
            break;
          }
        case "DG_RPT_I1":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Rpt_Dg_Plan_Source(GARRERIAMain, strfile, (uint)10170, true);
            break;
          }
        case "DG_RPT_I2":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Rpt_Dg_Plan_Im_Ex(GARRERIAMain, strfile, (uint)10171, true);
            break;
          }
        case "DG_RPT_I3":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Rpt_Dg_Export_Items(GARRERIAMain, strfile, (uint)10172, true);
            break;
          }
        case "DG_RPT_I4":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Rpt_Dg_Export_Items(GARRERIAMain, strfile, (uint)10173, true);
            break;
          }
        case "DG_RPT_I5":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Rpt_Dg_Import_Book(GARRERIAMain, strfile, (uint)10174, true);
            break;
          }
        case "DG_RPT_I6":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Rpt_Dg_Plan_Import(GARRERIAMain, strfile, (uint)10175, true);
            break;
          }
        case "DG_RPT_I7":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Rpt_Dg_Plan_Import(GARRERIAMain, strfile, (uint)10176, true);
            break;
          }
        case "DG_RPT_I8":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Rpt_Dg_Plan_Import(GARRERIAMain, strfile, (uint)10177, true);
            break;
          }
        case "DG_RPT_I9":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Rpt_Dg_Plan_Import(GARRERIAMain, strfile, (uint)10178, true);
            break;
          }
        case "DG_RPT_I10":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Rpt_Dg_Import_Book(GARRERIAMain, strfile, (uint)10179, true);
            break;
          }
        case "DG_RPT_I11":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Rpt_Dg_Import_Book(GARRERIAMain, strfile, (uint)10180, true);
            break;
          }
        case "DG_RPT_T":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Rpt_Ask_Tran(GARRERIAMain, strfile, (uint)10181, true);
            break;
          }
        case "RPT_HR_OFM_IMPROT_ITEM":
          {
            oReport = new GARRERIA.HRMUI.Ofm.Rpt_Ofm_Stationery_Tran(GARRERIAMain, strfile, (uint)533540, true);
            break;
          }
        case "RPT_HR_OFM_PLAN":
          {
            oReport = new GARRERIA.HRMUI.Ofm.Rpt_Ofm_Stationery_Plan(GARRERIAMain, strfile, (uint)10183, true);
            break;
          }

        case "RPT_HR_DS01":
          {
            oReport = new GARRERIA.HRMBusiness.DisciplinaryTreat.Rpt_Breach_Of_Discipline(GARRERIAMain, strfile, (uint)10184, true);
            break;
          }
        case "RPT_HR_DS02":
          {
            oReport = new GARRERIA.HRMBusiness.DisciplinaryTreat.Rpt_Statement_Incident(GARRERIAMain, strfile, (uint)10185, true);
            break;
          }
        case "RPT_HR_DS04":
          {
            oReport = new GARRERIA.HRMBusiness.DisciplinaryTreat.Rpt_Self_Criticism(GARRERIAMain, strfile, (uint)10186, true);
            break;
          }
        case "RPT_HR_DS05":
          {
            oReport = new GARRERIA.HRMBusiness.DisciplinaryTreat.Rpt_Meeting_Invitation(GARRERIAMain, strfile, (uint)10187, true);
            break;
          }
        case "RPT_HR_DS06":
          {
            oReport = new GARRERIA.HRMBusiness.DisciplinaryTreat.Rpt_Disciplinary_Action(GARRERIAMain, strfile, (uint)10188, true);
            break;
          }
        case "RPT_HR_DS07":
          {
            oReport = new GARRERIA.HRMBusiness.DisciplinaryTreat.Rpt_Minutes_Meeting(GARRERIAMain, strfile, (uint)10189, true);
            break;
          }

        case "RPT_HR_HD":
          {
            oReport = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Transfer(GARRERIAMain, strfile, (uint)10190, true);
            break;
          }
        case "RPT_HR_HDPK":
          {
            oReport = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Transfer(GARRERIAMain, strfile, (uint)10191, true);
            break;
          }
        case "ASM_RPT_MT":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Asm_Mt_Maintenance_Ticket(GARRERIAMain, strfile, (uint)10192, true);
            break;
          }

        case "HR_RPT_PAPER":
          {
            oReport = new GARRERIA.HRMBusiness.Recruitment.Rpt_Hr_Re_Request_Print(GARRERIAMain, strfile, (uint)10193, true);
            break;
          }
        case "HR_RPT_PAPER_KT":
          {
            oReport = new GARRERIA.HRMBusiness.Recruitment.Rpt_Hr_Re_Request_Print(GARRERIAMain, strfile, (uint)10194, true);
            break;
          }
        case "HR_RPT_RQ_RECRUITMENT":
          {
            oReport = new GARRERIA.HRMBusiness.Recruitment.Rpt_Hr_Recruitment_Job_Print(GARRERIAMain, strfile, (uint)10195, true);
            break;
          }
        case "HR_RPT_SF523_RS":
          {
            oReport = new GARRERIA.HRMUI.Recruitment.Rpt_Hr_Candidates_Position(GARRERIAMain, "HR_RPT_SF523_RS", strfile, (uint)10196, string.Empty);
            break;
          }
        case "HR_RPT_BUSSTRAVEL_PRAO":
          {
            oReport = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Business_Travel(GARRERIAMain, strfile, (uint)10197, true);
            break;
          }
        case "HR_RPT_BUSSTRAVEL_TAIWAN":
          {
            oReport = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Business_Travel(GARRERIAMain, strfile, (uint)10198, true);
            break;
          }
        case "HR_RPT_VOTE_CREATE":
          {
            oReport = new GARRERIA.HRMUI.MES.Rpt_Hr_Vote_Create(GARRERIAMain, "HR_RPT_VOTE_CREATE", strfile, (uint)10199, true);
            break;
          }
        case "RPT_ASM_REPORT_V1":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Assets_Purchase(GARRERIAMain, strfile, (uint)10200, true);
            break;
          }
        case "RPT_ASM_REPORT":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Assets_Purchase(GARRERIAMain, strfile, (uint)10201, true);
            break;
          }
        case "RPT_ASM_REPORT_V2":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Assets_Purchase(GARRERIAMain, strfile, (uint)10202, true);
            break;
          }
        case "RPT_ASM_MAINTANANCE":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Assets_Maintanance_Plan(GARRERIAMain, strfile, (uint)10203, true);
            break;
          }
        case "Dg_Rpt_Shift_Handover":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Dg_Print.Rpt_Dg_Shift_Handover(GARRERIAMain, strfile, (uint)10204, true);
            break;
          }
        case "Dg_Rpt_Shift_H101":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Dg_Print.Rpt_Dg_Shift_H101(GARRERIAMain, strfile, (uint)10205, true);
            break;
          }
        case "ASM_RPT_MAINTENANCE_TKT":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Asm_Mt_Maintenance_Ticket(GARRERIAMain, strfile, (uint)10206, true);
            break;
          }

        case "Hr_RPT_PS":
          {
            oReport = new GARRERIA.HRMBusiness.OfficeManagement.Rpt_Ofm_Work_Info(GARRERIAMain, strfile, (uint)10207, true);
            break;
          }
        case "HR_RPT_MAXTIX":
          {
            oReport = new GARRERIA.HRMBusiness.Hr.Certification.Rpt_Hr_Employee_Matrix(GARRERIAMain, strfile, (uint)10208, true);
            break;
          }
        case "Hr_RPT_UU_RENBEVAN":
          {
            oReport = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Employee_Priority(GARRERIAMain, strfile, (uint)10209, true);
            break;
          }
        case "HR_RPT_EVELOP_BKD":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Emp_Internal_Request_HRMUI(GARRERIAMain, "HR_RPT_BANTHANHTICH", strfile, (uint)10210, true, "HR_RPT_EVELOP_BKD");
            break;
          }
        case "HR_RPT_BANTHANHTICH":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Emp_Internal_Request_HRMUI(GARRERIAMain, "HR_RPT_BANTHANHTICH", strfile, (uint)10211, true, "HR_RPT_BANTHANHTICH");
            break;
          }
        case "HR_RPT_BANTHANHTICH2020":
          {
            oReport = new GARRERIA.HRMUI.EVALUATION.Emp_Internal_Request_HRMUI(GARRERIAMain, "HR_RPT_BANTHANHTICH", strfile, (uint)10212, true, "HR_RPT_BANTHANHTICH2020");
            break;
          }
        case "DG_BC01":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Dg_Print.Rpt_Training_Exam(GARRERIAMain, strfile, (uint)10213, true);
            break;
          }
        case "DG_BC02":
          {
            oReport = new GARRERIA.HRMBusiness.Digital.Dg_Print.Rpt_Training_Test(GARRERIAMain, strfile, (uint)10214, true);
            break;
          }
        case "HR_RPT_LV_PLAN":
          {
            oReport = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Leave_Plan(GARRERIAMain, strfile, (uint)10215, true);
            break;
          }
        case "HR_RPT_LV_PLAN_A4":
          {
            oReport = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Leave_Plan(GARRERIAMain, strfile, (uint)10216, true);
            break;
          }
        case "HR_RPT_HRCONTRACT":
          {
            oReport = new GARRERIA.HRMUI.HR.Rpt_HrContract(GARRERIAMain, "HR_RPT_HRCONTRACT", strfile, (uint)10217);
            break;
          }
        case "Rpt_Training_Year":
          {
            oReport = new GARRERIA.HRMBusiness.Training.Rpt_Training_Year(GARRERIAMain, strfile, (uint)10218, true);
            break;
          }
        case "ASM_RPT_ASSETS_PURCHASE":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Assets_Request_Purchase(GARRERIAMain, strfile, (uint)10219, true);
            break;
          }
        case "ASM_RPT_ASSETS_PURCHASE_RESPONE":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Assets_Purchase_Reposne(GARRERIAMain, strfile, (uint)10220, true);
            break;
          }
        case "ASM_RPT_ASSETS_V2":
          {
            oReport = new GARRERIA.HRMBusiness.ASSETS_MANAGER.Rpt_Assets_Purchase(GARRERIAMain, strfile, (uint)10221, true);
            break;
          }

        case "JOB_LOCKER":
          {
            oReport = new GARRERIA.HRMBusiness.OfficeManagement.LockerSys.Rpt_HrLocker(GARRERIAMain, "JOB_LOCKER", strfile, (uint)10222);
            break;
          }
        case "RPT_JOB_PRODUCTION":
          {
            oReport = new GARRERIA.HRMBusiness.OfficeManagement.LockerSys.Rpt_Job_Production_Order(GARRERIAMain, "RPT_JOB_PRODUCTION", strfile, (uint)10223);
            break;
          }
        case "RPT_JOB_PRODUCTION_DT":
          {
            oReport = new GARRERIA.HRMBusiness.OfficeManagement.LockerSys.Rpt_Job_Production_Detail(GARRERIAMain, "RPT_JOB_PRODUCTION_DT", strfile, (uint)10224);
            break;
          }
          #endregion
      }

      FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, oReport, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
      DialogResult result = frm.ShowDialog();

      if (DateTime.Compare(dtm, File.GetLastWriteTimeUtc(strfile)) != 0)
      {
        StoreReportFile(output.Pr_Key, strfile);
      }

      Functions.FileDelete(strfile);
    }
  }
}

/*
 * A Windows Forms screen for employee status documents: it lists them in a grid beside a tree of
 * contract types, builds a PDF for each checked row and signs those PDFs. Period and date pickers,
 * plus the status combo, fill the start_date, end_date and contract_type_id fields. LoadData
 * pushes these fields into the shared Hr_Employee_EStatus data object and reloads it. The Create
 * button stamps checked rows with a transaction number, a freshly rendered PDF and a waiting
 * status. The Sign button then renders each checked waiting row again, signs it with a token
 * certificate or through the HSM path, and saves the signed bytes back through UpdateData.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Web;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Common;
using Functions = GARRERIA.Base.Utilities.Functions;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// A list form built on FrmDataEditList; the base class supplies the grid, tree list, group
    /// boxes, toolbar and DataObject that the methods here fill in and act on.
    /// </summary>
    public class FrmHr_Employee_EStatus : FrmDataEditList
    {
        #region Variable
        /// <summary>
        /// Typed alias of base.DataObject, set on the first LoadData call. While it is null,
        /// LoadData creates the object; once set, later calls only refresh it with the current
        /// filter fields.
        /// </summary>
        private Hr_Employee_EStatus V_Hr_Employee_EStatus = null;
        /// <summary>
        /// Kept in a field so the viewer opened by the View button outlives the click handler that
        /// creates it.
        /// </summary>
        private FrmPdfViewer frmPdfViewer = null;
        /// <summary>
        /// Read from a system variable in config_color_cboStatus and false when that read fails. It
        /// is passed to the sign-type dialog, and in btnSign_Click it decides whether the signing
        /// time is built from the chosen manager date or taken from the server.
        /// </summary>
        private bool IsServerDateSign = false;
        /// <summary>
        /// Component container that owns the image collection; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnSign;
        private GARRERIASingleComboCom cboPeriod;
        private GARRERIADateCom end_date_edit;
        private GARRERIADateCom start_date_edit;
        private GARRERIAButton btnLoad;
        private GARRERIAButton btnSendSignMail;
        private DevExpress.Utils.ImageCollection imageCollection;
        private GARRERIAButton btnRevert;
        private GARRERIAComboCom cboStatus;
        /// <summary>
        /// Filter values that LoadData copies into the data object before it reloads. They start as
        /// today and an empty contract type, and the load and period handlers change them.
        /// </summary>
        private DateTime start_date = DateTime.Today;
        private DateTime end_date = DateTime.Today;
        private string contract_type_id = string.Empty;
        #endregion
        #region CONSTRUCTOR
        /// <summary>
        /// Parameterless constructor that only lays out the controls; it loads no data and
        /// configures no grid or tree.
        /// </summary>
        public FrmHr_Employee_EStatus()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Main constructor. dayStart and dayEnd preselect a matching report period and fill the
        /// date editors, but the first load still runs with the default dates of today.
        /// </summary>
        public FrmHr_Employee_EStatus(GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd)
            : base(ftsmain)
        {
            start_date = DateTime.Today;
            end_date = DateTime.Today;
            contract_type_id = string.Empty;

            InitializeComponent();
            base.ShowTextFooter = true;
            // After InitializeComponent the form name is "FrmHr_Employee_EStatus", so it becomes
            // "FRMHR_EMPLOYEE_ESTATUS".
            Name = Name.Trim().ToUpper();

            LoadPopupPeriod(dayStart, dayEnd);

            base.ShowTextFooter = true;
            // The base form takes the tree list and grid relation fields from here. The tree list
            // and the grid both use the contract type name, and the parent relation uses the
            // contract type id.
            base.RelTreeListIdField = Hr_EStatus_Info_View.fld_CONTRACT_TYPE_NAME;
            base.RelGridIdField = Hr_EStatus_Info_View.fld_CONTRACT_TYPE_NAME;
            base.ParentRelGridIdField = Hr_EStatus_Info_View.fld_CONTRACT_TYPE_ID;
            base.ShowTreeList = true;

            // LoadData must run first, because it creates DataObject and BindTreeList, ConfigGrid
            // and the combo setup all read DataObject.DataSet. The group boxes are brought to the
            // front after layout so they sit above the other controls.
            LoadData(); BindTreeList(); ConfigGrid(); LoadLayout(); ConfigTreeList(); groupBox.BringToFront(); groupGrid.BringToFront();
            // The first node is focused only if the tree has any nodes; with no contract types the
            // tree is left without focus.
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }

            // Runs last because it fills cboStatus from DataObject.DataSet, which exists only
            // after LoadData.
            config_color_cboStatus();
        }
        #endregion

        /// <summary>
        /// Fills the status combo from the "Sign_State" table of the loaded data set. It also reads
        /// the IsServerDateSign flag from the system variables.
        /// </summary>
        private void config_color_cboStatus()
        {
            cboStatus.Set(GARRERIAMain, "Sign_State", DataObject.DataSet, "Sign_Status", "Sign_Status_Eng", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Normal);

            // If the system variable is missing or cannot be converted to a boolean, the empty
            // catch leaves IsServerDateSign false.
            try
            {
                IsServerDateSign = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IS_FONT_CUSTOM_COLOR"));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates the data object on the first call, which applies none of the filter fields. Each
        /// later call copies the start date, end date and contract type id into the existing object
        /// and reloads it.
        /// </summary>
        public override void LoadData()
        {
            if (V_Hr_Employee_EStatus == null)
            {
                // The new object becomes base.DataObject, and the typed field points to that same
                // instance, so both names refer to one data set.
                base.DataObject = new Hr_Employee_EStatus(GARRERIAMain, false, false, "");
                V_Hr_Employee_EStatus = (Hr_Employee_EStatus)DataObject;
            }
            else
            {
                V_Hr_Employee_EStatus.Start_Date = start_date;
                V_Hr_Employee_EStatus.End_Date = end_date;
                V_Hr_Employee_EStatus.Contract_Type_Id = contract_type_id;
                V_Hr_Employee_EStatus.LoadData();
            }
        }

        /// <summary>
        /// Fills the period combo from the stored report periods. It selects the entry whose start
        /// and end both equal the given days, then shows those days in the date editors.
        /// </summary>
        private void LoadPopupPeriod(DateTime DayStart, DateTime DayEnd)
        {
            System.Collections.ArrayList v_array = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            cboPeriod.Set(v_array);

            // A period is selected only when both dates match exactly. If no entry matches, no
            // period is selected, but the date editors still receive DayStart and DayEnd.
            for (int I = 0; I < cboPeriod.ComboBox.Properties.Items.Count; I++)
            {
                ReportPeriod v_reportperiod = (ReportPeriod)cboPeriod.ComboBox.Properties.Items[I];
                if (v_reportperiod.DayStart == DayStart)
                {
                    if (v_reportperiod.DayEnd == DayEnd)
                    {
                        cboPeriod.ComboBox.SelectedIndex = I;
                        break;
                    }
                }
            }

            start_date_edit.DateTime.EditValue = DayStart;
            end_date_edit.DateTime.EditValue = DayEnd;
        }
        /// <summary>
        /// Configures every grid column from the data object's field info, binds the data, then
        /// adds the row colouring. The colouring comes after BindData because it looks up the bound
        /// view's column by name.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_GARRERIA_DELETE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_STATUS_EMPLOYEE_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_PR_KEY), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_POSITION_NAME_ENG), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_PR_KEY_TRAN_NO), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_BRANCH_NAME), true, false);
            // Date columns show as dd/MM/yyyy; the last argument is passed to SetDateColumn as
            // given.
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_START_DATE), "dd/MM/yyyy", "10/10/2000");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_EMP_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_EStatus_Info_View.fld_CONTRACT_TYPE_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_EStatus_Info_View.fld_CONTRACT_TYPE_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_EStatus_Info_View.fld_COUNT_EMPLOYEE), true, false);
            // The employee and manager sign type and status columns are drop-downs over the
            // Sign_Type and Sign_Status tables. Each shows the DISPLAY column and stores
            // VALUE_MEMBER.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_EMP_SIGN_TYPE_VALUE), Sign_Type.GetDataTable(GARRERIAMain), "DISPLAY", "VALUE_MEMBER", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_EMP_SIGN_STATUS_VALUE), Sign_Status.GetDataTable(GARRERIAMain), "DISPLAY", "VALUE_MEMBER", ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_EMP_SIGN_DATE), "dd/MM/yyyy", "10/10/2000");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_EMP_SIGN_BY), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_EMP_SIGN_DESCRIPTION), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_ID_AND_PSDOCTYPE), true, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_MAN_SIGN_TYPE_VALUE), Sign_Type.GetDataTable(GARRERIAMain), "DISPLAY", "VALUE_MEMBER", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_STATUS_MAN_SIGN_STATUS_VALUE), Sign_Status.GetDataTable(GARRERIAMain), "DISPLAY", "VALUE_MEMBER", ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_MANAGER_SIGN_DATE), "dd/MM/yyyy", "10/10/2000");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_MANAGER_SIGN_BY), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_MAN_SIGN_DESCRIPTION), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_POSITION_NAME_THAI), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_MAN_SIGN_PATH), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_MAN_SIGN_POSITION_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_MAN_SIGN_EMP_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_MAN_SIGN_EMP_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_EMP_SIGN_PATH), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_ORG_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_EMP_CODE), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_EMP_SIGN_POSITION_NAME), true, false);
            // This column is looked up by the literal field name "CURRENT_TIME" rather than by a
            // field constant.
            grid.SetDateColumn(DataObject.GetFieldInfo("CURRENT_TIME"), "dd/MM/yyyy", "10/10/2000");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_ORG_TAX_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_ORG_DEPARTMENT_ID), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_CUSTOM_RF), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_ORG_K_EXECUTIVE_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_ORG_K_EXECUTIVE_POSITION), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_SERVICE_DATE), "dd/MM/yyyy", "10/10/2000");
            // The PDF file column is a drop-down over the file-type table of the same data set,
            // keyed by the PDF field itself.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_EStatus.fld_EMP_FILE_PDF), DataObject.DataSet.Tables[Hr_Employee_EStatus.pr_FileType], Hr_File_Type_Single.fld_DISPLAY, Hr_Employee_EStatus.fld_EMP_FILE_PDF, ComboComType.NameOnly, false);

            grid.BindData();
            SetConditionGridPreviewPayment();
        }
        /// <summary>
        /// รายการเกรียดสถานะ
        /// </summary>
        private void SetConditionGridPreviewPayment()
        {
            try
            {
                StyleFormatCondition condition = new StyleFormatCondition();
                condition.Column = grid.ViewGrid.Columns[Hr_Employee_EStatus.fld_EMP_SIGN_STATUS_VALUE];
                condition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
                condition.Expression = string.Concat(string.Empty, Sign_Status.Wait, "|||");
                condition.ApplyToRow = true;
                condition.Appearance.BackColor = System.Drawing.Color.Orange;
                grid.ViewGrid.FormatConditions.Add(condition);
            }
            catch (Exception ex)
            {
                // Any failure while building the condition, such as a missing column, shows as an
                // error message and the grid stays without colouring.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Builds the left-hand tree from the Hr_EStatus_Info_View table of the same data set. It
        /// shows the contract type name, id and employee count.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[Hr_EStatus_Info_View._tablename], Hr_EStatus_Info_View.fld_CONTRACT_TYPE_NAME, Hr_EStatus_Info_View.fld_CONTRACT_TYPE_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_EStatus_Info_View.fld_CONTRACT_TYPE_NAME), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_EStatus_Info_View.fld_CONTRACT_TYPE_ID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_EStatus_Info_View.fld_COUNT_EMPLOYEE), true);
            treeList.BindData();
        }
        /// <summary>
        /// Runs the base layout first and then hides and disables the toolbar's print button, so
        /// printing on this form goes only through the document buttons.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {

            base.LoadLayout(ftsmain);
            base.ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.PrintEnable = false;
        }

        /// <summary>
        /// Maps a table name to its dictionary list form type through the shared helper, and
        /// GetFrmDicEditDetail does the same with the HR helper for edit-detail forms.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);

        }


        /// <summary>
        /// คำนวนไฟล์
        /// </summary>
        /// <param name="pr_key_tranno"></param>
        /// <param name="pr_key_status"></param>
        public byte[] CreateEStatusBinary(string pr_key_tranno, string pr_key_status)
        {
            byte[] v_psreport = null;
            try
            {
                DevExpress.XtraReports.UI.XtraReport v_printdoc = GARRERIAMain.ReportTemplate;
                SignSetting v_pdfManager = new SignSetting(GARRERIAMain);
                // pr_key_tranno must be a decimal string; otherwise Convert.ToDecimal throws and
                // the method returns null through the catch.
                decimal printDocTranNo = Convert.ToDecimal(pr_key_tranno);
                // The print template file for the report depends on the transaction number chosen
                // in the print dialog.
                string v_fileConfig = GARRERIAMain.GetFilePrintTemplate(printDocTranNo);
                string v_TempPath = v_pdfManager.PathFileTemp;
                string v_FileName = System.Guid.NewGuid().ToString();

                Rpt_Employee_Status v_rptPSConfirmDoc = new Rpt_Employee_Status();
                v_rptPSConfirmDoc = new Rpt_Employee_Status(GARRERIAMain, Hr_Employee_EStatus.pr_PrintEStatus, v_fileConfig, 0, pr_key_status, end_date, false, false, false);

                string v_PathTempPSConfirmDoc = string.Concat(v_TempPath, "\\", v_FileName, ".pdf");


                v_FileName = System.Guid.NewGuid().ToString();
                string v_PathTempPSConfirmDocNotSigned = string.Concat(v_TempPath, "\\", v_FileName, ".pdf");

                // The PDF has to exist on disk before it can be opened, so the export comes before
                // the read, and the file is deleted only after it has been read.
                v_rptPSConfirmDoc.ExportToPdf(v_PathTempPSConfirmDoc);

                System.IO.FileStream v_pdf = new System.IO.FileStream(v_PathTempPSConfirmDoc, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                v_psreport = new byte[v_pdf.Length];
                int sizeReadData = v_pdf.Read(v_psreport, 0, (int)v_pdf.Length);
                v_pdf.Close();

                Functions.FileDelete(v_PathTempPSConfirmDoc);

                return v_psreport;
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exp);
            }
            return v_psreport;
        }




        #region Event
        /// <summary>
        /// การแก้ใขวันที่แต่ละรายการในการใช้งาน
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDayStart_DateTimeChanged(object sender, EventArgs e)
        {
            try
            {
                start_date = Convert.ToDateTime(start_date_edit.DateTime.EditValue);
                end_date = Convert.ToDateTime(end_date_edit.DateTime.EditValue);
                try
                {
                    // If the combo has no value, EditValue.ToString throws and the empty catch
                    // keeps the previous contract_type_id.
                    contract_type_id = cboStatus.ComboBox.EditValue.ToString();
                }
                catch { }
                LoadData();
            }
            catch (GARRERIAException exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
                OnError(exp);
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
                OnError(new GARRERIAException(exp));
            }
        }
        /// <summary>
        /// การเลือก
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPeriod_Changed(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod v_period = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                start_date = v_period.DayStart;
                end_date = v_period.DayEnd;

                start_date_edit.DateTime.EditValue = v_period.DayStart;
                end_date_edit.DateTime.EditValue = v_period.DayEnd;
            }
            catch (GARRERIAException exp)
            {
                // Only GARRERIAException is handled here; other exceptions, such as a failed cast
                // of the selected item, are not caught in this handler.
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }

        /// <summary>
        /// Handler of the View button. It opens the PDF viewer over every row of the table, and
        /// shows an error message instead when the table has no rows.
        /// </summary>
        private void btnSendSignMail_Click(object sender, EventArgs e)
        {
            try
            {
                string PR_SEND_MAIL_NAME = GARRERIAMain.ResourceManager.GetLocalizedText("msgset", "SEND_MAIL");
                System.Data.DataView v_DataView = new System.Data.DataView(DataObject.DataTable);
                // Clearing the filter means the view covers all current rows, not only the checked
                // ones.
                v_DataView.RowFilter = string.Empty;
                if (v_DataView.Count > 0)
                {
                    frmPdfViewer = new Common.FrmPdfViewer(GARRERIAMain, v_DataView, true, false, false);
                    frmPdfViewer.Show();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msg", "SELECT_NO_DELETE"));
                }
            }
            catch (GARRERIAException exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }

        /// <summary>
        /// Handler of the Create button. After a confirmation it gathers the checked rows and asks
        /// the print dialog for a transaction number. Each checked row then gets a new PDF, that
        /// number and a waiting status for both signers, and everything is saved in one UpdateData
        /// call.
        /// </summary>
        private void btnRevert_Click(object sender, EventArgs e)
        {

            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msgconfirm", "CONFIRM_HR_EMP_ESTATUS")) == System.Windows.Forms.DialogResult.Yes)
            {
                string v_txtName = string.Empty;
                string failNotSigned = string.Empty;
                string userMail = string.Empty;
                // Detached rows are skipped. A row counts as checked when its check column
                // converts to 1; a DBNull there makes Convert.ToInt16 throw.
                foreach (System.Data.DataRow I in DataObject.DataTable.Rows)
                {
                    if (I.RowState != System.Data.DataRowState.Detached)
                    {
                        if (Convert.ToInt16(I[Hr_Employee_EStatus.fld_GARRERIA_DELETE]) == 1)
                        {
                            v_txtName = I[Hr_Employee_EStatus.fld_EMP_NAME].ToString().Trim();
                            // Each checked name is appended as "|||name, ". For rows A and B this
                            // gives "|||A, |||B, ", and the later trims turn that into "|||A,
                            // |||B".
                            failNotSigned = string.Concat(failNotSigned, "|||", v_txtName, ", ");
                            userMail = string.Concat(userMail, "|||", I[Hr_Employee_EStatus.fld_STATUS_EMPLOYEE_NAME].ToString().Trim(), ", ");
                        }
                    }
                }

                if (userMail.Length > 0)
                {
                    // Drops the first character of userMail; its trailing ", " is removed further
                    // down.
                    userMail = userMail.Remove(0, 1);
                }
                if (failNotSigned.Length > 0)
                {
                    if (userMail.Length > 0)
                    {
                        string PR_KEY_TRAN_NO = string.Empty;
                        // Removes the trailing ", " left by the last appended name before the list
                        // goes to the print dialog.
                        failNotSigned = failNotSigned.Remove(failNotSigned.Length - 2);
                        userMail = userMail.Remove(userMail.Length - 2);
                        FrmHr_Employee_Status_Print v_frmPrint = new FrmHr_Employee_Status_Print(GARRERIAMain, null, failNotSigned, DateTime.Today);
                        // Nothing is changed or saved unless the print dialog returns OK;
                        // cancelling leaves every row as it was.
                        if (v_frmPrint.ShowDialog() == DialogResult.OK)
                        {
                            PR_KEY_TRAN_NO = v_frmPrint.PR_KEY_TRAN_NO_TEMP.ToString();
                            foreach (System.Data.DataRow I in DataObject.DataTable.Rows)
                            {
                                if (I.RowState != System.Data.DataRowState.Detached)
                                {
                                    if (Convert.ToInt16(I[Hr_Employee_EStatus.fld_GARRERIA_DELETE]) == 1)
                                    {
                                        // The row key wrapped in "|||" is the filter string
                                        // CreateEStatusBinary passes to the report; if rendering
                                        // fails the column receives null.
                                        I[Hr_Employee_EStatus.fld_EMPLOYEE_ESTATUSFILE] = CreateEStatusBinary(PR_KEY_TRAN_NO, string.Concat("|||", I[Hr_Employee_EStatus.fld_PR_KEY].ToString(), "|||"));
                                        I[Hr_Employee_EStatus.fld_PR_KEY_TRAN_NO] = PR_KEY_TRAN_NO;
                                        // Both manager and employee statuses go to Wait. Because
                                        // of this the Sign button, which only acts on rows whose
                                        // manager status is Wait, will process these rows next.
                                        I[Hr_Employee_EStatus.fld_STATUS_MAN_SIGN_STATUS_VALUE] = Sign_Status.Wait;
                                        I[Hr_Employee_EStatus.fld_EMP_SIGN_STATUS_VALUE] = Sign_Status.Wait;
                                        I.EndEdit();
                                    }
                                }
                            }
                            // Saves every row stamped above in one call, after the loop has
                            // finished.
                            DataObject.UpdateData();
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msg", "MSG_EMAIL_INVALID"));
                    }
                }
                else
                {
                    // Shown when no row was checked.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msg11", "VALIDATE_HR_EMP_ESTATUS"));
                }
            }
        }

        /// <summary>
        /// Handler of the Sign button. The sign-type dialog supplies the method and the manager and
        /// employee dates; if it is cancelled or returns no type, nothing happens. The dates are
        /// first written to the checked waiting rows and saved. Each such row is then rendered and
        /// signed, and the results are saved again. A failure on one row is logged and that row is
        /// skipped, while the others go on.
        /// </summary>
        private void btnSign_Click(object sender, EventArgs e)  ///การลงชื่อ
        {
            try
            {
                string v_psStatus = string.Empty;
                FrmSelectSignType frmSignType = new FrmSelectSignType(GARRERIAMain, this.IsServerDateSign);
                DateTime ManSignDate = System.DateTime.Now;
                DateTime EmpSignDate = System.DateTime.Now;
                if (frmSignType.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    v_psStatus = frmSignType.Sign_Type_Value;
                    ManSignDate = frmSignType.DateSignMan;
                    EmpSignDate = frmSignType.DateSignEmp;
                }

                if (v_psStatus.Length == 0)
                {
                    return;
                }

                decimal v_PR_KEY_TRANNO = Decimal.Zero;

                DevExpress.XtraReports.UI.XtraReport v_printdoc = GARRERIAMain.ReportTemplate;
                string v_filename = string.Empty;

                SignSetting v_pdfManager = new SignSetting(GARRERIAMain);
                string v_fileConfig;
                string v_FileName = System.Guid.NewGuid().ToString();
                string v_TempPath = v_pdfManager.PathFileTemp;
                string v_PathTempPrint = string.Empty;
                byte[] signed = new byte[0];
                byte[] preSigned = new byte[0];
                // The manager's stored signature image is loaded by the login member id. The
                // logged-in employee's name is set as the text drawn with the signature.
                v_pdfManager.Manager.Base64 = SignSetting.LoadSignByte(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("MemberLogin").ToString().Trim());
                string senderNameThai = Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("MemberLogin").ToString().Trim());
                v_pdfManager.Manager.TextOut = senderNameThai;
                string v_TempPathPrint = "";
                DateTime v_currentDateTime = DateTime.Now;
                string txtExpToken = GARRERIAMain.ResourceManager.GetLocalizedText("msgset", "EXPIRE_TOKEN_PDF");
                string txtUser = GARRERIAMain.ResourceManager.GetLocalizedText("msgset", "USER_NAME_PDF");
                string txtSigned = GARRERIAMain.ResourceManager.GetLocalizedText("msgset", "SIGNED_OK");
                string txtFailSign = GARRERIAMain.ResourceManager.GetLocalizedText("msgset", "SIGN_FAIL");
                X509Certificate2 certificate = new X509Certificate2();
                // The token path needs a certificate before any row is touched; without one the
                // method stops with an error and saves nothing.
                if (v_psStatus == Sign_Type.SIGN_TOKEN)
                {
                    certificate = GARRERIACertificate.GetCertificate(GARRERIAMain);
                    if (certificate == null)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msgset", "WrongCertificateForSubject"));
                        return;
                    }
                }

                bool hasSigned = false;
                string v_CertificateName = string.Empty;
                // Icon used by the non-token branch below. There it replaces the login signature
                // in Manager.Base64, so from the first such row on Manager carries the icon.
                string stringManSignIconSign = Convert.ToBase64String(v_pdfManager.ESignIcon);
                // First pass: writes the chosen dates to every checked row whose manager status is
                // Wait, and saves them before any PDF is rendered or signed.
                foreach (System.Data.DataRow dr in DataObject.DataTable.Rows)
                {
                    if (Convert.ToInt16(dr[Hr_Employee_EStatus.fld_GARRERIA_DELETE]) == 1)
                    {
                        if (dr[Hr_Employee_EStatus.fld_STATUS_MAN_SIGN_STATUS_VALUE].ToString() == Sign_Status.Wait)
                        {
                            dr[Hr_Employee_EStatus.fld_MANAGER_SIGN_DATE] = ManSignDate;
                            dr[Hr_Employee_EStatus.fld_EMP_SIGN_DATE] = EmpSignDate;
                        }
                    }
                }
                DataObject.UpdateData();
                // Second pass over the same checked waiting rows. Each row is rendered, signed and
                // updated on its own, inside its own try block.
                foreach (System.Data.DataRow dr in DataObject.DataTable.Rows)
                {
                    if (Convert.ToInt16(dr[Hr_Employee_EStatus.fld_GARRERIA_DELETE]) == 1)
                    {
                        if (dr[Hr_Employee_EStatus.fld_STATUS_MAN_SIGN_STATUS_VALUE].ToString() == Sign_Status.Wait)
                        {
                            try
                            {
                                // The wait dialog shows progress at 0, then 50 while signing, then
                                // 100 on success, and it is hidden on every exit from the row.
                                GARRERIAMain.WaitDialogShow(txtExpToken, string.Empty, 0, 100);
                                v_PR_KEY_TRANNO = Convert.ToDecimal(dr[Hr_Employee_EStatus.fld_PR_KEY_TRAN_NO]);
                                // Rows without a positive transaction number, that is rows not yet
                                // created, are skipped. A DBNull there throws and is caught for
                                // this row.
                                if (v_PR_KEY_TRANNO > decimal.Zero)
                                {
                                    v_fileConfig = GARRERIAMain.GetFilePrintTemplate(v_PR_KEY_TRANNO);
                                    v_filename = string.Concat("|||", dr[Hr_Employee_EStatus.fld_PR_KEY].ToString(), "|||");
                                    v_FileName = System.Guid.NewGuid().ToString();
                                    Rpt_Employee_Status v_rptPSConfirmDoc = new Rpt_Employee_Status(GARRERIAMain, Hr_Employee_EStatus.pr_PrintEStatus, v_fileConfig, 0, v_filename, end_date, false, false, false);

                                    v_PathTempPrint = string.Concat(v_TempPath, "\\", v_FileName, ".pdf");
                                    v_FileName = System.Guid.NewGuid().ToString();
                                    v_TempPathPrint = string.Concat(v_TempPath, "\\", v_FileName, ".pdf");

                                    v_rptPSConfirmDoc.ExportToPdf(v_PathTempPrint);
                                    System.IO.FileStream v_pdf = new System.IO.FileStream(v_PathTempPrint, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                                    preSigned = new byte[v_pdf.Length];
                                    int sizeReadData = v_pdf.Read(preSigned, 0, (int)v_pdf.Length);
                                    v_pdf.Close();
                                    Functions.FileDelete(v_PathTempPrint);
                                    // Reads the signature position from the rendered PDF for this
                                    // document type and transaction number before signing.
                                    v_pdfManager.GetPositionByPdf(preSigned, Hr_Employee_EStatus.pr_PrintEStatus, v_PR_KEY_TRANNO.ToString());

                                    if (IsServerDateSign)
                                    {
                                        // The signing time takes its date from the manager sign
                                        // date and its hour and minute from the clock, with
                                        // seconds set to 0. With a manager date of 5 March and a
                                        // clock at 14:37:52, it becomes 5 March 14:37:00.
                                        v_currentDateTime = new DateTime(ManSignDate.Year, ManSignDate.Month, ManSignDate.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0);
                                    }
                                    else
                                    {
                                        v_currentDateTime = Functions.GetDateTimeServer(GARRERIAMain);
                                    }
                                    signed = null;
                                    if (v_psStatus == Sign_Type.SIGN_TOKEN)
                                    {
                                        GARRERIAMain.WaitDialogShow(string.Concat(txtUser, dr[Hr_Employee_EStatus.fld_EMP_NAME].ToString(), " - ", dr[Hr_Employee_EStatus.fld_POSITION_NAME_THAI].ToString()), string.Empty, 50, 100);
                                        // The token path signs with the selected certificate and
                                        // also passes a second GUID-named temp path.
                                        signed = v_pdfManager.SignTokenToByte(certificate, preSigned, v_TempPathPrint, v_currentDateTime);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            GARRERIAMain.WaitDialogShow(string.Concat(txtUser, dr[Hr_Employee_EStatus.fld_EMP_NAME].ToString(), " - ", dr[Hr_Employee_EStatus.fld_POSITION_NAME_THAI].ToString()), string.Empty, 50, 100);
                                            v_pdfManager.Manager.SignType = v_psStatus;
                                            v_pdfManager.Manager.Base64 = stringManSignIconSign;
                                            v_pdfManager.Manager.SignatureName = v_CertificateName;
                                            // The HSM path signs using the row's ID and
                                            // document-type key and the Manager settings above.
                                            // Its own catch logs any error, so signed stays null
                                            // and the row falls through to the failure message.
                                            signed = v_pdfManager.SignHsmToByte(preSigned, dr[Hr_Employee_EStatus.fld_ID_AND_PSDOCTYPE].ToString(), v_pdfManager.Manager, false);
                                        }
                                        catch (Exception exp)
                                        {
                                            GARRERIAMain.WaitDialogHide();
                                            GARRERIAMain.ExceptionManager.BackgroundProcessException(exp);
                                        }
                                    }
                                    // Only a non-null result counts as signed. The row then stores
                                    // the signed PDF, status OK and the sign type, and the manager
                                    // date is overwritten with the actual signing time.
                                    if (signed != null)
                                    {
                                        GARRERIAMain.WaitDialogShow(string.Concat(txtUser, dr[Hr_Employee_EStatus.fld_EMP_NAME].ToString(), " - ", dr[Hr_Employee_EStatus.fld_POSITION_NAME_THAI].ToString()), string.Empty, 100, 100);
                                        dr[Hr_Employee_EStatus.fld_EMPLOYEE_ESTATUSFILE] = signed;
                                        dr[Hr_Employee_EStatus.fld_STATUS_MAN_SIGN_STATUS_VALUE] = Sign_Status.OK;
                                        dr[Hr_Employee_EStatus.fld_MAN_SIGN_TYPE_VALUE] = v_psStatus;
                                        dr[Hr_Employee_EStatus.fld_MANAGER_SIGN_DATE] = v_currentDateTime;
                                        dr[Hr_Employee_EStatus.fld_EMP_SIGN_DATE] = EmpSignDate;
                                        hasSigned = true;
                                        GARRERIAMain.WaitDialogHide();
                                    }
                                    else
                                    {
                                        GARRERIAMain.WaitDialogHide();
                                        GARRERIAMessageBox.ShowErrorMessage(txtFailSign);
                                    }
                                }
                                else
                                {
                                    GARRERIAMain.WaitDialogHide();
                                }
                            }
                            catch (Exception exp)
                            {
                                GARRERIAMain.WaitDialogHide();
                                GARRERIAMain.ExceptionManager.BackgroundProcessException(exp);
                            }
                        }
                    }
                }
                // Saves the signed rows. The success message appears only if at least one row was
                // signed; failed rows have already shown their own message.
                DataObject.UpdateData();
                if (hasSigned)
                {
                    GARRERIAMessageBox.ShowInfoMessage(txtSigned);
                }
            }
            catch (GARRERIAException exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
                OnError(exp);
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
                OnError(new GARRERIAException(exp));
            }
        }

        #endregion

        #region Designer
        /// <summary>
        /// Releases the component container, and with it the image collection, before the base form
        /// is disposed.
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
        /// Lays out the top panel: period, date and status pickers, the Load button, and the
        /// Create, Sign and View buttons, each wired to its handler. The date editors have no
        /// change handler, so only Load refreshes the data.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_EStatus));
            this.btnSign = new GARRERIA.Base.Controls.GARRERIAButton();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.end_date_edit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.start_date_edit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSendSignMail = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnRevert = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(250, 90);
            this.groupGrid.Size = new System.Drawing.Size(750, 430);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 90);
            this.groupBox.Size = new System.Drawing.Size(245, 430);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 430);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnRevert);
            this.groupTop.Controls.Add(this.btnSendSignMail);
            this.groupTop.Controls.Add(this.btnSign);
            this.groupTop.Controls.Add(this.cboStatus);
            this.groupTop.Controls.Add(this.cboPeriod);
            this.groupTop.Controls.Add(this.end_date_edit);
            this.groupTop.Controls.Add(this.start_date_edit);
            this.groupTop.Controls.Add(this.btnLoad);
            this.groupTop.Size = new System.Drawing.Size(1000, 90);
            // 
            // btnSign
            // 
            this.btnSign.HelpText = "";
            this.btnSign.ImageOptions.ImageIndex = 0;
            this.btnSign.ImageOptions.ImageList = this.imageCollection;
            this.btnSign.Location = new System.Drawing.Point(560, 45);
            this.btnSign.Margin = new System.Windows.Forms.Padding(4);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(110, 28);
            this.btnSign.TabIndex = 6;
            this.btnSign.Text = "Sign";
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageSize = new System.Drawing.Size(16, 16);
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "image1");
            this.imageCollection.Images.SetKeyName(1, "image2");
            this.imageCollection.Images.SetKeyName(2, "image3");
            this.imageCollection.Images.SetKeyName(3, "image4");
            this.imageCollection.Images.SetKeyName(4, "image5");
            this.imageCollection.Images.SetKeyName(5, "image6");
            this.imageCollection.Images.SetKeyName(6, "image7");
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Period";
            this.cboPeriod.Location = new System.Drawing.Point(10, 10);
            this.cboPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(260, 24);
            this.cboPeriod.TabIndex = 0;
            this.cboPeriod.Text = "Period";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cmbPeriod_Changed);
            // 
            // end_date_edit
            // 
            this.end_date_edit.BackColor = System.Drawing.Color.Transparent;
            this.end_date_edit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.end_date_edit.HelpText = "";
            this.end_date_edit.IsChanged = false;
            this.end_date_edit.LabelText = "To date";
            this.end_date_edit.Location = new System.Drawing.Point(470, 10);
            this.end_date_edit.Margin = new System.Windows.Forms.Padding(4);
            this.end_date_edit.Name = "end_date_edit";
            this.end_date_edit.Size = new System.Drawing.Size(180, 24);
            this.end_date_edit.TabIndex = 2;
            this.end_date_edit.Text = "To date";
            // 
            // start_date_edit
            // 
            this.start_date_edit.BackColor = System.Drawing.Color.Transparent;
            this.start_date_edit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.start_date_edit.HelpText = "";
            this.start_date_edit.IsChanged = false;
            this.start_date_edit.LabelText = "From date";
            this.start_date_edit.Location = new System.Drawing.Point(280, 10);
            this.start_date_edit.Margin = new System.Windows.Forms.Padding(4);
            this.start_date_edit.Name = "start_date_edit";
            this.start_date_edit.Size = new System.Drawing.Size(180, 24);
            this.start_date_edit.TabIndex = 1;
            this.start_date_edit.Text = "From date";
            // 
            // btnLoad
            // 
            this.btnLoad.HelpText = "";
            this.btnLoad.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.ImageOptions.Image")));
            this.btnLoad.Location = new System.Drawing.Point(660, 8);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(90, 28);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Load";
            this.btnLoad.ToolTip = "Load data";
            this.btnLoad.Click += new System.EventHandler(this.txtDayStart_DateTimeChanged);
            // 
            // btnSendSignMail
            // 
            this.btnSendSignMail.HelpText = "";
            this.btnSendSignMail.ImageOptions.ImageIndex = 1;
            this.btnSendSignMail.ImageOptions.ImageList = this.imageCollection;
            this.btnSendSignMail.Location = new System.Drawing.Point(680, 45);
            this.btnSendSignMail.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendSignMail.Name = "btnSendSignMail";
            this.btnSendSignMail.Size = new System.Drawing.Size(110, 28);
            this.btnSendSignMail.TabIndex = 7;
            this.btnSendSignMail.Text = "View";
            this.btnSendSignMail.Click += new System.EventHandler(this.btnSendSignMail_Click);
            // 
            // btnRevert
            // 
            this.btnRevert.HelpText = "";
            this.btnRevert.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRevert.ImageOptions.Image")));
            this.btnRevert.Location = new System.Drawing.Point(440, 45);
            this.btnRevert.Margin = new System.Windows.Forms.Padding(4);
            this.btnRevert.Name = "btnRevert";
            this.btnRevert.Size = new System.Drawing.Size(110, 28);
            this.btnRevert.TabIndex = 5;
            this.btnRevert.Text = "Create";
            this.btnRevert.ToolTip = "Create documents";
            this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
            // 
            // cboStatus
            // 
            this.cboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelLength = 80;
            this.cboStatus.LabelText = "Status";
            this.cboStatus.Location = new System.Drawing.Point(10, 45);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(420, 24);
            this.cboStatus.TabIndex = 4;
            this.cboStatus.Text = "Status";
            // 
            // FrmHr_Employee_EStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 520);
            this.Name = "FrmHr_Employee_EStatus";
            this.Text = "FrmHr_Employee_EStatus";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


    }
}

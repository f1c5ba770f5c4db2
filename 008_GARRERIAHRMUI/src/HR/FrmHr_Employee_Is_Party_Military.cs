/*
 * A Windows Forms list screen that shows employees and their party-membership details in a grid,
 * reloaded on demand. The constructor that takes the main object runs LoadData, which creates the
 * business object, and then BindGrid, which builds the grid columns over that object's DataSet.
 * That order is required. Clicking the filter button runs Filter: it builds a SQL string from the
 * search text plus one clause for each ticked box, reloads the table, makes party columns visible,
 * and fills derived columns row by row. It also marks resigned employees as deleted. The three
 * check boxes are kept mutually exclusive by their Paint handlers, and LoadLayout hides the
 * editing commands on the toolbar.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// List form built on FrmDataEditList; grid, groupBox, groupGrid, split, ToolBar, TextSearch
    /// and DataObject are used here but not declared, so they come from that base class.
    /// </summary>
    public class FrmHr_Employee_Is_Party_Military : FrmDataEditList
    {
        #region Khởi dựng và định nghĩa thuộc tính

        private GARRERIAMain garreriaMain;
        /// <summary>
        /// Holds the same object as DataObject, typed as Hr_Employee_Is_Party_Military; assigned in
        /// LoadData.
        /// </summary>
        private Hr_Employee_Is_Party_Military DataObjectSub;
        private DataSet dtSearch = default;
        /// <summary>
        /// Container released in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls; LoadData and BindGrid are not called, so no business object is
        /// created here and the grid columns are not configured.
        /// </summary>
        public FrmHr_Employee_Is_Party_Military() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls first, because the later steps use the grid and check boxes that
        /// InitializeComponent creates.
        /// </summary>
        public FrmHr_Employee_Is_Party_Military(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();

            // LoadData must come before BindGrid, since BindGrid reads DataObject.DataSet and
            // DataObject.DataTable, which exist only after LoadData sets DataObject.
            LoadData();
            BindGrid();

            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
            SetControls();
        }

        /// <summary>
        /// Hides the record-editing commands so that, from the toolbar, this form works as a
        /// view-and-filter list.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first so that the visibility settings below override whatever
            // the base applied.
            base.LoadLayout(ftsmain);
            // With DevExpress BarItemVisibility.OnlyInCustomizing, an item shows only while the
            // bar is being customized, so New, Copy, Edit, Print, the three Save commands, Delete
            // and Undo are not offered in normal use.
            ToolBar.NewVisible = BarItemVisibility.OnlyInCustomizing;
            ToolBar.CopyVisible = BarItemVisibility.OnlyInCustomizing;
            ToolBar.EditVisible = BarItemVisibility.OnlyInCustomizing;
            ToolBar.PrintVisible = BarItemVisibility.OnlyInCustomizing;
            ToolBar.SaveVisible = BarItemVisibility.OnlyInCustomizing;
            ToolBar.SaveCloseVisible = BarItemVisibility.OnlyInCustomizing;
            ToolBar.SaveNewVisible = BarItemVisibility.OnlyInCustomizing;
            ToolBar.DeleteVisible = BarItemVisibility.OnlyInCustomizing;
            ToolBar.UndoVisible = BarItemVisibility.OnlyInCustomizing;
        }

        #endregion Khởi dựng và định nghĩa thuộc tính

        #region Nạp dữ liệu

        /// <summary>
        /// Creates the grid over DataObject's DataSet and table, then chooses an editor for each
        /// field, looked up by GetFieldInfo: text, date, check or multi-column combo. BindData runs
        /// last, after every column is configured.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // The organisation combo shows Dm_HR_Organization names from the table of that name
            // inside DataObject.DataSet, so that table must already be loaded there; Filter reads
            // the same table to build PathPosition.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee.FldOrganization_ID), DataObject.DataSet.Tables[Dm_HR_Organization.TableName],
                   Dm_HR_Organization.FldName, Hr_Employee.FldOrganization_ID);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldPathPosition), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldEmployee_ID), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldEmployeeCard_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldEmployeeName), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldOrganizationName), true, true);
            // The sex column is a combo whose choices come from Hr_Employee_Sex.GetEmployeeSexList
            // rather than from a table in the DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee.FldSex), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.FldBirthday));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldAge), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldIDCard), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldNative), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldPermanentResident), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldTemporaryResident), false, false);
            // The province combo reads the Dm_Category table of the same DataSet and shows its
            // "ProvinceName" column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee.FldProvince), DataObject.DataSet.Tables[Dm_Category.TableName],
                   "ProvinceName", Hr_Employee.FldProvince);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldDistrict), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldWard), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldAddress), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldPermanentResidentProvince), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldPermanentResidentDistrict), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldPermanentResidentWard), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldContactAddress), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldContactPhone), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldContactCell), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldContactEmail), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldContractNo), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldTitleOfPosition_Name), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.FldDateOfLoggingStatus));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldGrossIncome_AgreeSalary), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldNetIncome_AgreeSalary), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldAppendixContractNoAgree), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldContactProvince), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldContactDistrict), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldContactWard), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldReasonOfResign), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldReasonOfResignNote), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldNoteAgree), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldEthnic), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FldReligion), false, false);
            // Party fields come in three groups with the same shape (a check flag, dates and card
            // numbers): unsuffixed, "Communist" and "Day"; the Day group adds place, decision,
            // appointment and discharge fields.
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldIsPartyMilitary));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyDate));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyDateOfficial));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyCardNo), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyCardOrderNumber), false, false);

            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldIsPartyMilitaryCommunist));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyDateCommunist));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyCardNoCommunist), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyCardOrderNumberCommunist), false, false);

            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldIsPartyMilitaryDay));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyDateDay));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyCardNoDay), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyCardOrderNumberDay), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyPlaceDay), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyDateOfficialDay));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldPartyDecisionNoDay), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldAppointmentLetterDay));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldAppointmentLetterNoDay), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldAppointmentPositionDay), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldAppointmentDateDay));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldDischargeLetterDay));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Is_Party_Military.FldDischargeLetterNoDay), false, false);

            // Binds the data only after all column editors are set, so the configuration applies
            // to the bound columns.
            grid.BindData();
        }

        /// <summary>
        /// Creates the business object that owns the DataSet and table the grid and Filter work on,
        /// and keeps a typed reference to it in DataObjectSub.
        /// </summary>
        public void LoadData()
        {
            DataObject = new Hr_Employee_Is_Party_Military(GARRERIAMain);
            DataObjectSub = (Hr_Employee_Is_Party_Military)DataObject;
        }

        #endregion Nạp dữ liệu

        #region Sự kiện

        /// <summary>
        /// Reloads the grid from the database using the search text and whichever filter boxes are
        /// ticked, then computes per-row values that the query does not return.
        /// </summary>
        public void Filter()
        {
            // Clears the existing rows first so that rows from an earlier filter do not stay in
            // the table alongside the new load.
            this.DataObject.DataTable.Clear();
            // The base command comes from GetSearch with the search box text and the table name;
            // each ticked box then appends its own clause.
            string strCommand = DataObject.GetSearch(TextSearch.Text, DataObject.DataTable.TableName);
            // Clauses are joined with one space; for example, with only the working-status box
            // ticked the command is GetSearch(...) + " " + GetStateStatus(). Each ticked box
            // appends its clause.
            if (chkOrganization.CheckBox.Checked)
            {
                strCommand += " " + DataObject.GetStateOrganization();
            }
            if (chkStatus.CheckBox.Checked)
            {
                strCommand += " " + DataObject.GetStateStatus();
            }
            if (chkContractIDLast.CheckBox.Checked)
            {
                strCommand += " " + DataObject.GetStateEmployee();
            }

            // Runs the built string as a SQL text command and loads the result into
            // DataObject.DataSet under the current table name.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strCommand), DataObject.DataSet, DataObject.DataTable.TableName);
            // Points DataObject.DataTable at the table now held in the DataSet under that name, so
            // later code and the grid use the loaded table.
            DataObject.DataTable = DataObject.DataSet.Tables[DataObject.DataTable.TableName];
            // Each of the three blocks below makes the same twelve columns visible (unsuffixed and
            // Day party fields); the Communist, appointment and discharge columns are not touched.
            // Visibility is never set back to false here, and nothing changes when no box is
            // ticked.
            if (chkStatus.CheckBox.Checked)
            {
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldIsPartyMilitary].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDate].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDateOfficial].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardNo].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardOrderNumber].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldIsPartyMilitaryDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDateDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardNoDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardOrderNumberDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyPlaceDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDateOfficialDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDecisionNoDay].Visible = true;
            }

            if (chkContractIDLast.CheckBox.Checked)
            {
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldIsPartyMilitary].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDate].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDateOfficial].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardNo].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardOrderNumber].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldIsPartyMilitaryDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDateDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardNoDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardOrderNumberDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyPlaceDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDateOfficialDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDecisionNoDay].Visible = true;
            }

            if (chkOrganization.CheckBox.Checked)
            {
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldIsPartyMilitary].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDate].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDateOfficial].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardNo].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardOrderNumber].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldIsPartyMilitaryDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDateDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardNoDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyCardOrderNumberDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyPlaceDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDateOfficialDay].Visible = true;
                grid.ViewGrid.Columns[Hr_Employee_Is_Party_Military.FldPartyDecisionNoDay].Visible = true;
            }

            //TÍNH CÁC THÔNG TIN THUỘC HR_EMPLOYEE
            foreach (DataRow dtR in DataObject.DataSet.Tables[DataObject.DataTable.TableName].Rows)
            {
                // Rows already deleted are skipped, because reading or writing a field of a
                // deleted DataRow throws DeletedRowInaccessibleException.
                if (dtR.RowState != DataRowState.Deleted)
                {
                    // PathPosition is built by GetIdNodeParents_HR from the organisation table and
                    // the row's Organization_ID.
                    dtR[Hr_Employee.FldPathPosition] = Dm_HR_Organization.GetIdNodeParents_HR(DataObject.DataSet.Tables[Dm_HR_Organization.TableName]
                        , dtR[Hr_Employee.FldOrganization_ID]);
                    string statContractName = string.Empty;
                    // The current contract name comes back through the out parameter and is
                    // written to ContractNo; the method's return value is not used.
                    Hr_Employee_Contract.GetContract_Current(GARRERIAMain, dtR[Hr_Employee.FldEmployee_ID].ToString(), out statContractName);
                    dtR[Hr_Employee.FldContractNo] = statContractName;
                    string statName = string.Empty;
                    // One lookup returns both the current status ID, used for the resign test, and
                    // the status name, used below.
                    string statusID = Hr_Employee_Status.GetCurrent_StatusID(GARRERIAMain, dtR[Hr_Employee.FldEmployee_ID].ToString(), out statName);
                    // Rows whose current status ID equals Hr_Employee_Status_Code.Resign are
                    // marked deleted, so they drop out of the grid while staying in the table
                    // until AcceptChanges. Every other row is kept.
                    if (statusID == Hr_Employee_Status_Code.Resign)
                    {
                        dtR.Delete();
                    }
                    else
                    {
                        // For kept rows, the status name returned above is written into the
                        // TitleOfPosition_Name column.
                        dtR[Hr_Employee.FldTitleOfPosition_Name] = statName;
                    }
                    // Ends any pending edit on the row after its fields have been assigned.
                    dtR.EndEdit();
                }
            }
            // Recomputes the grid summaries, because the loop changed cell values and removed
            // resigned rows from view.
            this.grid.ViewGrid.UpdateSummary();
        }

        #endregion Sự kiện

        #region Nút lệnh trên form

        /// <summary>
        /// The filter button ("Lọc") is the only place that triggers a reload after the form opens.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            Filter();
        }

        #region lọc trên công tác

        /// <summary>
        /// This runs on every repaint of the control, not on a click. While its box is ticked it
        /// stays ticked and the employee and organisation options are cleared.
        /// </summary>
        private void chkStatus_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // If two boxes are ticked at once, whichever control repaints first clears the
                // other, because each handler acts only when its own box is ticked.
                if (chkStatus.CheckBox.Checked)
                {
                    chkOrganization.CheckBox.Checked = false;
                    chkContractIDLast.CheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the main exception manager instead of leaving the paint
                // event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same repaint rule: a ticked organisation box stays ticked and the other two boxes are
        /// cleared.
        /// </summary>
        private void chkOrganization_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Clears the employee and working-status boxes so that only the organisation
                // clause is appended in Filter.
                if (chkOrganization.CheckBox.Checked)
                {
                    chkContractIDLast.CheckBox.Checked = false;
                    chkStatus.CheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same repaint rule: a ticked employee box stays ticked and the other two boxes are
        /// cleared.
        /// </summary>
        private void chkContractIDLast_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Clears the organisation and working-status boxes so that only the
                // GetStateEmployee clause is appended in Filter.
                if (chkContractIDLast.CheckBox.Checked)
                {
                    chkOrganization.CheckBox.Checked = false;
                    chkStatus.CheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion lọc trên công tác

        #endregion Nút lệnh trên form

        #region Nạp dữ liệu

        /// <summary>
        /// The body is empty and base.OnClosing is not called, so handlers of the form's Closing
        /// event are not raised and closing cannot be cancelled through them.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
        }

        /// <summary>
        /// Closes the form directly with Close.
        /// </summary>
        public override void CloseForm()
        {
            this.Close();
        }

        #endregion Nạp dữ liệu

        #region phần code của InitializeComponent

        /// <summary>
        /// Standard dispose pattern: the component container is released only when disposing and
        /// not null, then the base releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three check boxes and the filter button, places them in groupBox, and wires
        /// the Paint and Click handlers. groupBox is docked to the top with height 120, and
        /// groupGrid starts at y 120 below it. The check boxes are stacked at y 0, 24 and 48, and
        /// the button sits at x 320. Layout is suspended while controls are added and resumed at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Is_Party_Military));
            this.chkContractIDLast = new GARRERIACheckCom();
            this.chkStatus = new GARRERIACheckCom();
            this.chkOrganization = new GARRERIACheckCom();
            this.btnApprove = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // groupGrid
            //
            this.groupGrid.Location = new System.Drawing.Point(0, 120);
            this.groupGrid.Size = new System.Drawing.Size(1112, 509);
            //
            // groupBox
            //
            this.groupBox.Controls.Add(this.btnApprove);
            this.groupBox.Controls.Add(this.chkOrganization);
            this.groupBox.Controls.Add(this.chkStatus);
            this.groupBox.Controls.Add(this.chkContractIDLast);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(1112, 120);
            //
            // split
            //
            this.split.Size = new System.Drawing.Size(1112, 87);
            //
            // chkOrganization
            //
            this.chkOrganization.HelpText = "";
            this.chkOrganization.LabelLenght = 110;
            this.chkOrganization.LabelText = "Dữ liệu theo đơn vị";
            this.chkOrganization.Location = new System.Drawing.Point(12, 48);
            this.chkOrganization.Name = "chkOrganization";
            this.chkOrganization.Size = new System.Drawing.Size(190, 24);
            this.chkOrganization.TabIndex = 16;
            this.chkOrganization.Text = "Dữ liệu theo đơn vị";
            this.chkOrganization.Paint += new System.Windows.Forms.PaintEventHandler(this.chkOrganization_Paint);
            //
            // chkStatus
            //
            this.chkStatus.HelpText = "";
            this.chkStatus.LabelLenght = 110;
            this.chkStatus.LabelText = "Đang làm việc";
            this.chkStatus.Location = new System.Drawing.Point(12, 24);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.Size = new System.Drawing.Size(190, 24);
            this.chkStatus.TabIndex = 17;
            this.chkStatus.Text = "Đang làm việc";
            this.chkStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.chkStatus_Paint);
            //
            // chkContractIDLast
            //
            this.chkContractIDLast.HelpText = "";
            this.chkContractIDLast.LabelLenght = 110;
            this.chkContractIDLast.LabelText = "Nhân viên";
            this.chkContractIDLast.Location = new System.Drawing.Point(12, 0);
            this.chkContractIDLast.Name = "chkContractIDLast";
            this.chkContractIDLast.Size = new System.Drawing.Size(190, 24);
            this.chkContractIDLast.TabIndex = 18;
            this.chkContractIDLast.Text = "Nhân viên";
            this.chkContractIDLast.Paint += new System.Windows.Forms.PaintEventHandler(this.chkContractIDLast_Paint);
            //
            // btnApprove
            //
            this.btnApprove.HelpText = "";
            this.btnApprove.Image = ((System.Drawing.Image)(resources.GetObject("btnApprove.Image")));
            this.btnApprove.Location = new System.Drawing.Point(320, 8);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(80, 23);
            this.btnApprove.TabIndex = 19;
            this.btnApprove.Text = "Lọc";
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            //
            // FrmHr_Employee_Is_Party_Military
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1112, 629);
            this.Name = "FrmHr_Employee_Is_Party_Military";
            this.Text = "FrmHr_Employee_Is_Party_Military";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion phần code của InitializeComponent

        /// <summary>
        /// The "Nhân viên" box; when ticked, Filter appends GetStateEmployee and shows the party
        /// columns.
        /// </summary>
        private GARRERIACheckCom chkContractIDLast;
        /// <summary>
        /// The "Đang làm việc" box; when ticked, Filter appends GetStateStatus.
        /// </summary>
        private GARRERIACheckCom chkStatus;
        /// <summary>
        /// The "Dữ liệu theo đơn vị" box; when ticked, Filter appends GetStateOrganization.
        /// </summary>
        private GARRERIACheckCom chkOrganization;
        /// <summary>
        /// The "Lọc" button; its Click handler runs Filter.
        /// </summary>
        private GARRERIAButton btnApprove;
    }
}

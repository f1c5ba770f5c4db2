/*
 * An HR form that shows one employee's record. Child forms for the record's sections are embedded
 * into group boxes on the form's tabs. The constructor reads the organization id from the system
 * variables and builds the layout. It then creates the employee-info child form first, because
 * when no employee id was passed in, the id it loaded is taken over before the other child forms
 * are given one. Most toolbar items are then hidden. Toolbar clicks are routed by item name to
 * save, add, reinitialise, print or dialog-result handlers, and any exception goes to the
 * application's exception manager.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMReport;
using GARRERIA.HRMUI.Recruitment;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.ShareBusiness;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain : FrmBaseForm
    {
        /// <summary>
        /// The employee whose record is shown; the constructor may replace an empty value with the
        /// id the info form loaded, and EmployeeID returns the current value.
        /// </summary>
        private string employeeId;
        private string statusText;
        private int pageIndex;
        private string employeeDisplayName;
        private GARRERIAMain appMain;
        private bool isDialog;
        /// <summary>
        /// The organization id as read from the system variables at construction; organizationId
        /// starts with the same value, but only organizationId can be changed later, through
        /// ORGANIZATION_ID.
        /// </summary>
        private string sessionValue;
        private string organizationName;
        private bool detailOpened;
        /// <summary>
        /// Each child-form field below is set at most once in the constructor, behind a null check,
        /// and the form is then embedded into the matching group box.
        /// </summary>
        private FrmHr_Employee_Info employeeInfo;
        private FrmHr_Employee_Education_EditList educationEditList;
        private FrmHr_Employee_Training trainingForm;
        private FrmHr_Certification certificationForm;
        private FrmHr_Employee_Status_EditList statusEditList;
        private FrmHr_Employee_Other_Detail otherDetail;
        private FrmHr_Employee_Health_EditList healthEditList;
        private FrmHr_Profile_Exit profileExit;
        private FrmHr_Profile_Exit profileExitAlt;
        private FrmHr_Emergency_Contact_EditList emergencyContactEditList;
        private FrmHr_Employee_Politics_Detail politicsDetail;
        private FrmHr_Employee_Position_EditList positionEditList;
        private FrmHr_Candidates_Document_Detail_EditList candidateDocumentEditList;
        private FrmHr_Employee_Photo photoForm;
        private FrmHr_Employee_Contract_EditDetail contractDetail;
        private FrmHr_Employee_Contract_EditList contractEditList;
        private FrmHr_Employee_History historyForm;
        private FrmHr_Employee_Rewards_Faults rewardsFaults;
        private FrmHr_Employee_Rewards_Faults rewardsFaultsAlt;
        private FrmHr_Document_Filestream_EditList documentStreamListForm;
        /// <summary>
        /// Checked by the constructor before creating the photo form and before enabling each
        /// section's group box.
        /// </summary>
        private bool isViewOnly = false;
        private string organizationId;
        public string Pr_key_Candidates_Position = string.Empty;
        private List<object> loadedItems;
        private IContainer components;
        private GARRERIAEditFormToolbar editToolbar;
        private GARRERIAShadowPanel shadowPanel;
        private GARRERIAGroupBox photoGroup;
        private GARRERIADockPanelControl dockPanelControl;
        private DockPanel dockPanel;
        private ControlContainer dockContainer;
        private GARRERIATabControl tabControl;
        private XtraTabPage firstTabPage;
        private GARRERIAGroupBox infoGroup;
        private XtraTabPage secondaryTabPage;
        private SplitContainer infoSplitContainer;
        private SplitContainer educationSplitContainer;
        private GARRERIAGroupBox statusGroup;
        private GARRERIAGroupBox contractGroup;
        private GARRERIAGroupBox positionGroup;
        private XtraTabPage tabPageThree;
        private GARRERIAGroupBox trainingGroup;
        private XtraTabPage tabPageFour;
        private GARRERIAGroupBox rewardsGroup;
        private GARRERIAGroupBox faultsGroup;
        private XtraTabPage localizedTabPage;
        private GARRERIAGroupBox healthGroup;
        private GARRERIAGroupBox politicsGroup;
        private XtraTabPage tabPageSix;
        private SplitContainer photoSplitContainer;
        private XtraTabPage tabPageSeven;
        private XtraTabPage tabPageEight;
        private SplitContainer documentSplitContainer;
        private GARRERIAShadowPanel leftShadowPanel;
        private GARRERIAGroupBox leftGroup;
        private GARRERIAShadowPanel rightShadowPanel;
        private GARRERIAGroupBox rightGroup;
        private XtraTabPage tabPageNine;
        private GARRERIAGroupBox profileGroup;
        private GARRERIAGroupBox contactGroup;
        private GARRERIAGroupBox otherDetailGroup;
        private GARRERIAGroupBox documentGroup;
        private SplitContainer contactSplitContainer;
        private SplitContainer profileSplitContainer;
        private GARRERIAButton refreshButton;
        private GARRERIAGroupBox candidateGroup;
        private SplitContainer candidateSplitContainer;
        private GARRERIAGroupBox exitGroup;
        private GARRERIAGroupBox exitDetailGroup;
        private SplitContainer exitSplitContainer;
        private SplitContainer rewardsSplitContainer;
        private GARRERIAButton saveButton;
        private XtraTabPage tabPageTen;
        private GARRERIAGroupBox emergencyContactGroup;
        private XtraTabPage tabPageEleven;
        private GARRERIAGroupBox candidateDocumentGroup;
        private XtraTabPage tabPageTwelve;
        private GARRERIAGroupBox documentStreamGroup;

        public FrmHrMain(GARRERIAMain garreriaMain, string employee_id, bool isdlg)
            : base(garreriaMain, true)
        {
            #region Variables
            employeeId = employee_id;
            appMain = garreriaMain;
            isDialog = isdlg;
            // ToString is called directly on the value returned by Get_SysVar, so a null result
            // would throw here, before any control exists.
            sessionValue = appMain.SystemVars.Get_SysVar(SystemVarAppIDTypes.FHR, SystemVarNameTypes.Organization_ID).ToString();
            organizationId = sessionValue;
            #endregion
            #region New Code
            // Creates the designer controls, including every group box that the child forms are
            // embedded into below, so LoadLayout and all embedding must come after this call.
            InitializeComponent();

            LoadLayout();
            // The info form is built first because the code after it reads the employee's sex and,
            // when needed, the employee id from its data table.
            if (employeeInfo == null)
            {
                employeeInfo = new FrmHr_Employee_Info(appMain, employeeId, true, UserPermissionHolder.UserPermissionList);
                EmbedFormInGroup(employeeInfo, infoGroup);
                infoGroup.Dock = DockStyle.Fill;
                // Row 0 is read without a count check, so the info form's table must hold at least
                // one row, or this line throws.
                var strSEX = employeeInfo.pHr_Info.DataTable.Rows[0]["SEX"].ToString();
                // When the caller passed an empty id, the id from the info form's first row is
                // adopted, so every child form created below is tied to an actual employee.
                if (employeeId == "")
                {
                    isViewOnly = false;
                    employeeId = employeeInfo.pHr_Info.DataTable.Rows[0]["EMPLOYEE_ID"].ToString();
                }
                if (!isViewOnly && photoForm == null)
                {
                    // The sex value read above is passed to the photo form together with the
                    // possibly replaced employee id.
                    photoForm = new FrmHr_Employee_Photo(appMain, null, true, employeeId, strSEX, true);
                    EmbedFormInGroup(photoForm, photoGroup);
                }
                if (otherDetail == null)
                {
                    // The trailing IntConstants value is passed through unchanged; its meaning is
                    // defined by the child form.
                    otherDetail = new FrmHr_Employee_Other_Detail(appMain, null, false, employeeId, "", false, null, IntConstants.Get(494272));
                    EmbedFormInGroup(otherDetail, otherDetailGroup);
                    if (isViewOnly)
                    {
                        otherDetailGroup.Enabled = true;
                    }
                }
                if (statusEditList == null)
                {
                    statusEditList = new FrmHr_Employee_Status_EditList(appMain, employeeId, true, false, UserPermissionHolder.UserPermissionList);
                    EmbedFormInGroup(statusEditList, statusGroup);
                    if (isViewOnly)
                    {
                        statusGroup.Enabled = true;
                    }
                }
                if (positionEditList == null)
                {
                    positionEditList = new FrmHr_Employee_Position_EditList(appMain, employeeId, true, true, string.Empty, UserPermissionHolder.UserPermissionList);
                    // Hands the organization id read at construction, through the ORGANIZATION_ID
                    // property, to the position list before that list is embedded.
                    positionEditList.pHr_Position.Organiztion_ID = ORGANIZATION_ID;
                    EmbedFormInGroup(positionEditList, positionGroup);
                    if (isViewOnly)
                    {
                        positionGroup.Enabled = true;
                    }
                }
                if (contractEditList == null)
                {
                    contractEditList = new FrmHr_Employee_Contract_EditList(appMain, employeeId, true, true, UserPermissionHolder.UserPermissionList);
                    EmbedFormInGroup(contractEditList, contractGroup);
                    if (isViewOnly)
                    {
                        contractGroup.Enabled = true;
                    }
                }
                if (emergencyContactEditList == null)
                {
                    // The emergency-contact list is built with both boolean flags false, unlike
                    // the status, position and contract lists just above.
                    emergencyContactEditList = new FrmHr_Emergency_Contact_EditList(appMain, employeeId, false, false, null, IntConstants.Get(494324));
                    EmbedFormInGroup(emergencyContactEditList, emergencyContactGroup);
                    if (isViewOnly)
                    {
                        emergencyContactGroup.Enabled = true;
                    }
                }
                if (candidateDocumentEditList == null)
                {
                    candidateDocumentEditList = new FrmHr_Candidates_Document_Detail_EditList(appMain, employeeId, true);
                    EmbedFormInGroup(candidateDocumentEditList, candidateDocumentGroup);
                    if (isViewOnly)
                    {
                        candidateDocumentGroup.Enabled = true;
                    }
                }
                if (documentStreamListForm == null)
                {
                    documentStreamListForm = new FrmHr_Document_Filestream_EditList(appMain, employeeId, true);
                    EmbedFormInGroup(documentStreamListForm, documentStreamGroup);
                    if (isViewOnly)
                    {
                        documentStreamGroup.Enabled = true;
                    }
                }
            }
            else
            {
                photoGroup.Visible = false;
            }

            #endregion
            // The toolbar's layout is loaded before the visibility flags are set, so the flags
            // apply to the items that have been loaded.
            editToolbar.LoadLayout(appMain);
            editToolbar.PrintVisible = BarItemVisibility.Never;
            editToolbar.DeleteVisible = BarItemVisibility.Never;
            editToolbar.NewVisible = BarItemVisibility.Never;
            editToolbar.ConfigVisible = BarItemVisibility.Never;
            editToolbar.CopyVisible = BarItemVisibility.Never;
            editToolbar.EditVisible = BarItemVisibility.Never;
            editToolbar.SaveNewVisible = BarItemVisibility.Never;
            editToolbar.SaveCloseVisible = BarItemVisibility.Never;
            editToolbar.RefreshVisible = BarItemVisibility.Never;
            editToolbar.UndoVisible = BarItemVisibility.Never;
            editToolbar.FilterVisible = BarItemVisibility.Never;
            editToolbar.ExportExcelVisible = BarItemVisibility.Never;

            // Only these five controls get localized text here; each lookup is keyed by the
            // control's Name and also receives its current designer Text.
            this.dockPanel.Text = GARRERIAMain.ResourceManager.GetLocalizedText(this.dockPanel.Name, this.dockPanel.Text);
            this.positionGroup.Text = GARRERIAMain.ResourceManager.GetLocalizedText(this.positionGroup.Name, this.positionGroup.Text);
            this.rightGroup.Text = GARRERIAMain.ResourceManager.GetLocalizedText(this.rightGroup.Name, this.rightGroup.Text);
            this.leftGroup.Text = GARRERIAMain.ResourceManager.GetLocalizedText(this.leftGroup.Name, this.leftGroup.Text);
            this.contactGroup.Text = GARRERIAMain.ResourceManager.GetLocalizedText(this.contactGroup.Name, this.contactGroup.Text);
        }

        /// <summary>
        /// Returns employeeId as it stands after the constructor, so for a form opened with an
        /// empty id this is the id taken from the info form.
        /// </summary>
        public string EmployeeID { get { return employeeId; } }
        public string EmployeeName { get { return employeeDisplayName; } }
        public string Pr_org_name { get { return organizationName; } }
        public bool Is_open_detail { get { return detailOpened; } }
        /// <summary>
        /// The setter changes only organizationId; the position list has already been given its
        /// value, so setting it later does not reach that list.
        /// </summary>
        public string ORGANIZATION_ID { get => organizationId; set => organizationId = value; }

        /// <summary>
        /// Compares the clicked item's name with strings from StringTable in turn; the first match
        /// runs, and a name that matches none does nothing.
        /// </summary>
        private void HandleToolbarItemClick(object sender, GARRERIA.Base.Controls.ItemClickEventArgs e)
        {
            try
            {
                string strname = e.Name;
                if (strname == StringTable.Get(292971))
                {
                    ApplyDialogResult();
                }
                else if (strname == StringTable.Get(941195))
                {
                    // The success message is shown only if SaveEmployee returns normally; an
                    // exception jumps to the catch blocks and skips the message.
                    SaveEmployee();
                    GARRERIAMessageBox.ShowInfoMessage(appMain.MsgManager.Localize(StringTable.Get(57620)));
                }
                else if (strname == StringTable.Get(941204))
                {
                    InitializeForm();
                }
                else if (strname == StringTable.Get(941223))
                {
                    // As with save, the info message follows only a normal return from
                    // AddNewEmployee.
                    AddNewEmployee();
                    GARRERIAMessageBox.ShowInfoMessage(appMain.MsgManager.Localize(StringTable.Get(57620)));
                }
                else if (strname == StringTable.Get(290134))
                {
                    PrintEmployeeCV();
                }
            }
            catch (GARRERIAException ex)
            {
                appMain.ExceptionManager.ProcessException(ex);
                this.OnError(ex);
            }
            catch (Exception ex)
            {
                appMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}

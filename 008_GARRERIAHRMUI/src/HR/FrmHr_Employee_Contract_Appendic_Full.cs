/*
 * Lists full contract-appendix records for employees and drives their printing, electronic signing
 * and approval from one WinForms screen. A period combo and two date editors set the date range,
 * and an organization picker sets the unit list. The Reload, View and print-new buttons copy those
 * filters into the shared data object (obj) and reload it. The OK_APPROVED checkbox column picks
 * the rows that are printed, built into PDFs or viewed. The edit-print step stores a template key
 * in PR_STAFFING_TABLE and marks rows Wait, and the sign step later reads that key back, so a row
 * must be built before it can be signed. Submitting moves draft rows into the approval workflow
 * inside one database transaction, then sends notifications on a background task.
 */
using System;
using System.Linq;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Common;
using System.Drawing;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.Recruitment;
using DevExpress.XtraReports.UI;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Security;
using GARRERIA.Base.Web;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Screen class on top of FrmDataEditList. The base supplies the grid, tree list, toolbar and
    /// DataObject; this class adds the column setup, filter handling and the print, sign and submit
    /// actions.
    /// </summary>
    public class FrmHr_Employee_Contract_Appendic_Full : FrmDataEditList
    {
        #region "Attributes"

        /// <summary>
        /// Typed reference to DataObject, assigned once when LoadData first creates it. Every
        /// filter handler writes to this object, so it must exist before any button is used.
        /// </summary>
        private Hr_Employee_Contract_Appendix_Full obj;
        /// <summary>
        /// Selects the token-based signing details. It stays false until LoadLayout reads the
        /// USE_ETOKEN system variable, and it is passed to the data object and to the sign-type
        /// dialog.
        /// </summary>
        private bool UseEToken;
        /// <summary>
        /// Start and end of the range the constructor uses to pick the default period; both ends
        /// start as today.
        /// </summary>
        private DateTime day_start = DateTime.Today;
        private DateTime day_end = DateTime.Today;
        /// <summary>
        /// Organization list returned by the picker dialog. Reload copies it into obj.ListPrOrg, so
        /// text typed straight into the box has no effect until the picker returns OK.
        /// </summary>
        private string LisPoOrgan = string.Empty;
        /// <summary>
        /// Template key picked in the edit-print dialog, kept as text and copied into each built
        /// row's PR_STAFFING_TABLE.
        /// </summary>
        private string Pr_Keyset = string.Empty;
        /// <summary>
        /// Holds the last PDF viewer opened by OnViewPdfClick; each click replaces it with a new
        /// non-modal viewer.
        /// </summary>
        private FrmPdfViewer frmPdf;
        /// <summary>
        /// Report built by CreateEContractBinary. It is replaced on every call, so it refers to the
        /// most recently exported appendix.
        /// </summary>
        private XtraReport _rpt;
        #endregion "Attributes"
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_Refresh;
        private GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom_DateEnd;
        private GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom_DateStart;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom garreriaSingleCombo_Period;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_View;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_HistoryApprove;
        /// <summary>
        /// Despite its name, this button is wired to OnViewPdfClick and opens the PDF viewer for
        /// the checked rows.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_Update;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_ViewNew;
        /// <summary>
        /// The edit-print button. OnEditViewClick builds PDFs for the checked rows and marks them
        /// as waiting for signature.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton2;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Wired to OnViewClick, which reloads all records; it does not open a PDF.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_ViewPDF;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_SignSubmit;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_SignWrite;
        /// <summary>
        /// Shows the organization list returned by the picker. LisPoOrgan keeps the value the
        /// reload actually uses.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaText_List_PrOrg;

        #region "Constructors"
        /// <summary>
        /// Builds the controls only. It loads no data, so obj stays null and the grid and tree stay
        /// empty.
        /// </summary>
        public FrmHr_Employee_Contract_Appendic_Full()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor. The order matters: the relation columns and ShowTreeList are set
        /// first, LoadData creates the data object, and only then are the tree, grid and layout
        /// configured from DataObject.DataSet.
        /// </summary>
        public FrmHr_Employee_Contract_Appendic_Full(GARRERIAMain garreriaMain) : base(garreriaMain)
        {
            day_start = DateTime.Today;
            day_end = DateTime.Today;
            LisPoOrgan = string.Empty;
            Pr_Keyset = string.Empty;

            // The grid row key and tree key are both PR_KEY_ApS, and the grid's parent column is
            // PR_KEY_TRAN_NO_REF. They are set before the data is bound below, so the base class
            // already has these column names when the tree and grid are built.
            base.RelTreeListIdField = Hr_Employee_Contract_Appendix_Full.PR_KEY_ApS;
            base.RelGridIdField = Hr_Employee_Contract_Appendix_Full.PR_KEY_ApS;
            base.ParentRelGridIdField = Hr_Employee_Contract_Appendix_Full.PR_KEY_TRAN_NO_REF;

            base.ShowTreeList = true;
            InitializeComponent();
            // Both ends are today, so the combo ends on the first period that contains today, or
            // stays on index 0 if none does.
            LoadComboPeriod(day_start, day_end);
            // Must run before BindTreeList and the grid setup, because they read the tables this
            // first call loads into DataObject.DataSet.
            LoadData();
            BindTreeList();
            ConfigTreeList();
            ConfigGrid();
            LoadLayout();
            // Focus the first node only when the appendix-type table produced at least one node.
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }
        }
        #endregion
        #region "IO Methods"

        /// <summary>
        /// The first call creates the data object with the current UseEToken value and caches the
        /// typed reference in obj. Later calls keep the same object and ask it to reload, using
        /// whatever Day_Start, Day_End, ListPrOrg and view flags the handlers have written to it.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Contract_Appendix_Full(base.GARRERIAMain,UseEToken);
                obj = (Hr_Employee_Contract_Appendix_Full)DataObject;
            }
            else
            {
                obj.LoadData();
            }
        }

        public override void BindGrid()
        {
            // Binds the grid to the data object's main table. The combo columns below read lookup
            // tables from the same DataSet, so those tables must already be loaded by LoadData.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            // The code_digit system variable sets the decimal places of APPENDIX_TERM only; the
            // salary and key number columns below are fixed at 0 decimals.
            Int16 OrgDigit = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("code_digit"));

            #region " Gridview "
            // OK_APPROVED is the selection checkbox. It is read by PrintRecord, OnViewPdfClick,
            // OnEditViewClick and the first loop of OnUpdateClick.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.OK_APPROVED));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.EMPLOYEE_ID), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.FULL_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_FORM_TYPE_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.APPENDIX_CODE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_APPENDIX_NO), true, true);

            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_DATE));

            // Shows PR_APPENDIX_NAME from the CONTRACT_APPENDIX_TYPE table for the
            // PR_CONTRACT_APPENDI_TYPE value stored in the row.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_CONTRACT_APPENDI_TYPE),
                                        DataObject.DataSet.Tables[Hr_Employee_Contract_Appendix_Full.CONTRACT_APPENDIX_TYPE],
                                        Hr_Contract_Appendix_Type.PR_APPENDIX_NAME,
                                        Hr_Employee_Contract_Appendix_Full.PR_CONTRACT_APPENDI_TYPE, ComboComType.NameOnly);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.DESCRIPTION), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SHORT_DESC), true, true);

            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.DATE_START));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.DATE_END));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.APPENDIX_TERM), OrgDigit);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_KEY_CONTRACT_TYPE),
                                        GARRERIA.ShareBusiness.HR.HR_Type.GetComBoList(GARRERIAMain));

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SOURCE_APPROVE_STATUS), true, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_STATUS_APPROVE_CONTRACT),
                                        GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetStatuApprove_Contract(GARRERIAMain));

            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.MONTHLY_SALARY), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.DATE_START_SALARY), 0);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CURRENCY_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CURRENCY_TYPE), true, true);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.ID), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_KEY_TRAN_NO_BACKUP), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.STAFFING_START_DATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.STAFFING_END_DATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_KEY_ApS), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_KEY_IMAGE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_EMPLOYEE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.APPENDIX_NOTE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_KEY_TRAN_NO_REF), true, true);
            // The WORK_TYPE and SIGN_STAFF lookup tables come from the same DataSet. Their names
            // are taken from Hr_Employee_Contract_Appendix and Hr_Contract constants, not from the
            // Full class.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CON_WORK_TYPE), DataObject.DataSet.Tables[Hr_Employee_Contract_Appendix.WORK_TYPE], Hr_Type.NAME, Hr_Employee_Contract_Appendix_Full.CON_WORK_TYPE, ComboComType.NameOnly);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_EMPLOYEE_TYPE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_JOB), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CON_JOB_ASSIGNMENT), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CON_JOB_RESULT), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CON_PAYDUTY), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CON_WORKVERIFY), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CON_WORKLOCATION), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CON_FILE_LIST), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CON_ALLOWANCE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.APPENDIX_CONTENT), true, true);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.BIRTH_PLACE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_ETHNIC), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_RELIGION), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.ORGANIZATION_CODE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.ORGANIZATION_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.POSITION_CODE), true, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_STAFF), DataObject.DataSet.Tables[Hr_Contract.SIGN_STAFF], Hr_Contract.PR_NAME, Hr_Employee_Contract_Appendix_Full.PR_STAFF, ComboComType.NameOnly);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.POSITION_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SEX_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_MAN_NAME), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.BIRTHDAY));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_SEX), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PERMANENT_ADDRESS), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.DK_THUONG_TR), true, true);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CARD_ID), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CARD_ID_DATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CARD_ID_PLACE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_STAFF_ID), true, true);

            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CMND_GP_DATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CMND_GP_PLACE), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CARD_ID_NEW_DATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CARD_ID_NEW_PLACE), true, true);

            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.ISSUE_DATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.ISSUE_DATE_NEW), true, true);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.TAX_NUMBER), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.BANK_ACCOUNT), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.BANK_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.BANK_BRANH), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_STAFF_ID_PLACE), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.TAX_DATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.TAX_PLACE), true, true);

            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SOCIAL_INS_DATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.MEDIC_INS_DATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_STAFF_ID_DATE));

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_STAFF_GOV_CARDID), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_STAFF_GOV_CARDID_PLACE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.STAFF_ORG_CODE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.STAFF_ORG_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.STAFF_POSITION_TITLE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.STAFF_HOMETOWN), true, true);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_FORM), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SOURCE_ACC_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CON_POSITION_CODE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.CON_POSITION_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SALARY_CODE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SALARY_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.ORGANIZATION_CODE_ROW), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_ACC), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_KEY_SIGN), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.ORGANIZATION_NAME_ROW), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.ACC_NO), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_KEY_TRAN_NO), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_EMPLOYEE_CONTRACT), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_TEMPLATE), 0);
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.ibOpen));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.DESCRIPTION_HISTORY), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_SERIAL_NUMBER), true, true);
            // The manager-side (_MAN) and employee-side sign columns share the Sign_Type and
            // Sign_Status lists: each shows NAME and stores CODE. OnUpdateClick and
            // OnEditViewClick write these codes back.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_TYPE_MAN), Sign_Type.GetDataTable(GARRERIAMain), Sign_Type.NAME, Sign_Type.CODE, ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_STATUS_MAN), Sign_Status.GetDataTable(GARRERIAMain), Sign_Status.NAME, Sign_Status.CODE, ComboComType.NameOnly);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_TRAN_DATE_MAN));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_TOKEN_ID_MAN), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_SERIAL_NUMBER_MAN), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.APPROVE_USER), true, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_TYPE), Sign_Type.GetDataTable(GARRERIAMain), Sign_Type.NAME, Sign_Type.CODE, ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_STATUS), Sign_Status.GetDataTable(GARRERIAMain), Sign_Status.NAME, Sign_Status.CODE, ComboComType.NameOnly);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_TRAN_DATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_TOKEN_ID), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_PROVIDERS), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.DESCRIPTION_NON_APPROVE), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.SIGN_TRAN_TIME));
            // PR_STAFFING_TABLE holds the print-template key set by OnEditViewClick. OnUpdateClick
            // parses it as a decimal to decide whether a row can be signed.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.PR_STAFFING_TABLE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix_Full.TRANSACTION_STATUS), true, true);

            #endregion

            grid.BindData();
            // Every cell paint now passes through OnCalculateRowCellStyle, which colours the
            // checkbox cells of checked rows.
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(OnCalculateRowCellStyle);
        }

        /// <summary>
        /// Hides the Print and New toolbar items and reads USE_ETOKEN. If the variable cannot be
        /// read or converted, the exception is discarded and UseEToken keeps its earlier value,
        /// which is false on first load.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            try
            {
                this.UseEToken = System.Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("USE_ETOKEN"));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Always reports that nothing is changed, so the base class never treats grid edits as
        /// unsaved. The sign, edit-print and submit handlers save their own changes through
        /// UpdateData.
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            return ChangedStatus.FALSE;
        }
        #endregion

        #region "Events"
        /// <summary>
        /// Fills the period combo and selects the first period whose DayStart is on or before
        /// day_start and whose DayEnd is on or after day_end. For example, with today as both ends,
        /// if item 0 is an earlier month and item 1 is the current month, item 0 fails because its
        /// DayEnd is before today and item 1 is selected.
        /// </summary>
        public void LoadComboPeriod(DateTime day_start, DateTime day_end)
        {
            System.Collections.ArrayList periods = ReportPeriod.LoadReportPeriod(base.GARRERIAMain, false);
            garreriaSingleCombo_Period.Set(periods);
            // Default selection, kept when no period covers the whole range.
            garreriaSingleCombo_Period.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < garreriaSingleCombo_Period.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod c = (ReportPeriod)garreriaSingleCombo_Period.ComboBox.Properties.Items[i];
                if (c.DayStart <= day_start)
                {
                    if (c.DayEnd >= day_end)
                    {
                        garreriaSingleCombo_Period.ComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        public override void BindTreeList()
        {
            // Builds the tree from the APPENDIX_TYPE table, with PR_CONTRACT_APPENDI_TYPE as the
            // node key and PR_KEY_TRAN_NO_REF as the parent key.
            treeList.CreateTreeList(DataObject.DataSet.Tables[Hr_Employee_Contract_Appendix.APPENDIX_TYPE],
                                                Hr_Employee_Contract_Appendix.PR_CONTRACT_APPENDI_TYPE,
                                                Hr_Employee_Contract_Appendix.PR_KEY_TRAN_NO_REF);

            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix.PR_CONTRACT_APPENDI_TYPE), true);
            // The parent-key column is hidden; the type and PR_KEY_TRAN_NO columns stay visible.
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix.PR_KEY_TRAN_NO_REF), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Contract_Appendix.PR_KEY_TRAN_NO), true);
            treeList.BindData();
        }
        #endregion

        /// <summary>
        /// Reload button handler. It is the only handler that copies the date editors and the
        /// organization list into obj before reloading.
        /// </summary>
        private void OnEmployeeClick(object sender, System.EventArgs e)
        {
            try
            {
                // Column filters are cleared so that reloaded rows are not hidden by a filter left
                // over from the last view.
                grid.ViewGrid.ClearColumnsFilter();
                // This cast throws InvalidCastException if a date editor is empty. Only
                // GARRERIAException is caught below.
                obj.Day_Start = (DateTime)garreriaDateCom_DateStart.DateTime.EditValue;
                obj.Day_End = (DateTime)garreriaDateCom_DateEnd.DateTime.EditValue;
                obj.ListPrOrg = LisPoOrgan;
                // Reload sets both view flags to 1; the View button sends 1/0 and the print-new
                // button sends 0/1.
                obj.Is_View_All = 1;
                obj.Is_View_New = 1;
                LoadData();
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Period combo handler. It copies the period's dates into both editors and into obj but
        /// does not reload, so the grid changes only on the next Reload, View or print-new click.
        /// </summary>
        private void OnPeriodChanged(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                // SelectedItem is cast straight to ReportPeriod; the combo is filled only with
                // items from ReportPeriod.LoadReportPeriod.
                ReportPeriod rp = (ReportPeriod)garreriaSingleCombo_Period.ComboBox.SelectedItem;
                garreriaDateCom_DateStart.DateTime.EditValue = rp.DayStart;
                garreriaDateCom_DateEnd.DateTime.EditValue = rp.DayEnd;
                obj.Day_Start = rp.DayStart;
                obj.Day_End = rp.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Colours only the OK_APPROVED cell of a checked row with a fixed background colour; other
        /// cells keep the default style.
        /// </summary>
        private void OnCalculateRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles are skipped, so only data rows are examined.
                if ((e.RowHandle >= 0))
                {

                    if (e.Column.FieldName == Hr_Employee_Contract_Appendix_Full.OK_APPROVED)
                    {
                        if (Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName)))
                        {
                            e.Appearance.BackColor = Functions.String2Color("#E9EAC8");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including a value that cannot convert to bool, is passed to
                // the exception manager.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// View button handler (wired to garreriaButton_ViewPDF). It does not read the editors, so
        /// it reloads with the dates last written by OnPeriodChanged or Reload and with the last
        /// organization list sent by Reload.
        /// </summary>
        private void OnViewClick(object sender, System.EventArgs e)
        {
            try
            {
                grid.ViewGrid.ClearColumnsFilter();
                obj.Is_View_All = 1;
                obj.Is_View_New = 0;
                LoadData();
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// Print-new button handler. It uses the same stale-filter rules as OnViewClick but with
        /// the flag pair reversed.
        /// </summary>
        private void onViewNewClick(object sender, System.EventArgs e)
        {
            try
            {
                grid.ViewGrid.ClearColumnsFilter();
                obj.Is_View_All = 0;
                obj.Is_View_New = 1;
                LoadData();
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Prints the checked rows by handing their PR_KEY_TRAN_NO values, as one comma list, to
        /// the appendix print dialog.
        /// </summary>
        public override void PrintRecord()
        {
            // Moves focus from the grid to the toolbar before the table is read.
            bool r = ToolBar.Focus();
            string Pr_KeyList = string.Empty;
            System.Data.DataView dV = new System.Data.DataView(DataObject.DataTable);
            // The DataView reads the table live, so only rows whose checkbox value has reached the
            // DataTable are included.
            dV.RowFilter = string.Format("{0} = 1", Hr_Employee_Contract_Appendix_Full.OK_APPROVED);
            string PR_KEY = string.Empty;
            // Joins the keys without a trailing comma; two checked rows with keys K1 and K2 give
            // "K1,K2".
            foreach (System.Data.DataRowView rowv in dV)
            {
                PR_KEY = rowv[Hr_Employee_Contract_Appendix_Full.PR_KEY_TRAN_NO].ToString().Trim();
                if (Pr_KeyList.Length == 0)
                {
                    Pr_KeyList = PR_KEY;
                }
                else
                {
                    Pr_KeyList = Pr_KeyList + "," + PR_KEY;
                }
            }
            // With nothing checked, no dialog opens and no message is shown.
            if (Pr_KeyList.Length > 0)
            {
                FrmHr_Contract_Appendix_Print frmview = new FrmHr_Contract_Appendix_Print(base.GARRERIAMain, null, Pr_KeyList, "");
                DialogResult r2 = frmview.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the signature-status list form modally, owned by this form.
        /// </summary>
        private void OnSignViewClick(object sender, EventArgs e)
        {
            try
            {
                FrmHr_Employee_Contract_Appendix_View_EditList f = new FrmHr_Employee_Contract_Appendix_View_EditList(base.GARRERIAMain);
                f.MdiParent = GARRERIAMain.MainMdiForm;
                DialogResult r = f.ShowDialog(this);

            }
            catch (GARRERIAException ex)
            {
                // A GARRERIAException is shown as a plain error message box rather than going
                // through ExceptionManager as in the other handlers.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sign button handler, run in two passes. The first pass stamps the dates on checked rows
        /// that are waiting and rebuilds their PDFs. The second pass signs every row still waiting,
        /// by token certificate or by the server-side method, and saves all signed rows in one
        /// final UpdateData.
        /// </summary>
        private void OnUpdateClick(object sender, EventArgs e)
        {
            Decimal pr_key_tran_no_temp;
            try
            {
                bool r = ToolBar.Focus();
                string sign_type = string.Empty;
                FrmSelectSignType frm = new FrmSelectSignType(base.GARRERIAMain, UseEToken);
                DateTime DateSignMan = System.DateTime.Now;
                DateTime DateSignEmp = System.DateTime.Now;
                // Cancelling the dialog leaves sign_type empty, and the next check ends the
                // handler before any row is touched.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    sign_type = frm.Sign_Type_Value;
                    DateSignMan = frm.DateSignMan;
                    DateSignEmp = frm.DateSignEmp;
                }
                if (sign_type.Length == 0) { return; }
                // Only sets the key holder to 0; each row in the second pass overwrites it.
                Decimal.TryParse("0", out pr_key_tran_no_temp);
                XtraReport _rpt = base.GARRERIAMain.ReportTemplate;
                SignSetting signSetting = new SignSetting(GARRERIAMain);
                byte[] defaultBinary, fileBinary, SignBinary;
                string token_passcode, Signtext, signName;
                DateTime DateSign;
                string SuccessMsg, SignTokenWait, ErrConverPDF, SysInfor;
                defaultBinary = new byte[0];
                SignBinary = new byte[0];
                // Loads the current user's signature image and name for the stamp. On the
                // non-token path these are replaced per row by ESignImage and an empty Signtext.
                signSetting.Manager.Base64 = SignSetting.LoadSignByte(base.GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("USER_EMPLOYEE_ID").ToString().Trim());
                signName = Hr_Employee_Info_View.GetEmployee_Name(base.GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("USER_EMPLOYEE_ID").ToString().Trim());
                signSetting.Manager.TextOut = signName;
                token_passcode = string.Empty;
                DateSign = System.DateTime.Now;
                SuccessMsg = GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:026", "Signed successfully!");
                SysInfor = GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:027", "Processing, please wait...");
                SignTokenWait = GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:028", "Signing: ");
                ErrConverPDF = GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:029", "Cannot sign the PDF file.");
                X509Certificate2 x509cert2 = new X509Certificate2();
                // The token path needs a certificate up front; without one the handler stops
                // before changing any row.
                if (sign_type.Equals(Sign_Type.SIGN_TOKEN))
                {
                    x509cert2 = GARRERIACertificate.GetCertificate(GARRERIAMain);
                    if (x509cert2 == null)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:024", "Certificate not found."));
                        return;
                    }
                }
                // Records whether at least one row received a signed file, so the final save and
                // success message happen only then.
                bool IsSave = false;

                Signtext = string.Empty;
                string ESignImage = Convert.ToBase64String(signSetting.ESignIcon);

                // First pass: deleted rows are skipped, because reading fields of a deleted
                // DataRow throws.
                foreach (System.Data.DataRow dr in DataObject.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // The checkbox value is read through its string form and must convert to
                        // Int16; a value that fails to convert ends the whole handler in the outer
                        // catch.
                        if (Convert.ToInt16(dr[Hr_Employee_Contract_Appendix_Full.OK_APPROVED].ToString()) == 1)
                        {
                            if (dr[Hr_Employee_Contract_Appendix_Full.SIGN_STATUS_MAN].ToString().Equals(Sign_Status.Wait) == true)
                            {
                                // With ONE_FORM_SIGN on, an already-approved row asks for
                                // confirmation. Answering No stops everything, but rows saved in
                                // earlier iterations stay saved.
                                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("ONE_FORM_SIGN"))
                                    && dr[Hr_Employee_Contract_Appendix_Full.TRANSACTION_STATUS].ToString().Equals(Job_Tran_Status.APPROVED) == true)
                                {
                                    if (GARRERIAMessageBox.ShowYesNoMessage("Tran_check_010: Nhân vien da duoc phe duyet. Ban co muon ky ?") == DialogResult.No)
                                    {
                                        return;
                                    }
                                }

                                dr[Hr_Employee_Contract_Appendix_Full.SIGN_TRAN_DATE_MAN] = DateSignMan;
                                dr[Hr_Employee_Contract_Appendix_Full.SIGN_TRAN_DATE] = DateSignEmp;
                                // Saves the new sign dates immediately, once for each matching
                                // row, before the PDF is rebuilt.
                                DataObject.UpdateData();

                                // Rows with a stored template key get a freshly built PDF. The
                                // bytes stay in the row unsaved until the save after the second
                                // pass.
                                if (!string.IsNullOrEmpty(dr[Hr_Employee_Contract_Appendix_Full.PR_STAFFING_TABLE].ToString()))
                                {
                                    dr[Hr_Employee_Contract_Appendix_Full.PR_CONTRACT_TEMPLATE] = CreateEContractBinary(dr[Hr_Employee_Contract_Appendix_Full.PR_STAFFING_TABLE].ToString(),
                                                                                                                        dr[Hr_Employee_Contract_Appendix_Full.PR_KEY_TRAN_NO].ToString().Trim(),
                                                                                                                        dr[Hr_Employee_Contract_Appendix_Full.EMPLOYEE_ID].ToString());
                                }
                            }
                        }
                    }
                }

                // Second pass: the filter looks only at the manager sign status, so waiting rows
                // are signed whether or not their checkbox is ticked.
                System.Data.DataView dV = new System.Data.DataView(DataObject.DataTable);
                dV.RowFilter = string.Format("{0} ='{1}'", Hr_Employee_Contract_Appendix_Full.SIGN_STATUS_MAN, Sign_Status.Wait);
                fileBinary = new byte[0];
                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("ONE_FORM_SIGN")))
                {
                    // With ONE_FORM_SIGN on, the waiting rows must also have an approved
                    // transaction status.
                    dV.RowFilter = string.Format("{0} ='{1}' AND {2} ='{3}'", Hr_Employee_Contract_Appendix_Full.SIGN_STATUS_MAN, Sign_Status.Wait,
                                                                            Hr_Employee_Contract_Appendix_Full.TRANSACTION_STATUS, Job_Tran_Status.APPROVED);
                }

                if (dV.Count > 0)
                {
                    foreach (System.Data.DataRowView rowv in dV)
                    {
                        try
                        {
                            GARRERIAMain.WaitDialogShow(SysInfor, string.Empty, 0, 0);
                            // A template key of 0 or less skips the row. A null value fails the
                            // conversion and is logged by the per-row catch; the loop then moves
                            // on.
                            pr_key_tran_no_temp = Convert.ToDecimal(rowv[Hr_Employee_Contract_Appendix_Full.PR_STAFFING_TABLE]);
                            if (pr_key_tran_no_temp > 0)
                            {
                                try
                                {
                                    // SIGN_TRAN_TIME must convert to Int16; otherwise the row
                                    // fails with the PDF error message.
                                    short OkApprove = System.Convert.ToInt16(rowv[Hr_Employee_Contract_Appendix_Full.SIGN_TRAN_TIME]);

                                    // PR_CONTRACT_TEMPLATE must hold a byte array; a null there
                                    // also lands in the PDF error catch.
                                    fileBinary = (byte[])rowv[Hr_Employee_Contract_Appendix_Full.PR_CONTRACT_TEMPLATE];

                                    if (UseEToken)
                                    {
                                        // Token mode keeps the chosen manager date but takes the
                                        // current hour and minute with seconds at 0. For example,
                                        // a chosen day D signed at 14:37:52 gives D 14:37:00.
                                        // Other modes use the server clock instead.
                                        DateSign = new DateTime(DateSignMan.Year, DateSignMan.Month, DateSignMan.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, 0);
                                    }
                                    else
                                    {
                                        DateSign = Functions.GetDateTimeServer(GARRERIAMain);
                                    }


                                    // Locates the signature position in the row's PDF using
                                    // SIGN_HEADER and the template key.
                                    signSetting.GetPositionByPdf(fileBinary, Hr_Employee_Contract_Appendix_Full.SIGN_HEADER, pr_key_tran_no_temp.ToString());

                                    SignBinary = null;
                                    if (sign_type.Equals(Sign_Type.SIGN_TOKEN))
                                    {
                                        GARRERIAMain.WaitDialogShow(SignTokenWait + rowv[Hr_Employee_Contract_Appendix_Full.EMPLOYEE_ID].ToString() + " - " + rowv[Hr_Employee_Contract_Appendix_Full.FULL_NAME].ToString(), string.Empty, 0, 0);

                                        // Token signing uses the certificate chosen earlier, an
                                        // empty passcode and the computed DateSign.
                                        SignBinary = signSetting.SignTokenToByte(x509cert2, fileBinary, token_passcode, DateSign);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            GARRERIAMain.WaitDialogShow(SignTokenWait + rowv[Hr_Employee_Contract_Appendix_Full.EMPLOYEE_ID].ToString() + " - " + rowv[Hr_Employee_Contract_Appendix_Full.FULL_NAME].ToString(), string.Empty, 0, 0);
                                            signSetting.Manager.SignType = sign_type;
                                            // The non-token path stamps the ESignIcon image and an
                                            // empty signature name, not the user's image loaded
                                            // earlier.
                                            signSetting.Manager.Base64 = ESignImage;
                                            signSetting.Manager.SignatureName = Signtext;
                                            // This call receives the empty defaultBinary array and
                                            // the row's SIGN_SERIAL_NUMBER; the row's PDF bytes
                                            // are used only by GetPositionByPdf above.
                                            SignBinary = signSetting.SignHsmToByte(defaultBinary, rowv[Hr_Employee_Contract_Appendix_Full.SIGN_SERIAL_NUMBER].ToString(), signSetting.Manager, true);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure here is logged and SignBinary stays null,
                                            // so the PDF error message below is also shown.
                                            GARRERIAMain.WaitDialogHide();
                                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                                        }
                                    }

                                    // On success the signed bytes replace the template, and the
                                    // manager status becomes OK with the chosen type and dates.
                                    if (SignBinary != null)
                                    {
                                        rowv[Hr_Employee_Contract_Appendix_Full.PR_CONTRACT_TEMPLATE] = SignBinary;
                                        rowv[Hr_Employee_Contract_Appendix_Full.SIGN_STATUS_MAN] = Sign_Status.OK;
                                        rowv[Hr_Employee_Contract_Appendix_Full.SIGN_TYPE_MAN] = sign_type;
                                        rowv[Hr_Employee_Contract_Appendix_Full.SIGN_TRAN_DATE_MAN] = DateSign;
                                        rowv[Hr_Employee_Contract_Appendix_Full.SIGN_TRAN_DATE] = DateSignEmp;
                                        IsSave = true;

                                        GARRERIAMain.WaitDialogHide();
                                    }
                                    else
                                    {
                                        GARRERIAMain.WaitDialogHide();
                                        GARRERIAMessageBox.ShowErrorMessage(ErrConverPDF);
                                    }

                                }
                                catch
                                {
                                    // Any other failure for this row shows the PDF error; the loop
                                    // continues with the next row.
                                    GARRERIAMain.WaitDialogHide();
                                    GARRERIAMessageBox.ShowErrorMessage(ErrConverPDF);
                                }
                            }
                            else
                            {
                                // Rows without a usable template key are skipped silently.
                                GARRERIAMain.WaitDialogHide();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Conversion errors on the row are logged in the background and do not
                            // stop the remaining rows.
                            GARRERIAMain.WaitDialogHide();
                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        }
                    }
                    // One save for all signed rows, so the status changes reach the database
                    // together.
                    if (IsSave)
                    {
                        DataObject.UpdateData();
                        GARRERIAMessageBox.ShowInfoMessage(SuccessMsg);
                    }
                    GARRERIAMain.WaitDialogHide();
                }
                else
                {

                    // This message is not localized, unlike the others in the handler.
                    GARRERIAMessageBox.ShowErrorMessage("No record is waiting for signature.");

                }
            }
            catch (GARRERIAException ex1)
            {
                // Errors that escape the passes go to the exception manager and to OnError, with
                // plain exceptions wrapped in GARRERIAException.
                GARRERIAMain.ExceptionManager.ProcessException(ex1);
                OnError(ex1);
            }
            catch (Exception ex2)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex2);
                OnError(new GARRERIAException(ex2));
            }
        }

        /// <summary>
        /// Handler for garreriaButton_Update. It opens a PDF viewer over the checked rows, or shows
        /// a localized message when none are checked.
        /// </summary>
        private void OnViewPdfClick(object sender, EventArgs e)
        {
            try
            {
                string _msg = GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:023", "Contract");

                System.Data.DataView dV = new System.Data.DataView(DataObject.DataTable);
                dV.RowFilter = string.Format("{0} = 1", Hr_Employee_Contract_Appendix_Full.OK_APPROVED);

                if (dV.Count > 0)
                {
                    // The viewer receives a live DataView, so later checkbox changes in the table
                    // also change the rows this view exposes.
                    frmPdf = new FrmPdfViewer(base.GARRERIAMain, dV, false, false, false);
                    frmPdf.Show();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:025", "Chọn hợp đồng trước khi In."));
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Edit-print button handler. It asks for a print template, builds a PDF for each checked
        /// row and resets both sign statuses to Wait, which makes the rows eligible for
        /// OnUpdateClick.
        /// </summary>
        private void OnEditViewClick(object sender, EventArgs e)
        {
            try
            {
                string employeeId = string.Empty;
                string employeeList = string.Empty;
                string Pr_KeyList = string.Empty;
                string PR_KEY = string.Empty;
                System.Data.DataView dV = new System.Data.DataView(DataObject.DataTable);
                dV.RowFilter = string.Format("{0} = 1", Hr_Employee_Contract_Appendix_Full.OK_APPROVED);
                foreach (System.Data.DataRowView rowv in dV)
                {
                    employeeId = rowv[Hr_Employee_Contract_Appendix_Full.EMPLOYEE_ID].ToString().Trim();
                    PR_KEY = rowv[Hr_Employee_Contract_Appendix_Full.PR_KEY_TRAN_NO].ToString().Trim();
                    if (employeeList.Length == 0)
                    {
                        // Builds a quoted list such as 'E1','E2'. It is only tested for emptiness
                        // below.
                        employeeList = "'" + employeeId + "'";
                    }
                    else
                    {
                        employeeList = employeeList + ",'" + employeeId + "'";
                    }
                    if (Pr_KeyList.Length == 0)
                    {
                        Pr_KeyList = PR_KEY;
                    }
                    else
                    {
                        Pr_KeyList = Pr_KeyList + "," + PR_KEY;
                    }
                }
                if (employeeList.Length > 0)
                {
                    if (Pr_KeyList.Length > 0)
                    {
                        this.Pr_Keyset = string.Empty;
                        FrmHr_Contract_Appendix_Print frmview = new FrmHr_Contract_Appendix_Print(base.GARRERIAMain, null, Pr_KeyList, string.Empty);
                        if (frmview.ShowDialog() == DialogResult.OK)
                        {
                            // The template key chosen in the dialog; every checked row is built
                            // with this same template.
                            this.Pr_Keyset = frmview.PR_KEY_TRAN_NO_TEMP.ToString();
                            string prKey = string.Empty;
                            try
                            {
                                // Safe to edit rows while iterating the view, because OK_APPROVED
                                // is not changed and each row stays inside the filter.
                                foreach (System.Data.DataRowView rowv in dV)
                                {
                                    GARRERIAMain.WaitDialogShow("Creating contract: " + rowv[Hr_Employee_Contract_Appendix_Full.FULL_NAME].ToString(), string.Empty, 0, 0);
                                    prKey = rowv[Hr_Employee_Contract_Appendix_Full.PR_KEY_TRAN_NO].ToString().Trim();
                                    // CreateEContractBinary catches its own errors and returns an
                                    // empty array, so a failed build still marks the row Wait with
                                    // an empty template.
                                    rowv[Hr_Employee_Contract_Appendix_Full.PR_CONTRACT_TEMPLATE] = CreateEContractBinary(this.Pr_Keyset, prKey, rowv[Hr_Employee_Contract_Appendix_Full.EMPLOYEE_ID].ToString());
                                    // OnUpdateClick reads this key back as a decimal to decide
                                    // whether the row can be signed.
                                    rowv[Hr_Employee_Contract_Appendix_Full.PR_STAFFING_TABLE] = this.Pr_Keyset;
                                    rowv[Hr_Employee_Contract_Appendix_Full.SIGN_STATUS_MAN] = Sign_Status.Wait;
                                    rowv[Hr_Employee_Contract_Appendix_Full.SIGN_STATUS] = Sign_Status.Wait;
                                    rowv[Hr_Employee_Contract_Appendix_Full.SIGN_TRAN_DATE_MAN] = System.DateTime.Now;
                                    rowv[Hr_Employee_Contract_Appendix_Full.SIGN_TRAN_DATE] = System.DateTime.Now;
                                    // Commits the row edits so UpdateData sees them.
                                    rowv.EndEdit();
                                }
                            }
                            catch
                            {
                                // An error thrown mid-loop stops building; rows already handled
                                // keep their new values.
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:030", "Cannot create the contract file."));
                                GARRERIAMain.WaitDialogHide();
                            }
                            // Saves after the loop even when it was interrupted, so partial
                            // results are written.
                            DataObject.UpdateData();
                            GARRERIAMain.WaitDialogHide();
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:031", "Contract files created successfully!"));
                            // Cancelling the template dialog skips this block and ends the handler
                            // without a message.
                            return;
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:032", "No contract to print."));
                        return;
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:033", "Please select the employees first."));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one appendix PDF in memory. It exports the report to a temp file, reads the file
        /// back and deletes it. Any failure is logged in the background and the method returns an
        /// empty array instead of throwing.
        /// </summary>
        public byte[] CreateEContractBinary(string pr_key_tranno, string list_pr_key, string employee_id)
        {
            var fileBinary = new byte[0];
            try
            {
                SignSetting signSetting = new SignSetting(GARRERIAMain);
                // The template key must parse as a decimal; a blank or non-numeric key ends up in
                // the catch.
                Decimal pr_key_tran_no_temp = System.Convert.ToDecimal(pr_key_tranno);
                string table_name = GARRERIAMain.GetFilePrintTemplate(pr_key_tran_no_temp);
                var fileName = signSetting.PathFileTemp;
                // A new GUID per call gives each export its own temp file name, so consecutive
                // rows never share a file.
                var dataPath = System.Guid.NewGuid();
                string dataFileTemp = dataPath.ToString();
                if (_rpt == null)
                {
                    _rpt = GARRERIAMain.ReportTemplate;
                }

                // The report is built for list_pr_key, which both callers pass as one row's
                // PR_KEY_TRAN_NO.
                _rpt = new Rpt_HrContract_Appendix_New(base.GARRERIAMain, Hr_Employee_Contract.PR_KEY_EMPLOYEECONTRACT, table_name, Hr_Employee_Contract.SIGN_SIGN, list_pr_key, "");


                // Temp path = PathFileTemp + Template_Data_TEMP + GUID + TEMPLATE_PDF.
                string filePath = fileName + Upload.Template_Data_TEMP + dataFileTemp + Upload.TEMPLATE_PDF;
                _rpt.ExportToPdf(filePath, new GARRERIA.Base.Utilities.ExportOptions().PdfExportOptions);

                // Reads the whole exported file into the array and then closes the stream, which
                // must happen before the file can be deleted.
                FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                fileBinary = new byte[(int)fileStream.Length];
                int rowBytes = fileStream.Read(fileBinary, 0, (int)fileStream.Length);
                fileStream.Close();
                Functions.FileDelete(filePath);
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
            return fileBinary;
        }

        /// <summary>
        /// Submit button handler. It is active only with ONE_FORM_SIGN on. It moves every draft
        /// appendix into the check stage and records a job transaction for each, all in one
        /// database transaction, then commits and starts notifications.
        /// </summary>
        private void OnSubmitClick(object sender, EventArgs e)
        {
            System.Data.Common.DbTransaction transaction = null;
            Job_Transaction he = new Job_Transaction(base.GARRERIAMain, false);
            Hr_Employee_Appendix_Step step = new Hr_Employee_Appendix_Step(base.GARRERIAMain, false, false);
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("ONE_FORM_SIGN")))
            {
                using (System.Data.Common.DbConnection cnn = GARRERIAMain.DbMain.CreateConnection())
                {
                    cnn.Open();

                    try
                    {
                        bool r = ToolBar.Focus();
                        // Focus moves off the grid before the transaction starts and the table is
                        // read.
                        transaction = cnn.BeginTransaction();
                        DataView dV = new System.Data.DataView(DataObject.DataTable);
                        // Selects rows whose manager transaction status is DRAFT; the checkbox is
                        // not part of this filter.
                        dV.RowFilter = string.Format("{0} = '{1}'", Hr_Employee_Contract_Appendix_Full.TRANSACTION_STATUS_MAN, Job_Tran_Status.DRAFT);
                        DataTable dvToTable = dV.ToTable();
                        if (dV.Count > 0)
                        {
                            // Collects the distinct PR_KEY_TRAN_NO values as a comma list.
                            // Field<Guid> requires a Guid column; a null or different type throws,
                            // which rolls the transaction back.
                            string FrkeyPr_Process = string.Join(",", dvToTable.AsEnumerable().Select(o => o.Field<Guid>(Hr_Employee_Contract_Appendix.PR_KEY_TRAN_NO).ToString()).Where(a => !string.IsNullOrEmpty(a)).Distinct().ToArray());
                            // Loads the workflow steps for those keys, then the job transactions
                            // that reference the steps' keys.
                            step.LoadDataByFrkey(FrkeyPr_Process);
                            string EmpContrac = string.Join(",", step.DataTable.AsEnumerable().Select(o => o.Field<Guid>(Hr_Employee_Contract_Appendix.PR_KEY_TRAN_NO).ToString()).Where(a => !string.IsNullOrEmpty(a)).Distinct().ToArray());
                            he.LoadByListFrKeyReference(EmpContrac, Job_Transaction.REF_TYPE);

                            // Any step that is cancelled, approved or withdrawn aborts the whole
                            // batch by throwing, so no step in it is saved.
                            foreach (System.Data.DataRow dr in step.DataTable.Rows)
                            {

                                if (dr[Hr_Employee_Appendix.TRANSACTION_STATUS].ToString().Equals(Job_Tran_Status.CANCEL))
                                {

                                    throw new System.Exception(GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:020",
                                        "Data fail: Nhan vien vua bi huy phe duyet , vui long kiem tra trang thia va ky cua hop dong"));

                                }
                                else if (dr[Hr_Employee_Appendix.TRANSACTION_STATUS].ToString().Equals(Job_Tran_Status.APPROVED))
                                {

                                    throw new System.Exception(GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:021", "The contract appendix has already been approved."));

                                }
                                else if (dr[Hr_Employee_Appendix.TRANSACTION_STATUS].ToString().Equals(Job_Tran_Status.WITHDRAW))
                                {

                                    throw new System.Exception(GARRERIAMain.ResourceManager.GetLocalizedText("frm_contract:099", "The contract appendix has been withdrawn."));
                                }
                                else
                                {
                                    // Moves the step to CHECK, sets the approve status to Working
                                    // and clears any earlier rejection note.
                                    dr[Hr_Employee_Appendix.TRANSACTION_STATUS] = Job_Tran_Status.CHECK;
                                    dr[Hr_Employee_Contract_Appendix_Full.PR_STATUS_APPROVE_CONTRACT] = Hr_Candidates_Position_Status.Working;
                                    dr[Hr_Employee_Contract_Appendix_Full.DESCRIPTION_NON_APPROVE] = "";

                                    // SycnCheck returns the job transaction row for this step, and
                                    // that row is flagged OK_RECORD.
                                    he.SycnCheck(he, dr, dr[Hr_Employee_Contract_Appendix_Full.PR_KEY_ApS].ToString(), string.Format("Phe duyet: {0}, Nguoi : {1}", dr[Hr_Employee_Contract_Appendix_Full.PR_EMPLOYEE_CONTRACT],
                                        dr[Hr_Employee_Contract_Appendix_Full.FULL_NAME]),"","")[Config.OK_RECORD] = true;
                                }
                            }
                            // Both objects are saved on the same transaction, so the step and job
                            // changes commit or roll back together.
                            step.UpdateData(transaction);
                            he.UpdateData(transaction);
                            if (transaction != null)
                            {
                                // The commit comes before the notification call, so notifications
                                // are only sent for data that has been saved.
                                transaction.Commit();
                                handelSubmitApproveTemplate(step, he, ApprovedTrans.Hr_Contract);
                            }
                            GARRERIAMessageBox.ShowInfoMessage("Save successfully!.");
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage("Please selected the record !.");

                        }
                        return;
                    }
                    catch (GARRERIA.Base.Systems.GARRERIAException fex)
                    {
                        // Rolls back and rethrows, so the exception leaves this handler; when no
                        // transaction was started the handler just returns.
                        if (transaction != null)
                        {

                            transaction.Rollback();
                            throw fex;
                        }
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (transaction != null)
                        {

                            transaction.Rollback();
                            throw ex;
                        }
                        return;
                    }
                }
            }
            // Reached only when ONE_FORM_SIGN is off, because every path inside the block returns.
            GARRERIAMessageBox.ShowErrorMessage("One form signing is not enabled.");
        }


        /// <summary>
        /// Starts a background task that builds the contract-appendix notification from copies of
        /// the step and job tables. The task is not awaited, so the submit success message can
        /// appear first, and failures are only written to the error log under a fixed source name.
        /// </summary>
        private void handelSubmitApproveTemplate(ObjectBase contract, Job_Transaction jobTransaction, string Tran_Reference)
        {
            // The copies are taken on the UI thread before Task.Run; the background work uses the
            // objects returned by ToCopy, not the ones passed in.
            ObjectBase contractCopy = contract.ToCopy();
            Job_Transaction jobCopy = (Job_Transaction)jobTransaction.ToCopy();
            Task.Run(() =>
            {
                try
                {
                    var rpt_Msg = new GARRERIA.HRMBusiness.TempHtml.Rpt_Msg_Contract_Appendix(this.GARRERIAMain, contractCopy.DataTable, jobCopy.DataTable, Tran_Reference, string.Empty);
                }
                catch (Exception ex)
                {
                    GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Frm_Employee_Create_Contract", Tran_Reference, ex.Message);
                }
                return Task.CompletedTask;
            });

        }

        /// <summary>
        /// Organization picker button handler. It opens the organization list with the current text
        /// as the preselection and the data object's organization filter.
        /// </summary>
        private void OnEmpTypeLook_Click(object sender, EventArgs e)
        {
            try
            {
                string org_list = string.Empty;
                if (garreriaText_List_PrOrg.Textbox.EditValue == null)
                {
                    org_list = string.Empty;
                }
                else
                {
                    org_list = garreriaText_List_PrOrg.Textbox.EditValue.ToString();
                }
                GARRERIA.Base.Business.FrmDm_Hr_Organization_List garreriaForm = new GARRERIA.Base.Business.FrmDm_Hr_Organization_List(base.GARRERIAMain, false, org_list, obj.GetPrOrganizationFilter());
                garreriaForm.MdiParent = GARRERIA.Base.Systems.GARRERIAMain.MainMdiForm;
                DialogResult r = garreriaForm.ShowDialog(this);
                if (r == DialogResult.OK)
                {
                    // Updates both the text box and LisPoOrgan on OK; Reload reads LisPoOrgan.
                    garreriaText_List_PrOrg.Textbox.EditValue = garreriaForm.Pr_Organizaiton_List;
                    LisPoOrgan = garreriaText_List_PrOrg.Textbox.EditValue.ToString();
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #region " Winform design"

        /// <summary>
        /// Disposes the designer container's components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup of the top bar. Click wiring: Refresh to OnEmployeeClick, ViewPDF to
        /// OnViewClick, SignSubmit to OnSubmitClick, SignWrite to OnUpdateClick, ViewNew to
        /// onViewNewClick, garreriaButton2 to OnEditViewClick, View to OnSignViewClick, Update to
        /// OnViewPdfClick, and HistoryApprove to OnEmpTypeLook_Click. The period combo's
        /// ComboChange goes to OnPeriodChanged. SignWrite, garreriaButton2 and Update take images
        /// 6, 7 and 8 from imageCollection1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Contract_Appendic_Full));
            this.garreriaButton_Refresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaDateCom_DateEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaDateCom_DateStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaSingleCombo_Period = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreriaButton_ViewPDF = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton_SignSubmit = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton_SignWrite = new GARRERIA.Base.Controls.GARRERIAButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.garreriaButton_ViewNew = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton_View = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton_Update = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton_HistoryApprove = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaText_List_PrOrg = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(2, 2);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupGrid.Size = new System.Drawing.Size(818, 537);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(2, 2);
            this.groupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox.Size = new System.Drawing.Size(818, 537);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.split.Size = new System.Drawing.Size(6, 537);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.garreriaButton_HistoryApprove);
            this.groupTop.Controls.Add(this.garreriaText_List_PrOrg);
            this.groupTop.Controls.Add(this.garreriaButton_SignSubmit);
            this.groupTop.Controls.Add(this.garreriaButton2);
            this.groupTop.Controls.Add(this.garreriaButton_Update);
            this.groupTop.Controls.Add(this.garreriaButton_SignWrite);
            this.groupTop.Controls.Add(this.garreriaButton_View);
            this.groupTop.Controls.Add(this.garreriaButton_ViewNew);
            this.groupTop.Controls.Add(this.garreriaButton_ViewPDF);
            this.groupTop.Controls.Add(this.garreriaButton_Refresh);
            this.groupTop.Controls.Add(this.garreriaDateCom_DateEnd);
            this.groupTop.Controls.Add(this.garreriaDateCom_DateStart);
            this.groupTop.Controls.Add(this.garreriaSingleCombo_Period);
            this.groupTop.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupTop.Size = new System.Drawing.Size(818, 35);
            // 
            // garreriaButton_Refresh
            // 
            this.garreriaButton_Refresh.HelpText = "";
            this.garreriaButton_Refresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton_Refresh.ImageOptions.Image")));
            this.garreriaButton_Refresh.Location = new System.Drawing.Point(343, 5);
            this.garreriaButton_Refresh.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaButton_Refresh.Name = "garreriaButton_Refresh";
            this.garreriaButton_Refresh.Size = new System.Drawing.Size(62, 27);
            this.garreriaButton_Refresh.TabIndex = 4;
            this.garreriaButton_Refresh.Text = "Reload";
            this.garreriaButton_Refresh.ToolTip = "Tai lai du lieu";
            this.garreriaButton_Refresh.Click += new System.EventHandler(this.OnEmployeeClick);
            // 
            // garreriaDateCom_DateEnd
            // 
            this.garreriaDateCom_DateEnd.BackColor = System.Drawing.Color.Transparent;
            this.garreriaDateCom_DateEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateCom_DateEnd.HelpText = "";
            this.garreriaDateCom_DateEnd.IsChanged = false;
            this.garreriaDateCom_DateEnd.LabelText = "Ngày bắt đầu";
            this.garreriaDateCom_DateEnd.Location = new System.Drawing.Point(179, 5);
            this.garreriaDateCom_DateEnd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaDateCom_DateEnd.Name = "garreriaDateCom_DateEnd";
            this.garreriaDateCom_DateEnd.Size = new System.Drawing.Size(161, 27);
            this.garreriaDateCom_DateEnd.TabIndex = 3;
            this.garreriaDateCom_DateEnd.Text = "Ngày bắt đầu";
            // 
            // garreriaDateCom_DateStart
            // 
            this.garreriaDateCom_DateStart.BackColor = System.Drawing.Color.Transparent;
            this.garreriaDateCom_DateStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateCom_DateStart.HelpText = "";
            this.garreriaDateCom_DateStart.IsChanged = false;
            this.garreriaDateCom_DateStart.LabelText = "Ngày kết thúc";
            this.garreriaDateCom_DateStart.Location = new System.Drawing.Point(13, 5);
            this.garreriaDateCom_DateStart.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaDateCom_DateStart.Name = "garreriaDateCom_DateStart";
            this.garreriaDateCom_DateStart.Size = new System.Drawing.Size(161, 27);
            this.garreriaDateCom_DateStart.TabIndex = 2;
            this.garreriaDateCom_DateStart.Text = "Ngày kết thúc";
            // 
            // garreriaSingleCombo_Period
            // 
            this.garreriaSingleCombo_Period.BackColor = System.Drawing.Color.Transparent;
            this.garreriaSingleCombo_Period.HelpText = "";
            this.garreriaSingleCombo_Period.LabelText = "Kỳ lương";
            this.garreriaSingleCombo_Period.Location = new System.Drawing.Point(511, 5);
            this.garreriaSingleCombo_Period.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaSingleCombo_Period.Name = "garreriaSingleCombo_Period";
            this.garreriaSingleCombo_Period.Size = new System.Drawing.Size(123, 27);
            this.garreriaSingleCombo_Period.TabIndex = 5;
            this.garreriaSingleCombo_Period.Text = "Kỳ lương";
            this.garreriaSingleCombo_Period.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // garreriaButton_ViewPDF
            // 
            this.garreriaButton_ViewPDF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.garreriaButton_ViewPDF.HelpText = "";
            this.garreriaButton_ViewPDF.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton_ViewPDF.ImageOptions.Image")));
            this.garreriaButton_ViewPDF.Location = new System.Drawing.Point(641, 5);
            this.garreriaButton_ViewPDF.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaButton_ViewPDF.Name = "garreriaButton_ViewPDF";
            this.garreriaButton_ViewPDF.Size = new System.Drawing.Size(79, 27);
            this.garreriaButton_ViewPDF.TabIndex = 6;
            this.garreriaButton_ViewPDF.Text = "View";
            this.garreriaButton_ViewPDF.ToolTip = "Phe duyet gan Mau";
            this.garreriaButton_ViewPDF.Click += new System.EventHandler(this.OnViewClick);
            // 
            // garreriaButton_SignSubmit
            // 
            this.garreriaButton_SignSubmit.HelpText = "";
            this.garreriaButton_SignSubmit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton_SignSubmit.ImageOptions.Image")));
            this.garreriaButton_SignSubmit.Location = new System.Drawing.Point(641, 5);
            this.garreriaButton_SignSubmit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaButton_SignSubmit.Name = "garreriaButton_SignSubmit";
            this.garreriaButton_SignSubmit.Size = new System.Drawing.Size(79, 27);
            this.garreriaButton_SignSubmit.TabIndex = 7;
            this.garreriaButton_SignSubmit.Text = "Duyệt";
            this.garreriaButton_SignSubmit.ToolTip = "Phe duyet";
            this.garreriaButton_SignSubmit.Click += new System.EventHandler(this.OnSubmitClick);
            // 
            // garreriaButton_SignWrite
            // 
            this.garreriaButton_SignWrite.HelpText = "";
            this.garreriaButton_SignWrite.ImageOptions.ImageIndex = 6;
            this.garreriaButton_SignWrite.ImageOptions.ImageList = this.imageCollection1;
            this.garreriaButton_SignWrite.Location = new System.Drawing.Point(732, 5);
            this.garreriaButton_SignWrite.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaButton_SignWrite.Name = "garreriaButton_SignWrite";
            this.garreriaButton_SignWrite.Size = new System.Drawing.Size(72, 27);
            this.garreriaButton_SignWrite.TabIndex = 8;
            this.garreriaButton_SignWrite.Text = "Ký";
            this.garreriaButton_SignWrite.Click += new System.EventHandler(this.OnUpdateClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "excel_2020_24.png");
            this.imageCollection1.Images.SetKeyName(1, "excel_2019_24.png");
            this.imageCollection1.Images.SetKeyName(2, "excel_2016_24.png");
            this.imageCollection1.Images.SetKeyName(3, "excel_2013_24.png");
            this.imageCollection1.Images.SetKeyName(4, "excel_2010_24.png");
            this.imageCollection1.Images.SetKeyName(5, "excel_logo_24.png");
            this.imageCollection1.Images.SetKeyName(6, "SignWrite.png");
            this.imageCollection1.Images.SetKeyName(7, "WriteRequirement.png");
            this.imageCollection1.Images.SetKeyName(8, "ViewPdf.png");
            // 
            // garreriaButton_ViewNew
            // 
            this.garreriaButton_ViewNew.HelpText = "";
            this.garreriaButton_ViewNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton_ViewNew.ImageOptions.Image")));
            this.garreriaButton_ViewNew.Location = new System.Drawing.Point(561, 5);
            this.garreriaButton_ViewNew.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaButton_ViewNew.Name = "garreriaButton_ViewNew";
            this.garreriaButton_ViewNew.Size = new System.Drawing.Size(76, 27);
            this.garreriaButton_ViewNew.TabIndex = 12;
            this.garreriaButton_ViewNew.Text = "In mới";
            this.garreriaButton_ViewNew.ToolTip = "In mới";
            this.garreriaButton_ViewNew.Click += new System.EventHandler(this.onViewNewClick);
            // 
            // garreriaButton2
            // 
            this.garreriaButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.garreriaButton2.HelpText = "";
            this.garreriaButton2.ImageOptions.ImageIndex = 7;
            this.garreriaButton2.ImageOptions.ImageList = this.imageCollection1;
            this.garreriaButton2.Location = new System.Drawing.Point(481, 5);
            this.garreriaButton2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaButton2.Name = "garreriaButton2";
            this.garreriaButton2.Size = new System.Drawing.Size(76, 27);
            this.garreriaButton2.TabIndex = 13;
            this.garreriaButton2.Text = "In sửa";
            this.garreriaButton2.ToolTip = "Đã In";
            this.garreriaButton2.Click += new System.EventHandler(this.OnEditViewClick);
            // 
            // garreriaButton_View
            // 
            this.garreriaButton_View.HelpText = "";
            this.garreriaButton_View.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton_View.ImageOptions.Image")));
            this.garreriaButton_View.Location = new System.Drawing.Point(720, 5);
            this.garreriaButton_View.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaButton_View.Name = "garreriaButton_View";
            this.garreriaButton_View.Size = new System.Drawing.Size(76, 27);
            this.garreriaButton_View.TabIndex = 9;
            this.garreriaButton_View.Text = "Tình trạng";
            this.garreriaButton_View.ToolTip = "Tinh trang ky";
            this.garreriaButton_View.Click += new System.EventHandler(this.OnSignViewClick);
            // 
            // garreriaButton_Update
            // 
            this.garreriaButton_Update.HelpText = "";
            this.garreriaButton_Update.ImageOptions.ImageIndex = 8;
            this.garreriaButton_Update.ImageOptions.ImageList = this.imageCollection1;
            this.garreriaButton_Update.Location = new System.Drawing.Point(562, 5);
            this.garreriaButton_Update.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaButton_Update.Name = "garreriaButton_Update";
            this.garreriaButton_Update.Size = new System.Drawing.Size(76, 27);
            this.garreriaButton_Update.TabIndex = 9;
            this.garreriaButton_Update.Text = "Cap nhat";
            this.garreriaButton_Update.Click += new System.EventHandler(this.OnViewPdfClick);
            // 
            // garreriaButton_HistoryApprove
            // 
            this.garreriaButton_HistoryApprove.HelpText = "";
            this.garreriaButton_HistoryApprove.Location = new System.Drawing.Point(400, 5);
            this.garreriaButton_HistoryApprove.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaButton_HistoryApprove.Name = "garreriaButton_HistoryApprove";
            this.garreriaButton_HistoryApprove.Size = new System.Drawing.Size(77, 27);
            this.garreriaButton_HistoryApprove.TabIndex = 14;
            this.garreriaButton_HistoryApprove.Text = "...";
            this.garreriaButton_HistoryApprove.Click += new System.EventHandler(this.OnEmpTypeLook_Click);
            // 
            // garreriaText_List_PrOrg
            // 
            this.garreriaText_List_PrOrg.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.garreriaText_List_PrOrg.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaText_List_PrOrg.HelpText = "";
            this.garreriaText_List_PrOrg.LabelText = "Toa nha";
            this.garreriaText_List_PrOrg.Location = new System.Drawing.Point(66, 5);
            this.garreriaText_List_PrOrg.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.garreriaText_List_PrOrg.Name = "garreriaText_List_PrOrg";
            this.garreriaText_List_PrOrg.Size = new System.Drawing.Size(333, 27);
            this.garreriaText_List_PrOrg.TabIndex = 15;
            this.garreriaText_List_PrOrg.Text = "Toa nha";
            // 
            // FrmHr_Employee_Contract_Appendic_Full
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(818, 537);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmHr_Employee_Contract_Appendic_Full";
            this.Text = "FrmHr_Employee_Contract_Appendic_Full";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

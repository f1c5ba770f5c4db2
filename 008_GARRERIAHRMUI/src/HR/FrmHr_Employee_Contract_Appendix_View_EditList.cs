/*
 * Lists employee contracts that fall in a configured date window, grouped under a department tree,
 * and turns the rows a user ticks into contract appendix records. The tree, grid, data object and
 * toolbar all come from the FrmDataEditList base. The constructor builds the tree, configures the
 * grid and applies the layout. LoadData builds or refreshes the view object, and BindGrid and
 * LoadLayout decide which columns exist and which can be edited. The Check column is the state the
 * buttons share: btnReload, btnPrint and btnRefund each scan DataObject.DataTable for ticked rows.
 * All five context-menu items go to one handler, which picks its action from the sender's Name.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareUI.HRM;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Edit-list form over Hr_Employee_Contract_Appendix_View. Rows hold the current contract plus
    /// New_* appendix columns that the reload button copies into new appendix records.
    /// </summary>
    public class FrmHr_Employee_Contract_Appendix_View_EditList : FrmDataEditList
    {
        #region Variable
        /// <summary>
        /// One progress dialog at a time. The constructor creates one, and btnReload_Click creates
        /// a fresh one for each run and hides and disposes it on every path out of that method.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm waitDialogForm;
        /// <summary>
        /// Typed alias of DataObject, set the first time LoadData runs. Later loads, the refresh
        /// after a context-menu dialog, and the expiry print all use this same instance.
        /// </summary>
        Hr_Employee_Contract_Appendix_View objHr_Employee_Contract_Appendix_View;
        /// <summary>
        /// Appendix business object used by btnReload_Click. It is recreated for each ticked row
        /// and kept between clicks, so a later run starts with the non-null branch.
        /// </summary>
        Hr_Employee_Contract_Appendix objHr_Employee_Contract_Appendix;
        Hr_Employee_Contract objHr_Employee_Contract;
        /// <summary>
        /// Start of the load window. After the first-load branch of LoadData, it is assigned
        /// nowhere else, so refreshes reuse the window computed on first load.
        /// </summary>
        private DateTime dtFromDate = DateTime.Today;
        private DateTime dtToDate = DateTime.Today;
        /// <summary>
        /// Number of ticked rows, shown in the confirmation text of btnReload_Click.
        /// </summary>
        private int intNumberRow = 0;
        #endregion

        /// <summary>
        /// Designer container for the context menu, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts the batch that creates appendix records from ticked rows.
        /// </summary>
        private GARRERIAButton btnReload;
        /// <summary>
        /// Context menu placed on the grid in the constructor and in LayoutGrid. SaveLayout also
        /// stores its items as layout entries.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnuSearchType;
        /// <summary>
        /// The menu item fields from here on are compared by Name inside mnuHr_L041_Click, which
        /// all five items share.
        /// </summary>
        private ToolStripMenuItem mniHr_L041;
        private ToolStripMenuItem mniHr_000100;
        private ToolStripMenuItem mniHr_085;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Opens the appendix print for the employees of the ticked rows.
        /// </summary>
        private GARRERIAButton btnPrint;
        private ToolStripMenuItem mniHr_C052;
        /// <summary>
        /// Opens the contract-expiry print filtered to the ticked rows' contract IDs.
        /// </summary>
        private GARRERIAButton btnRefund;
        private ToolStripMenuItem mniHr_C042;

        /// <summary>
        /// Designer constructor: it only builds the controls, with no data, tree, grid setup or
        /// layout.
        /// </summary>
        public FrmHr_Employee_Contract_Appendix_View_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor. The steps below depend on order: the tree is bound before the grid
        /// and tree are configured, the layout is loaded after both, and the first node is focused
        /// last, once the tree has data.
        /// </summary>
        public FrmHr_Employee_Contract_Appendix_View_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // Both window ends start as today. LoadData then replaces them on its first call.
            dtFromDate = DateTime.Today;
            dtToDate = DateTime.Today;
            InitializeComponent();

            try
            {
                // The wait dialog stays up while the tree and grid are built, and is hidden at the
                // end or in the catch.
                waitDialogForm = new DevExpress.Utils.WaitDialogForm(GARRERIACaption.WAIT_SCREEN_CAPTION, GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.Lang_Wait_Screen_Load_Form, GARRERIARes.TextBoxS), new Size(300, 50));
                // The tree and grid are related through the M001 column, with M940 as the parent
                // column. This is the same pair BindTreeList passes to CreateTreeList.
                RelTreeListIdField = GARRERIAItem.M001;
                RelGridIdField = GARRERIAItem.M001;
                ParentRelGridIdField = GARRERIAItem.M940;
                // Config flags are integers, and any nonzero value means on.
                ShowTreeList = CfgMain.HR_View_TreeList != 0;
                // The menu is attached here and again in LayoutGrid, so it survives whatever the
                // base layout code does to the grid.
                grid.ContextMenuStrip = mnuSearchType;
                // BindTreeList reads DataObject.DataSet, so DataObject must already exist when the
                // constructor reaches this point.
                BindTreeList();
                ShowTextFooter = CfgMain.HR_View_TextFooter != 0;
                ConfigGrid();
                ConfigTreeList();
                LoadLayout();
                grid.ShowFilterRow();

                ShowContextMenu = CfgMain.HR_View_Menu != 0;

                // Focusing a node fires FocusedNodeChanged, which sizes the grid's row indicator.
                // With an empty tree, Nodes[0] would throw, so the call is skipped.
                if (treeList.Nodes.Count > 0)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }

                // Hidden only, not disposed. btnReload_Click later replaces the reference with a
                // new dialog.
                waitDialogForm.Hide();
            }
            catch (Exception ex)
            {
                // The dialog is the first thing built in the try. If building it throws, the field
                // is still null, so the check avoids a second exception.
                if (waitDialogForm != null)
                {
                    waitDialogForm.Hide();
                }
                // Construction errors go to background handling instead of a message box, so the
                // form still opens with whatever was bound.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Load Data
        /// </summary>
        public override void LoadData()
        {
            // The first call builds the view object from the computed window, and later calls only
            // push the stored window into it and reload.
            if (objHr_Employee_Contract_Appendix_View == null)
            {
                // The window starts on a configured day of the current month and ends a configured
                // number of months plus days later. Example: with start day 5, 1 month and 10
                // days, a run in month M covers day 5 of M through day 15 of M+1. A start day
                // past the end of the current month is taken as the last day of that month.
                dtFromDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, Math.Min(CfgMain.HRM_Seniority_Start_Date_In_Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month)));
                // AddMonths clamps to the target month's length. A start day of 31 in January plus
                // one month lands on the last day of February, and the configured days are then
                // added from there.
                dtToDate = dtFromDate.AddMonths(CfgMain.HRM_Seniority_Month_Contract_Exp_Warning).AddDays(CfgMain.HRM_Seniority_Date_Contract_Exp_Warning);
                // DataObject (used by the base) and the typed field point to the same instance.
                DataObject = new Hr_Employee_Contract_Appendix_View(GARRERIAMain, dtFromDate, dtToDate);
                objHr_Employee_Contract_Appendix_View = (Hr_Employee_Contract_Appendix_View)DataObject;
            }
            else
            {
                // The same window is pushed back before every refresh, because nothing in this
                // class changes the two fields after the first load.
                objHr_Employee_Contract_Appendix_View.Start_Date = dtFromDate;
                objHr_Employee_Contract_Appendix_View.End_Date = dtToDate;
                objHr_Employee_Contract_Appendix_View.LoadData();
            }
        }

        /// <summary>
        /// Bind Grid
        /// </summary>
        public override void BindGrid()
        {
            // Decimal places for quantity values. Only Salary_Group uses it; the other number
            // columns are fixed at zero decimals.
            short quantityDecimalDigits = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar(GARRERIAVar.SYS_NumberDecimalDigitQuantity));
            // The grid must be created from the DataSet before any column can be configured; each
            // SetXxxColumn below looks up its field info by name.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            #region Hợp đồng
            // Text columns share two global switches, one for editing and one for showing.
            // LoadLayout later overrides AllowEdit column by column, so the final editability
            // comes from there.
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAField.EmployeeID), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAField.Employee_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_CANDIDATE_NAME), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_Contract_ID), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_HR_SEX_NAME), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.BIRTH_DATE), "", "");

            // Contract code combo backed by the tblHr_Contract table in the same DataSet, which
            // the view object must load alongside its main table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Contract_Code), DataObject.DataSet.Tables["tblHr_Contract"], "Contract_Code", GARRERIAItem.Hr_Contract_Code, ComboComType.NameOnly, CfgMain.HRM_Base_Allow_Edit_Combo != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Contract_Status_Code), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Contract_Status_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.Contract_Start_Date), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.Contract_End_Date), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIAItem.Salary_Group), quantityDecimalDigits);
            // The HR type combo takes its item list from the shared HR_Type business class, not
            // from this DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Type_Code), GARRERIA.ShareBusiness.HR.HR_Type.GetComBoList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Contract_Approve_Status_Code), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            // Approval status names come from the recruitment status list for contracts.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Contract_Approve_Status_Name), GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetStatuApprove_Contract(GARRERIAMain));
            // Durations are shown as whole numbers, with zero decimals.
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIAItem.Duration_Contract), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIAItem.Duration_Contract_From_To_Date), 0);
            // The New_* columns hold the appendix to create. btnReload_Click copies them into the
            // new appendix row field by field.
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.New_Appendix_Type_Code), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.New_Appendix_Content), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.New_Appendix_No), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.APPENDIX_SIGN_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.APPENDIX_START_DATE), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.EmployeeID_Sign), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Employee_Name_Sign), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.New_Appendix_Note), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.New_Appendix_Start_Date), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.New_Appendix_End_Date), "", "");
            // Check is the row selector that btnReload_Click, mnuHr_C052_Click and
            // mnuPrint_hr_c052_Click scan. GridView1_RowCellStyle also colours it when true.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(GARRERIAField.Check));
            // btnReload_Click writes APPROVED or an error text here, and any non-empty value gets
            // a highlight in GridView1_RowCellStyle.
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Appendix_Status), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            #endregion

            #region Bộ phận
            // Department columns; M001 is also the column that ties grid rows to tree nodes.
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.M001), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAField.Plan_Department_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAField.Manager_ID), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAField.Manager_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.M940), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            // The Level combo is backed by the plan-position source table in the same DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAField.Level), DataObject.DataSet.Tables[GARRERIAData.TABLE_SOURCE_Hr_Plan_Position], GARRERIAField.Code, GARRERIAField.Level,
                ComboComType.NameOnly, CfgMain.HRM_Base_Allow_Edit_Combo != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_POSITION), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            #endregion

            #region Orig
            // Columns describing the employee's original department.
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Orig_Plan_Department_Code), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Orig_Plan_Department_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Orig_Plan_Department_Name_long), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            #endregion

            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_CompanyCode), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Company_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_POSITION_NAME), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAField.Plan_Title_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAField.Hr_Employee_Status_Code), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAField.Hr_Employee_Status_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Contract_Type_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_TYPE_NAME), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAField.Hr_Salary_Grade_Code), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAField.Hr_Salary_Grade_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Salary_Level_Code), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Salary_Level_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            // Orig_Level is backed by the original plan-position source table, parallel to the
            // Level combo above.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAItem.Orig_Level), DataObject.DataSet.Tables[GARRERIAData.TABLE_SOURCE_Hr_Orig_Plan_Position], GARRERIAItem.Orig_Level_Code, GARRERIAItem.Orig_Level,
                ComboComType.NameOnly, CfgMain.HRM_Base_Allow_Edit_Combo != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Orig_Plan_Position_ID), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Orig_Plan_Position_Name), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_CandidateCode), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAField.Date), "", "");

            #region ĐỐI VỚI NHÂN VIÊN CŨ
            // The sex code combo takes its items from the shared employee-sex list.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_Sex_Code), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_Current_BirthPlace), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_Ethnic), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_IDCard), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_IDCard_Date), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_IDCard_Place), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Insurrance_Card), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Insurrance_Card_Date), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Insurrance_Card_Place), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Main_Startday), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Main_StartPlace), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Passport_Date), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Passport_Place), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_Current_Residence), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_Current_Addr_Homeprefix), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_Current_Addr_Street), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_Employee_Current_Addr_Ward), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_Employee_Current_Addr_District), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_Employee_Join_Date), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_Employee_Current_Addr_City), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Probation_Start_Date), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Probation_End_Date), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Official_Date), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_Bank_Account), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_BankID), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_BankName), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_Tax_Code), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_Employee_Phone), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_Employee_Mobile), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.HR_Employee_Email), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            // Salary and allowance amounts are shown with zero decimals.
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_BasicSalary), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_Allowance), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_Contract_Note), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_Contract_Description), CfgMain.HRM_Base_Allow_Edit_Text != 0, CfgMain.HRM_Base_Show_Column_Text != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIAItem.Hr_Employee_Seniority), 0);
            #endregion

            // Binding runs after every column is configured, so the settings above apply to the
            // bound view.
            grid.BindData();
            // Attaches the cell-colouring handler each time BindGrid runs.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(GridView1_RowCellStyle);
        }

        /// <summary>
        /// Bind TreeList
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built from the tree-list source table of the same DataSet, keyed by M001
            // with M940 as the parent. This matches the relation fields set in the constructor.
            treeList.CreateTreeList(DataObject.DataSet.Tables[GARRERIAData.TABLE_SOURCE_Treelist], GARRERIAItem.M001, GARRERIAItem.M940);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.M001), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIAItem.M940), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIAField.Plan_Department_Name), true);
            // The three text columns passed true are shown in the tree.
            treeList.BindData();
        }

        /// <summary>
        /// Load Layout
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first, so the toolbar and column settings below are the ones in
            // force when this method returns.
            base.LoadLayout(ftsmain);

            // Config integers are cast straight to BarItemVisibility, so each stored value must be
            // one of that enum's numeric members.
            ToolBar.NewVisible = (BarItemVisibility)CfgMain.HRM_Base_New;
            ToolBar.CopyVisible = (BarItemVisibility)CfgMain.HRM_Base_Copy;
            ToolBar.DeleteVisible = (BarItemVisibility)CfgMain.HRM_Base_Delete;
            ToolBar.NewVisible = (BarItemVisibility)CfgMain.HRM_Base_New;
            ToolBar.SaveVisible = (BarItemVisibility)CfgMain.HRM_Base_Save;
            ToolBar.SaveNewVisible = (BarItemVisibility)CfgMain.HRM_Base_Save_New;
            ToolBar.SaveCloseVisible = (BarItemVisibility)CfgMain.HRM_Base_Save_Close;
            ToolBar.DeleteVisible = (BarItemVisibility)CfgMain.HRM_Base_Delete;
            ToolBar.EditVisible = (BarItemVisibility)CfgMain.HRM_Base_Edit;
            // The stored integer is cast to FormWindowState the same way, so it must be a valid
            // member of that enum.
            this.WindowState = (FormWindowState)CfgMain.HRM_S006;

            grid.ShowFilterRow();

            // Each column has its own config switch for editing, and nonzero allows edits. The
            // indexer finds the column by field name, so every column named here must have been
            // created in BindGrid.
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_Contract_ID].OptionsColumn.AllowEdit = CfgMain.HRM_S047 != 0;
            grid.ViewGrid.Columns[GARRERIAField.EmployeeID].OptionsColumn.AllowEdit = CfgMain.HRM_S048 != 0;
            grid.ViewGrid.Columns[GARRERIAField.Employee_Name].OptionsColumn.AllowEdit = CfgMain.HRM_S049 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_CANDIDATE_NAME].OptionsColumn.AllowEdit = CfgMain.HRM_S050 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_CandidateCode].OptionsColumn.AllowEdit = CfgMain.HRM_S051 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_Sex_Code].OptionsColumn.AllowEdit = CfgMain.HRM_S052 != 0;
            grid.ViewGrid.Columns[GARRERIAField.Date].OptionsColumn.AllowEdit = CfgMain.HRM_S053 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_Current_BirthPlace].OptionsColumn.AllowEdit = CfgMain.HRM_S054 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_Ethnic].OptionsColumn.AllowEdit = CfgMain.HRM_S055 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_IDCard].OptionsColumn.AllowEdit = CfgMain.HRM_S056 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_IDCard_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S057 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_IDCard_Place].OptionsColumn.AllowEdit = CfgMain.HRM_S058 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Insurrance_Card].OptionsColumn.AllowEdit = CfgMain.HRM_S059 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Insurrance_Card_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S060 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Insurrance_Card_Place].OptionsColumn.AllowEdit = CfgMain.HRM_S061 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Main_Startday].OptionsColumn.AllowEdit = CfgMain.HRM_S062 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Main_StartPlace].OptionsColumn.AllowEdit = CfgMain.HRM_S063 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Passport_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S064 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Passport_Place].OptionsColumn.AllowEdit = CfgMain.HRM_S065 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_Employee_Current_Addr_District].OptionsColumn.AllowEdit = CfgMain.HRM_S066 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_Employee_Join_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S067 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_Employee_Current_Addr_City].OptionsColumn.AllowEdit = CfgMain.HRM_S068 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_Current_Residence].OptionsColumn.AllowEdit = CfgMain.HRM_S069 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_Current_Addr_Homeprefix].OptionsColumn.AllowEdit = CfgMain.HRM_S070 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_Current_Addr_Street].OptionsColumn.AllowEdit = CfgMain.HRM_S071 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_Employee_Current_Addr_Ward].OptionsColumn.AllowEdit = CfgMain.HRM_S072 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Probation_Start_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S073 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Probation_End_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S074 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Official_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S075 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_BasicSalary].OptionsColumn.AllowEdit = CfgMain.HRM_S076 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_Allowance].OptionsColumn.AllowEdit = CfgMain.HRM_S077 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_Contract_Note].OptionsColumn.AllowEdit = CfgMain.HRM_S078 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_Contract_Description].OptionsColumn.AllowEdit = CfgMain.HRM_S079 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_Bank_Account].OptionsColumn.AllowEdit = CfgMain.HRM_S080 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_BankID].OptionsColumn.AllowEdit = CfgMain.HRM_S081 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_BankName].OptionsColumn.AllowEdit = CfgMain.HRM_S082 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_Tax_Code].OptionsColumn.AllowEdit = CfgMain.HRM_S083 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_Employee_Phone].OptionsColumn.AllowEdit = CfgMain.HRM_S084 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_Employee_Mobile].OptionsColumn.AllowEdit = CfgMain.HRM_S085 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_Employee_Email].OptionsColumn.AllowEdit = CfgMain.HRM_S086 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.M001].OptionsColumn.AllowEdit = CfgMain.HRM_S087 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_CompanyCode].OptionsColumn.AllowEdit = CfgMain.HRM_S088 != 0;
            grid.ViewGrid.Columns[GARRERIAField.Hr_Employee_Status_Code].OptionsColumn.AllowEdit = CfgMain.HRM_S089 != 0;
            grid.ViewGrid.Columns[GARRERIAField.Hr_Salary_Grade_Code].OptionsColumn.AllowEdit = CfgMain.HRM_S090 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Orig_Level].OptionsColumn.AllowEdit = CfgMain.HRM_S091 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Orig_Plan_Position_ID].OptionsColumn.AllowEdit = CfgMain.HRM_S092 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Orig_Plan_Position_Name].OptionsColumn.AllowEdit = CfgMain.HRM_S093 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Company_Name].OptionsColumn.AllowEdit = CfgMain.HRM_S094 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_POSITION_NAME].OptionsColumn.AllowEdit = CfgMain.HRM_S095 != 0;
            grid.ViewGrid.Columns[GARRERIAField.Plan_Title_Name].OptionsColumn.AllowEdit = CfgMain.HRM_S096 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_POSITION].OptionsColumn.AllowEdit = CfgMain.HRM_S097 != 0;
            // Seniority, salary and department columns follow the same pattern, each with its own
            // numbered switch.
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Employee_Seniority].OptionsColumn.AllowEdit = CfgMain.HRM_S098 != 0;
            grid.ViewGrid.Columns[GARRERIAField.Hr_Salary_Grade_Name].OptionsColumn.AllowEdit = CfgMain.HRM_S099 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Salary_Level_Code].OptionsColumn.AllowEdit = CfgMain.HRM_S100 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Salary_Level_Name].OptionsColumn.AllowEdit = CfgMain.HRM_S101 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Orig_Plan_Department_Code].OptionsColumn.AllowEdit = CfgMain.HRM_S102 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Orig_Plan_Department_Name].OptionsColumn.AllowEdit = CfgMain.HRM_S103 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Orig_Plan_Department_Name_long].OptionsColumn.AllowEdit = CfgMain.HRM_S104 != 0;
            grid.ViewGrid.Columns[GARRERIAField.Plan_Department_Name].OptionsColumn.AllowEdit = CfgMain.HRM_S105 != 0;
            grid.ViewGrid.Columns[GARRERIAField.Manager_ID].OptionsColumn.AllowEdit = CfgMain.HRM_S106 != 0;
            grid.ViewGrid.Columns[GARRERIAField.Manager_Name].OptionsColumn.AllowEdit = CfgMain.HRM_S107 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.M940].OptionsColumn.AllowEdit = CfgMain.HRM_S108 != 0;
            grid.ViewGrid.Columns[GARRERIAField.Level].OptionsColumn.AllowEdit = CfgMain.HRM_S109 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Contract_Type_Name].OptionsColumn.AllowEdit = CfgMain.HRM_S110 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_TYPE_NAME].OptionsColumn.AllowEdit = CfgMain.HRM_S111 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.HR_HR_SEX_NAME].OptionsColumn.AllowEdit = CfgMain.HRM_S112 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Salary_Group].OptionsColumn.AllowEdit = CfgMain.HRM_S113 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Contract_Code].OptionsColumn.AllowEdit = CfgMain.HRM_S114 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Contract_Start_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S115 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Contract_End_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S116 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.BIRTH_DATE].OptionsColumn.AllowEdit = CfgMain.HRM_S117 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Contract_Status_Code].OptionsColumn.AllowEdit = CfgMain.HRM_S118 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Contract_Status_Name].OptionsColumn.AllowEdit = CfgMain.HRM_S119 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Hr_Contract_Approve_Status_Code].OptionsColumn.AllowEdit = CfgMain.HRM_S120 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Duration_Contract_From_To_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S121 != 0;
            // Appendix_Status gets its own switch, although btnReload_Click also writes to this
            // column from code.
            grid.ViewGrid.Columns[GARRERIAItem.Appendix_Status].OptionsColumn.AllowEdit = CfgMain.HRM_S122 != 0;
            // The New_* appendix columns are usually the ones users fill in before pressing
            // reload, so their switches decide whether that input is possible in the grid.
            grid.ViewGrid.Columns[GARRERIAItem.New_Appendix_Type_Code].OptionsColumn.AllowEdit = CfgMain.HRM_S123 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.New_Appendix_Content].OptionsColumn.AllowEdit = CfgMain.HRM_S124 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.New_Appendix_Start_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S125 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.New_Appendix_No].OptionsColumn.AllowEdit = CfgMain.HRM_S126 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.APPENDIX_SIGN_DATE].OptionsColumn.AllowEdit = CfgMain.HRM_S127 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.APPENDIX_START_DATE].OptionsColumn.AllowEdit = CfgMain.HRM_S128 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.EmployeeID_Sign].OptionsColumn.AllowEdit = CfgMain.HRM_S129 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.Employee_Name_Sign].OptionsColumn.AllowEdit = CfgMain.HRM_S130 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.New_Appendix_Note].OptionsColumn.AllowEdit = CfgMain.HRM_S131 != 0;
            grid.ViewGrid.Columns[GARRERIAItem.New_Appendix_End_Date].OptionsColumn.AllowEdit = CfgMain.HRM_S132 != 0;
            // Check can be made read-only here, which also limits ticking rows for the batch and
            // print actions.
            grid.ViewGrid.Columns[GARRERIAField.Check].OptionsColumn.AllowEdit = CfgMain.HRM_S133 != 0;
        }

        /// <summary>
        /// Footer and context-menu flags come from the HRM base config, while the constructor used
        /// the HR view flags. The values set here are whichever ran last.
        /// </summary>
        protected override void LayoutGrid()
        {
            grid.ViewGrid.OptionsView.ShowFooter = CfgMain.HRM_Base_Show_TextFooter != 0;
            ShowContextMenu = CfgMain.HRM_Base_Show_GridContext != 0;
            // The menu is re-attached before the base layout runs, so grid.ContextMenuStrip stays
            // mnuSearchType, which SaveLayout relies on.
            grid.ContextMenuStrip = mnuSearchType;
            base.LayoutGrid();
            // Header height is set after base.LayoutGrid so the base call cannot overwrite it.
            grid.ViewGrid.ColumnPanelRowHeight = CfgMain.HR_View_HeightHeader;
        }

        /// <summary>
        /// Saves the grid layout through the base, then stores each context-menu item as a
        /// column-settings entry under Search_Type_Caption for this form's Name. RemoveNotUse then
        /// runs for the same Name.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (mnuSearchType != null)
            {
                ToolStripItem SearchByToolStripItem = null;
                // The loop counts mnuSearchType items but reads grid.ContextMenuStrip.Items. Both
                // refer to the same menu because the constructor and LayoutGrid assign it.
                for (int i = 0; i < mnuSearchType.Items.Count; i++)
                {
                    // Separators are skipped but still use an index. With the separator at index
                    // 2, mniHr_000100 is saved with position 3 when it is available.
                    if (grid.ContextMenuStrip.Items[i] is ToolStripSeparator)
                    {
                        continue;
                    }
                    SearchByToolStripItem = mnuSearchType.Items[i];
                    // Only the item's availability, width and index come from the menu. The other
                    // arguments are fixed layout defaults from config. An unavailable item is
                    // saved with Width_Layout_First as its position instead of its index.
                    GARRERIAMain.GridManager.SaveColumnSettings(Name,
                                                           GARRERIAItem.Search_Type_Caption,
                                                           SearchByToolStripItem.Name,
                                                           CfgMain.Available_Layout_First != 0,
                                                           SearchByToolStripItem.Available,
                                                           SearchByToolStripItem.Width,
                                                           ((SearchByToolStripItem.Available) ? i : CfgMain.Width_Layout_First),
                                                           CfgMain.Freeze_Layout_First,
                                                           CfgMain.Show_Layout_First != 0,
                                                           CfgMain.Show_Layout_First != 0,
                                                           CfgMain.Show_Layout_First != 0,
                                                           GARRERIAItem.Search_Type_Format,
                                                           "");
                }
                GARRERIAMain.GridManager.RemoveNotUse(Name);
            }
        }

        /// <summary>
        /// Paints two kinds of cells. A ticked Check cell gets one background colour, and a
        /// non-empty Appendix_Status cell gets another, so results of the reload batch stand out.
        /// </summary>
        private void GridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are group, filter and new-item rows, which have no data to
                // test.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName.Equals(GARRERIAField.Check))
                    {
                        // Convert.ToBoolean throws on DBNull. An empty Check cell therefore ends
                        // up in the catch, which passes the error to ProcessException.
                        if (Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName)))
                        {
                            e.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color("80, 80, 192");
                        }
                    }
                    if (e.Column.FieldName.Equals(GARRERIAItem.Appendix_Status))
                    {
                        // DBNull turns into empty text, so rows with no status keep the default
                        // colour.
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString().Length > 0)
                        {
                            e.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color("255, 192, 192");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Paint-time errors go to the exception manager instead of stopping the grid from
                // drawing.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Each tree node change resizes the row indicator to the grid's current row count, so row
        /// numbers of the filtered set fit.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Headers wrap their text. A header is drawn green and italic when the last occurrence of
        /// GARRERIAField.Old starts three characters before the end of its field name.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                    // LastIndexOf returns -1 when the marker is absent. That equals Length - 3
                    // only for a two-character name, so other names without the marker keep the
                    // default header style.
                    if (e.Column.FieldName.LastIndexOf(GARRERIAField.Old) == e.Column.FieldName.Length - 3)
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
                    }
                }
            }
            catch
            {
            }
        }

        #region Get form Type
        /// <summary>
        /// Maps a lookup table name to the form type of its list. The shared helper decides which
        /// type is returned.
        /// </summary>
        public override Type GetFrmDicList(String tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a lookup table name to its detail edit form type, through the HRM helper instead of
        /// the shared one.
        /// </summary>
        public override Type GetFrmDicEditDetail(String tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        /// <summary>
        /// Batch action. It confirms the number of ticked rows, then for each ticked row builds an
        /// appendix from the New_* columns and validates it. It saves the appendix and, if the
        /// system variable is on, a draft step record. Each row's result is written to
        /// Appendix_Status.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            intNumberRow = 0;
            // Filtering on Check is turned off, so the user cannot use the filter row to hide
            // ticked rows while the batch reads them.
            grid.ViewGrid.Columns[GARRERIAField.Check].OptionsFilter.AllowFilter = false;
            DataView datView = new DataView(DataObject.DataTable);
            // Only ticked rows pass the filter. The view's Count is the number shown in the
            // question, and rows with a null Check do not match.
            datView.RowFilter = "Check=true";
            DataTable dt = datView.ToTable();
            intNumberRow = datView.Count;
            // The question is assembled from a localized lead text, a line break, the count, and a
            // localized trailing text.
            string[] temp = new string[]{GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.QuesRemoveDataFrom, GARRERIARes.TextBoxS), GARRERIAIcon.NEW_LINE, intNumberRow.ToString(), GARRERIAIcon.NEW, GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.QuesRemoveDataFromAfterTwo, GARRERIARes.TextBoxS)};
            // Answering No leaves every row and the database unchanged.
            if (GARRERIAMessageBox.ShowYesNoMessage(String.Concat(temp)) == DialogResult.No)
            {
                return;
            }
            waitDialogForm = new DevExpress.Utils.WaitDialogForm(GARRERIACaption.WAIT_SCREEN_CAPTION, GARRERIAMain.MsgManager.Localize(GARRERIAMes.ReloadData), new Size(300, 50));
            String strHr_Employee_Contract_Appendix_IDNew = String.Empty;
            String EmployeeID = String.Empty;
            String message = String.Empty;
            // Progress counter shown in the caption. It is increased before the caption is set for
            // each ticked row.
            int i = 1;
            string manager_code = String.Empty;
            string manager_name = String.Empty;
            try
            {
                // The loop walks the underlying DataTable, not the grid view, so ticked rows
                // hidden by the grid's filter or tree node are processed too.
                foreach (DataRow r in DataObject.DataTable.Rows)
                {
                    // Reading fields of a deleted row throws, so those rows are skipped before
                    // Check is read.
                    if (r.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToBoolean(r[GARRERIAField.Check]) == true)
                        {
                            // The first ticked row in the lifetime of the form passes true to the
                            // constructor. Every later row, including rows of later runs, clears
                            // the previous object and passes false.
                            if (objHr_Employee_Contract_Appendix != null)
                            {
                                objHr_Employee_Contract_Appendix.Clear();
                                objHr_Employee_Contract_Appendix = new Hr_Employee_Contract_Appendix(GARRERIAMain, false, r[GARRERIAItem.Hr_Employee_Contract_ID].ToString().Trim());
                            }
                            else
                            {
                                objHr_Employee_Contract_Appendix = new Hr_Employee_Contract_Appendix(GARRERIAMain, true, r[GARRERIAItem.Hr_Employee_Contract_ID].ToString().Trim());
                            }

                            // The new appendix row is filled from the grid row before validation.
                            // If validation then fails, the row is left unsaved in this object.
                            DataRow ndrOrder = objHr_Employee_Contract_Appendix.AddNew();
                            EmployeeID = r[GARRERIAField.EmployeeID].ToString().Trim();
                            // Collects the quoted employee IDs. The final message only checks
                            // whether the list is non-empty.
                            strHr_Employee_Contract_Appendix_IDNew = strHr_Employee_Contract_Appendix_IDNew + " '" + EmployeeID + "'\n";
                            message = r[GARRERIAField.Employee_Name].ToString().Trim();
                            i = i + 1;
                            // Maps each New_* column to its appendix field: content, start,
                            // number, note as Description, and end.
                            ndrOrder[GARRERIAItem.Appendix_Content] = r[GARRERIAItem.New_Appendix_Content];
                            ndrOrder[GARRERIAField.Start_Date] = r[GARRERIAItem.New_Appendix_Start_Date];
                            ndrOrder[GARRERIAItem.Appendix_No] = r[GARRERIAItem.New_Appendix_No];
                            ndrOrder[GARRERIAField.Description] = r[GARRERIAItem.New_Appendix_Note];
                            ndrOrder[GARRERIAField.End_Date] = r[GARRERIAItem.New_Appendix_End_Date];

                            try
                            {
                                // A failed manager lookup does not stop the row. The sign-manager
                                // code just stays empty.
                                manager_code = objHr_Employee_Contract_Appendix.GetManagerID((r[GARRERIAField.EmployeeID]).ToString(), (r[GARRERIAItem.M001]).ToString(), ref manager_name);
                            }
                            catch
                            {
                                manager_code = string.Empty;
                            }

                            ndrOrder[GARRERIAItem.HR_SIGN_MANAGER_CODE] = manager_code;

                            // The appendix type is copied only when one was entered. Otherwise the
                            // new row keeps whatever default AddNew gave it.
                            if (!(r[GARRERIAItem.New_Appendix_Type_Code]).ToString().Equals(string.Empty))
                            {
                                ndrOrder[GARRERIAItem.Hr_Employee_Contract_Appendix_Type_Code] = r[GARRERIAItem.New_Appendix_Type_Code].ToString();
                            }

                            ndrOrder.EndEdit();
                            // DoEvents lets the wait dialog repaint between rows, because the
                            // whole loop runs on the UI thread.
                            Application.DoEvents();
                            waitDialogForm.SetCaption(String.Concat(new string[] { GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.Msg_Creating_Appendix, GARRERIARes.TextBoxS), GARRERIAIcon.COLON, i.ToString(), GARRERIAIcon.SPACE, EmployeeID, GARRERIAIcon.SPACE, message }));
                            Application.DoEvents();

                            // The appendix start must be after the contract start and, when both
                            // dates are present, before the contract end. With a contract from day
                            // 1 to day 365, a start on day 1 or day 365 is rejected and day 100
                            // passes. An empty contract start date makes Convert.ToDateTime throw,
                            // which sends the run to the outer catch.
                            if (Convert.ToDateTime(r[GARRERIAItem.Contract_Start_Date]) >= Convert.ToDateTime(r[GARRERIAItem.New_Appendix_Start_Date])
                                || (r[GARRERIAItem.Contract_End_Date] != null && r[GARRERIAItem.New_Appendix_Start_Date] != null
                                    && !r[GARRERIAItem.Contract_End_Date].ToString().Equals(string.Empty)
                                    && !r[GARRERIAItem.New_Appendix_Start_Date].ToString().Equals(string.Empty)
                                    && Convert.ToDateTime(r[GARRERIAItem.Contract_End_Date]) <= Convert.ToDateTime(r[GARRERIAItem.New_Appendix_Start_Date])))
                            {
                                // One invalid row ends the whole batch. Rows saved earlier in the
                                // loop stay saved, and the rows after it are not visited.
                                waitDialogForm.Hide();
                                waitDialogForm.Dispose();
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.Msg_Appendix_Date_Invalid, GARRERIARes.TextBoxS));
                                return;
                            }

                            // A row that already carries an appendix number also ends the whole
                            // batch, with the existing-appendix message.
                            if (r[GARRERIAItem.New_Appendix_No].ToString().Length > 0)
                            {
                                waitDialogForm.Hide();
                                waitDialogForm.Dispose();
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.Msg_Appendix_Existed, GARRERIARes.TextBoxS));
                                return;
                            }

                            try
                            {
                                // The row is unticked before saving, so a second run does not
                                // process it again. It stays unticked even when the save fails.
                                r[GARRERIAField.Check] = CfgMain.Check_False;
                                // Saves the appendix. A failure here is caught below and stored in
                                // the row instead of ending the batch.
                                objHr_Employee_Contract_Appendix.UpdateData();

                                r[GARRERIAItem.Appendix_Status] = GARRERIAForm.APPROVED;
                                // The system variable decides whether each saved appendix also
                                // gets a draft step record.
                                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(GARRERIAVar.AutoHisC060)))
                                {
                                    Hr_Employee_Appendix_Step objHr_Employee_Appendix_Step = new Hr_Employee_Appendix_Step(GARRERIAMain, false, true);
                                    DataRow ndrAppendix = objHr_Employee_Appendix_Step.AddNew();
                                    // The step record points at the ID field of the appendix row
                                    // as it stands after UpdateData.
                                    ndrAppendix[GARRERIAItem.Hr_Employee_Contract_Appendix_ID] = ndrOrder[GARRERIAField.ID];
                                    ndrAppendix[GARRERIAItem.Hr_CompanyCode] = r[GARRERIAItem.Hr_CompanyCode];
                                    ndrAppendix[GARRERIAItem.M001] = r[GARRERIAItem.M001];
                                    ndrAppendix[GARRERIAField.EmployeeID] = r[GARRERIAField.EmployeeID];
                                    // The step record starts as DRAFT and is entered by the
                                    // current user. Manager fields are set with empty arguments.
                                    ndrAppendix[GARRERIAItem.DataStatus] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
                                    ndrAppendix[GARRERIAItem.EnteredBy] = GARRERIAMain.UserInfo.EmployeeId;
                                    ndrAppendix[GARRERIAItem.Note] = "";
                                    objHr_Employee_Appendix_Step.SetManager(ndrAppendix, "", "", "");
                                    objHr_Employee_Appendix_Step.UpdateData();
                                }

                                r.EndEdit();
                            }
                            catch (Exception ex)
                            {
                                // The error text, with a localized prefix, goes into
                                // Appendix_Status, which turns the cell highlighted. The loop then
                                // continues with the next ticked row.
                                r[GARRERIAItem.Appendix_Status] = GARRERIADic.Lang_Hr_M045 + ex.Message;
                                r.EndEdit();
                            }

                        }
                    }
                }

                // This is reached only when no row stopped the loop. An empty ID list means no
                // ticked row was processed, which is reported as data not found.
                if (strHr_Employee_Contract_Appendix_IDNew.Length > 0)
                {
                    waitDialogForm.Hide();
                    waitDialogForm.Dispose();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.Msg_Select_View_Update, GARRERIARes.TextBoxS));
                }
                else
                {
                    waitDialogForm.Hide();
                    waitDialogForm.Dispose();
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.Msg_Data_Not_Found, GARRERIARes.TextBoxS));
                }

            }
            catch (Exception ex)
            {
                // Any other exception, such as a date conversion failure, ends the run. The last
                // employee ID and name read are added to the message, followed by the full
                // exception text in a second box.
                waitDialogForm.Hide();
                waitDialogForm.Dispose();
                string[] temp1 = new string[]{GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.Msg_An_Error_Occur, GARRERIARes.TextBoxS), GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.QuesRemoveDataFromAfterTwo, GARRERIARes.TextBoxS), GARRERIAIcon.NEW, EmployeeID, GARRERIAIcon.SPACE, message};
                GARRERIAMessageBox.ShowErrorMessage(String.Concat(temp1));
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Check Before Close
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            // Commits any pending grid edit, then always reports NotChanged, whatever the grid
            // holds.
            EndEdit();
            return ChangedStatus.NotChanged;
        }

        #region Menu Click

        /// <summary>
        /// Shared handler for all five context-menu items. It reads the focused row, picks an
        /// action by comparing the sender's Name, and reloads the view if a dialog returned OK. The
        /// cast requires a ToolStripMenuItem sender.
        /// </summary>
        private void mnuHr_L041_Click(object sender, EventArgs e)
        {
            try
            {
                bool reload = false;
                string emp_id = String.Empty;
                string emp_name = String.Empty;
                object contract_id = String.Empty;
                string contract_code = String.Empty;
                string column_name = String.Empty;
                // Values are read only for a data row. Group and filter rows have negative
                // handles, leave emp_id empty, and end the handler below.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    emp_id = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAField.EmployeeID).ToString();
                    emp_name = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAField.Employee_Name).ToString();
                    contract_id = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAItem.Hr_Employee_Contract_ID);
                    contract_code = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAItem.Hr_Contract_Code).ToString();
                    column_name = grid.CurrentColumnName;
                }
                if (emp_id.Equals(String.Empty))
                    return;

                string menuName = ((ToolStripMenuItem)sender).Name;

                if (menuName.Equals(mniHr_L041.Name))
                {
                    // Opens the employee's contract list as a modal dialog. OK marks the view for
                    // reload.
                    FrmHr_Employee_Contract_EditList frmHr_Employee_Contract_EditList = new FrmHr_Employee_Contract_EditList(GARRERIAMain, emp_id, false, Convert.ToBoolean(GARRERIAForm.RELOAD_COMBO), null);
                    if (frmHr_Employee_Contract_EditList.ShowDialog() == DialogResult.OK)
                        reload = true;
                }
                else if (menuName.Equals(mniHr_000100.Name))
                {
                    FrmHr_Employee_Training frmHr_Employee_Training = new FrmHr_Employee_Training(GARRERIAMain, emp_id, false, Convert.ToBoolean(GARRERIAForm.RELOAD_COMBO));
                    // The training form's title is extended with the employee ID and name while it
                    // is open, and restored after the dialog closes.
                    string t = frmHr_Employee_Training.Text;
                    frmHr_Employee_Training.Text = t + GARRERIAForm.TITLE_SEPARATOR + emp_id + GARRERIAForm.TITLE_NAME_SEPARATOR + emp_name;

                    if (frmHr_Employee_Training.ShowDialog() == DialogResult.OK)
                        reload = true;
                    frmHr_Employee_Training.Text = t;
                }
                else if (menuName.Equals(mniHr_085.Name))
                {
                    // The leave dialog covers the current year, from its first day to its last
                    // day.
                    if (new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, GARRERIAMain.DayStartOfCurrentYear, GARRERIAMain.DayEndOfCurrentYear, emp_id, emp_name, true).ShowDialog() == DialogResult.OK)
                        reload = true;
                }
                else if (menuName.Equals(mniHr_C052.Name))
                {
                    // The evaluation form is opened for the focused row's contract ID and code,
                    // not for the employee.
                    FrmHr_Contract_Evaluation_EditList frmHr_Contract_Evaluation_EditList = new FrmHr_Contract_Evaluation_EditList(GARRERIAMain, contract_id, contract_code);
                    string t = frmHr_Contract_Evaluation_EditList.Text;
                    frmHr_Contract_Evaluation_EditList.Text = t + GARRERIAForm.TITLE_SEPARATOR + emp_id + GARRERIAForm.TITLE_NAME_SEPARATOR + emp_name;

                    if (frmHr_Contract_Evaluation_EditList.ShowDialog() == DialogResult.OK)
                        reload = true;
                    frmHr_Contract_Evaluation_EditList.Text = t;
                }
                else if (menuName.Equals(mniHr_C042.Name))
                {
                    // Bulk set: it needs a current column that is editable. Otherwise it shows the
                    // not-editable message and changes nothing.
                    if (!column_name.Equals(String.Empty) && grid.ViewGrid.Columns[column_name].OptionsColumn.AllowEdit == true)
                    {
                        int[] rowHandle = grid.ViewGrid.GetSelectedRows();
                        if (rowHandle.Length == 0)
                        {
                            return;
                        }
                        ArrayList listIndex = new ArrayList();

                        // Only non-negative handles become DataRows, so selected group rows are
                        // left out. The rows are captured before the value dialog opens.
                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                        {
                            if (rowHandle[i] >= 0)
                            {
                                listIndex.Add(grid.ViewGrid.GetDataRow(rowHandle[i]));
                            }
                        }

                        GridColumn colList = grid.ViewGrid.Columns[column_name];
                        FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, colList);
                        DialogResult result = frm.ShowDialog();
                        // Any result other than OK cancels, so no row is changed.
                        if (frm.DialogResult != DialogResult.OK)
                        {
                            return;
                        }

                        try
                        {
                            // The update is wrapped in Begin/EndUpdate so the grid repaints once.
                            // The finally block calls EndUpdate even when an assignment throws.
                            grid.ViewGrid.BeginUpdate();
                            for (int i = 0; i < listIndex.Count; i++)
                            {
                                ((DataRow)listIndex[i])[column_name] = frm.value;
                            }
                        }
                        finally
                        {
                            grid.ViewGrid.EndUpdate();
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.QuesNotEditTitle, GARRERIARes.QuesNotEdit));
                    }
                }

                // Only the dialog branches set reload. A bulk set edits rows in memory and does
                // not reload.
                if (reload)
                {
                    try
                    {
                        // A failed reload goes to background handling, and the form keeps its
                        // current rows.
                        objHr_Employee_Contract_Appendix_View.LoadData();
                    }
                    catch (GARRERIAException ex)
                    {
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }
            }
            catch (GARRERIAException)
            {
            }
        }

        /// <summary>
        /// Print action for btnPrint. It collects the employee IDs of ticked rows and passes them
        /// to the appendix print form; with no ticked row, nothing opens.
        /// </summary>
        private void mnuHr_C052_Click(object sender, EventArgs e)
        {
            // Moving focus to the button takes it off the grid before the rows are read.
            btnPrint.Focus();
            string emp = String.Empty;
            string emps = String.Empty;

            foreach (DataRow r in DataObject.DataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    // Check is compared as a number. true converts to 1 and false to 0, so this
                    // branch depends on the value of CfgMain.Check_True.
                    if (Convert.ToInt16(r[GARRERIAField.Check]) == CfgMain.Check_True)
                    {
                        emp = r[GARRERIAField.EmployeeID].ToString().Trim();
                        // Each ID has its single quotes doubled and is wrapped in quotes with a
                        // leading space and a trailing line break.
                        emps = emps + " '" + emp.Replace("'", "''") + "'\n";
                    }
                }
            }

            // More than two characters means at least one ID was added.
            if (emps.Length > 2)
            {
                emps = emps.Remove(emps.Length - 2);
                // The appendix object is passed as null and the ID list is the only selection
                // given to the print form.
                System.Windows.Forms.DialogResult popup = new FrmHr_Contract_Appendix_Print(GARRERIAMain, (Hr_Employee_Contract_Appendix)null, String.Empty, emps).ShowDialog();
            }
        }

        /// <summary>
        /// Handler for btnRefund. It builds a contract-ID filter from ticked rows and opens the
        /// contract-expiry print over the view's DataTable, or shows no-row-selected when nothing
        /// is ticked.
        /// </summary>
        private void mnuPrint_hr_c052_Click(object sender, EventArgs e)
        {
            try
            {
                string contracts = String.Empty;

                foreach (DataRow r in DataObject.DataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToInt16(r[GARRERIAField.Check]) == CfgMain.Check_True)
                        {
                            // Contract IDs are quoted and escaped the same way as the employee IDs
                            // in mnuHr_C052_Click.
                            contracts = contracts + " '" + r[GARRERIAItem.Hr_Employee_Contract_ID].ToString().Trim().Replace("'", "''") + "'\n";
                        }
                    }
                }

                if (contracts.Length > 2)
                {
                    contracts = contracts.Remove(contracts.Length - 2);
                    // The list is wrapped between the filter prefix and suffix constants before it
                    // is handed to the print form.
                    contracts = GARRERIAData.FILTER_CONTRACT_ID_IN + contracts + GARRERIAData.FILTER_END;
                    // The print form gets the full view table plus the filter, under the
                    // CONTRACT_EXP notification type.
                    DialogResult result = new FrmHr_Warning_Contract_Exp_Print(GARRERIAMain, Hr_Notifications_Type.CONTRACT_EXP, objHr_Employee_Contract_Appendix_View.DataTable, contracts).ShowDialog();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIARes.Msg_No_Row_Selected, GARRERIARes.TextBoxS));
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in full, in an information box.
                GARRERIAMessageBox.ShowInfoMessage(ex.ToString());
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// disposes itself.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Contract_Appendix_View_EditList));
            this.btnReload = new GARRERIAButton();
            this.mnuSearchType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mniHr_L041 = new System.Windows.Forms.ToolStripMenuItem();
            this.mniHr_C052 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mniHr_000100 = new System.Windows.Forms.ToolStripMenuItem();
            this.mniHr_085 = new System.Windows.Forms.ToolStripMenuItem();
            this.mniHr_C042 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPrint = new GARRERIAButton();
            this.btnRefund = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.mnuSearchType.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(536, 0);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(419, 556);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(179, 556);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(5, 556);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.btnRefund);
            this.groupTop.Controls.Add(this.btnPrint);
            this.groupTop.Controls.Add(this.btnReload);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(955, 52);
            // 
            // btnReload
            // 
            this.btnReload.HelpText = "";
            this.btnReload.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.ImageOptions.Image")));
            this.btnReload.Location = new System.Drawing.Point(14, 10);
            this.btnReload.Margin = new System.Windows.Forms.Padding(4);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(46, 35);
            this.btnReload.TabIndex = 1;
            this.btnReload.Text = "";
            this.btnReload.ToolTip = "Cập nhật";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // mnuSearchType
            // 
            this.mnuSearchType.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mnuSearchType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniHr_L041,
            this.mniHr_C052,
            this.toolStripSeparator1,
            this.mniHr_000100,
            this.mniHr_085,
            this.mniHr_C042});
            this.mnuSearchType.Name = "mnuSearchType";
            this.mnuSearchType.Size = new System.Drawing.Size(203, 120);
            // 
            // mniHr_L041
            // 
            this.mniHr_L041.Name = "mniHr_L041";
            this.mniHr_L041.Size = new System.Drawing.Size(202, 22);
            this.mniHr_L041.Text = "Hợp đồng lao động";
            this.mniHr_L041.Click += new System.EventHandler(this.mnuHr_L041_Click);
            // 
            // mniHr_C052
            // 
            this.mniHr_C052.Name = "mniHr_C052";
            this.mniHr_C052.Size = new System.Drawing.Size(202, 22);
            this.mniHr_C052.Text = "IN HĐ ĐANG CÓ HIỆU LỰC";
            this.mniHr_C052.Click += new System.EventHandler(this.mnuHr_L041_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(199, 6);
            // 
            // mniHr_000100
            // 
            this.mniHr_000100.Name = "mniHr_000100";
            this.mniHr_000100.Size = new System.Drawing.Size(202, 22);
            this.mniHr_000100.Text = "HĐLĐ theo ngày nghỉ";
            this.mniHr_000100.Click += new System.EventHandler(this.mnuHr_L041_Click);
            // 
            // mniHr_085
            // 
            this.mniHr_085.Name = "mniHr_085";
            this.mniHr_085.Size = new System.Drawing.Size(202, 22);
            this.mniHr_085.Text = "HĐLĐ theo ngày xin nghỉ";
            this.mniHr_085.Click += new System.EventHandler(this.mnuHr_L041_Click);
            // 
            // mniHr_C042
            // 
            this.mniHr_C042.Name = "mniHr_C042";
            this.mniHr_C042.Size = new System.Drawing.Size(202, 22);
            this.mniHr_C042.Text = "Cập nhật ngày ký HĐLĐ";
            this.mniHr_C042.Click += new System.EventHandler(this.mnuHr_L041_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            this.btnPrint.Location = new System.Drawing.Point(68, 10);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(46, 35);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "";
            this.btnPrint.ToolTip = "In báo cáo";
            this.btnPrint.Click += new System.EventHandler(this.mnuHr_C052_Click);
            // 
            // btnRefund
            // 
            this.btnRefund.HelpText = "";
            this.btnRefund.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefund.ImageOptions.Image")));
            this.btnRefund.Location = new System.Drawing.Point(122, 10);
            this.btnRefund.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(46, 35);
            this.btnRefund.TabIndex = 3;
            this.btnRefund.Text = "";
            this.btnRefund.ToolTip = "Tạo sự kiện tham chiếu";
            this.btnRefund.Click += new System.EventHandler(this.mnuPrint_hr_c052_Click);
            // 
            // FrmHr_Employee_Contract_Appendix_View_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 556);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Employee_Manager_View_EditList";
            this.Text = "FrmHr_Employee_Manager_View_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.mnuSearchType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

/*
 * Windows Forms edit-list screen for the output rows of one item, shift, organization unit and
 * work date, built on FrmDataEditList and a Pr_Item_Output_New_V1 business object. A constructor
 * stores the keys, builds the designer controls and creates the business object through LoadData.
 * It then defines and binds the grid columns in BindGrid, applies toolbar and column editability
 * in LoadLayout, and fills the header fields. Later calls to LoadData push the stored keys and SQL
 * parameters into the same business object and reload it, and both the copy button and the
 * employee dialog change data through that object. Deletion removes only rows whose is_delete flag
 * is set, and save results are copied into the public IsUpdate field for the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMUI.Systems;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraPrinting;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Drawing;
using GARRERIA.HRMBusiness.PR_ITEM;
using Resources;
using Excel = Microsoft.Office.Interop.Excel;

namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// Holds the keys of the shown record set in private fields, so every reload, print, copy and
    /// plan call uses the item, organization, shift, date and timekeeping type that the constructor
    /// received.
    /// </summary>
    public class FrmPr_Item_Output_New_V1_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed view of the inherited DataObject; both point at the same instance once LoadData
        /// has run. Being null before that is what makes the first LoadData call create it.
        /// </summary>
        private GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_New_V1 DataPr_Item_Output_New_V1;

        /// <summary>
        /// Starts as today, but both constructors overwrite it with the work date passed in; it
        /// feeds the header, the SQL parameters, the copy call, printing and the employee picker.
        /// </summary>
        private DateTime Date_Work = System.DateTime.Today;
        /// <summary>
        /// These keys stay empty strings until a constructor sets them, and PrintRecord treats an
        /// empty item or organization id as missing.
        /// </summary>
        private string myItemId = string.Empty;
        private string myPr_OrganizationId = string.Empty;
        private string myShiftId = string.Empty;
        /// <summary>
        /// Only the constructor that takes employee_Id sets this. Through the other constructor it
        /// stays empty, which keeps LoadLayout from showing the extra buttons and the context menu.
        /// </summary>
        private string myEmployeeId = string.Empty;
        private string myTimeKepingType = string.Empty;

        /// <summary>
        /// Set after UpdateRecord or UpdateAndClose from the business object's own IsUpdate, so the
        /// opener can read it after this form closes.
        /// </summary>
        public bool IsUpdate;

        /// <summary>
        /// Read from a system variable in the first constructor only. When true, the copy button
        /// copies from the item chosen in cmbPr_item instead of creating a timesheet.
        /// </summary>
        bool Is_copy_convert_item = false;

        /// <summary>
        /// With exactly nine arguments, C# picks this overload over the one with an optional
        /// employee_Id, because a candidate that needs no default arguments is preferred. It is
        /// also the only constructor that sets up the copy source combo.
        /// </summary>
        public FrmPr_Item_Output_New_V1_EditList(GARRERIAMain ftsmain, DateTime date_work, string item_id, string shift_id, string pr_organization_id, string item_name, string shift_name, string pr_organization_name, string timeKeepingType)
            : base(ftsmain)
        {
            Date_Work = date_work;
            myItemId = item_id;
            myPr_OrganizationId = pr_organization_id;
            myShiftId = shift_id;
            myTimeKepingType = timeKeepingType;

            // Controls must exist before LoadData and BindGrid touch the grid and before the
            // header editors are filled below.
            InitializeComponent();

            // Flags here and below come from IntConstants lookups, where any non-zero value means
            // true.
            ShowTextFooter = IntConstants.Get(88580) != 0;
            // On this first call DataPr_Item_Output_New_V1 is still null, so LoadData only creates
            // the business object and returns; BindGrid then builds the columns on its DataSet.
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();

            // Each header field shows the id, a separator string from StringTable and the display
            // name, joined together.
            txtItemId.Textbox.EditValue = string.Concat(item_id, StringTable.Get(26722), item_name);
            txtShiftId.Textbox.EditValue = string.Concat(shift_id, StringTable.Get(26722), shift_name);
            txtPrOrganizationId.Textbox.EditValue = string.Concat(pr_organization_id, StringTable.Get(26722), pr_organization_name);
            dtimeDateWork.DateTime.EditValue = Date_Work;

            txtItemId.Textbox.Properties.ReadOnly = IntConstants.Get(88584) != 0;
            txtShiftId.Textbox.Properties.ReadOnly = IntConstants.Get(88588) != 0;
            txtPrOrganizationId.Textbox.Properties.ReadOnly = IntConstants.Get(88592) != 0;
            dtimeDateWork.DateTime.Properties.ReadOnly = IntConstants.Get(88596) != 0;

            // Any exception while reading or converting the system variable is swallowed.
            // Is_copy_convert_item then stays false, so copying falls back to timesheet creation.
            try
            {
                this.Is_copy_convert_item = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(305986)));
            }
            catch
            {
            }

            if (this.Is_copy_convert_item)
            {
                this.cmbPr_item.Visible = IntConstants.Get(88600) != 0;
                // Rows for the copy source list come from a table-valued SQL function returning
                // Id, Name and Code; the combo below binds id as its value and name as its text.
                string sql = " SELECT Id,Name,Code FROM dbo.garreria_sys_wf_sys_dictionary(@param1)";

                DataTable tbl = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), StringTable.Get(139902));

                this.cmbPr_item.Set(this.GARRERIAMain, tbl, "id", "name", ComboComType.NameOnly, true);
                // Starting with an empty value means a click on Copy Item creates a timesheet
                // until the user picks a source item.
                this.cmbPr_item.ComboBox.EditValue = string.Empty;
            }
            else
            {
                this.cmbPr_item.Visible = IntConstants.Get(88612) != 0;

            }
        }
        /// <summary>
        /// Used when employee_Id is passed; LoadData then scopes loading to that employee, and a
        /// non-empty id lets LoadLayout show the extra buttons. It does not read the copy setting,
        /// so Is_copy_convert_item stays false and cmbPr_item's visibility is not changed here.
        /// </summary>
        public FrmPr_Item_Output_New_V1_EditList(GARRERIAMain ftsmain, DateTime date_work, string item_id, string shift_id, string pr_organization_id, string item_name, string shift_name, string pr_organization_name, string timeKeepingType, string employee_Id = "")
             : base(ftsmain)
        {
            Date_Work = date_work;
            myItemId = item_id;
            myPr_OrganizationId = pr_organization_id;
            myShiftId = shift_id;
            myEmployeeId = employee_Id;
            myTimeKepingType = timeKeepingType;

            InitializeComponent();

            // Same startup order as the other constructor: load, bind, configure, layout, then
            // header values and read-only states.
            ShowTextFooter = IntConstants.Get(88616) != 0;
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();

            txtItemId.Textbox.EditValue = string.Concat(item_id, StringTable.Get(26722), item_name);
            txtShiftId.Textbox.EditValue = string.Concat(shift_id, StringTable.Get(26722), shift_name);
            txtPrOrganizationId.Textbox.EditValue = string.Concat(pr_organization_id, StringTable.Get(26722), pr_organization_name);
            dtimeDateWork.DateTime.EditValue = Date_Work;

            txtItemId.Textbox.Properties.ReadOnly = IntConstants.Get(88620) != 0;
            txtShiftId.Textbox.Properties.ReadOnly = IntConstants.Get(88624) != 0;
            txtPrOrganizationId.Textbox.Properties.ReadOnly = IntConstants.Get(88628) != 0;
            dtimeDateWork.DateTime.Properties.ReadOnly = IntConstants.Get(88632) != 0;
        }

        #region "Load và bind dữ liệu"
        /// <summary>
        /// Creates the business object on the first call and returns without loading; each later
        /// call fills its key properties from the stored fields and asks it to load. SQL parameters
        /// are added only while FormName is still empty, so they are built once per business object
        /// with the date and timekeeping type in force at that moment.
        /// </summary>
        public override void LoadData()
        {
            if (DataPr_Item_Output_New_V1 == null)
            {
                DataObject = new GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_New_V1(this.GARRERIAMain, true);
                DataPr_Item_Output_New_V1 = (GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_New_V1)DataObject;
                return;
            }
            else
            {
                if (DataPr_Item_Output_New_V1.FormName == string.Empty)
                {
                    DataPr_Item_Output_New_V1.FormName = this.Name;
                    DataPr_Item_Output_New_V1.ParaSQL = new Hashtable();
                    // The date is wrapped in single quotes as day, abbreviated month name and
                    // four-digit year. The month name follows the current culture because no
                    // format provider is passed.
                    DataPr_Item_Output_New_V1.ParaSQL.Add("@Date_Work", string.Concat("'", Date_Work.ToString("dd/MMM/yyyy"), "'"));
                    // Null becomes an empty quoted string and each single quote is doubled, so a'b
                    // is sent as 'a''b'.
                    DataPr_Item_Output_New_V1.ParaSQL.Add("@TimeKeepingType", string.Concat("'", (myTimeKepingType ?? string.Empty).Replace("'", "''"), "'"));
                }
            }
            DataPr_Item_Output_New_V1.DateWork = Date_Work;
            DataPr_Item_Output_New_V1.ItemId = myItemId;
            DataPr_Item_Output_New_V1.PrOrganizationId = myPr_OrganizationId;
            DataPr_Item_Output_New_V1.ShiftId = myShiftId;
            DataPr_Item_Output_New_V1.EmployeeId = myEmployeeId;
            DataPr_Item_Output_New_V1.TimeKeepingType = myTimeKepingType;
            DataPr_Item_Output_New_V1.LoadData();
        }

        /// <summary>
        /// Registers a column type for each field the grid shows, using field info from the
        /// business object, then binds the data; CreateGrid must come first and BindData last. Text
        /// columns take two flags and number columns take one integer, all read from IntConstants.
        /// LoadLayout later looks these columns up by the same field names.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(87808) != 0, IntConstants.Get(87812) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("employee_id"), IntConstants.Get(87816) != 0, IntConstants.Get(87820) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(87824) != 0, IntConstants.Get(87828) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(284956)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(87832) != 0, IntConstants.Get(87836) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(303780)), IntConstants.Get(87840) != 0, IntConstants.Get(87844) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(279019)), IntConstants.Get(87848) != 0, IntConstants.Get(87852) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(277135)), IntConstants.Get(87856) != 0, IntConstants.Get(87860) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(3775)), IntConstants.Get(87864));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(81609)), IntConstants.Get(87868) != 0, IntConstants.Get(87872) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(11042)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4639)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4662)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(87876) != 0, IntConstants.Get(87880) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4606)), IntConstants.Get(87884) != 0, IntConstants.Get(87888) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(26092)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(87892) != 0, IntConstants.Get(87896) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(303825)), IntConstants.Get(87900) != 0, IntConstants.Get(87904) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(87908) != 0, IntConstants.Get(87912) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(87916) != 0, IntConstants.Get(87920) != 0);
            // is_delete is shown as a check column; DeleteRecord reads the same field to decide
            // which rows may be removed.
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_delete"));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(279056)), IntConstants.Get(87924) != 0, IntConstants.Get(87928) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(277150)), IntConstants.Get(87932) != 0, IntConstants.Get(87936) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(23130)), IntConstants.Get(87940));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(303902)), IntConstants.Get(87944));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203337)), IntConstants.Get(87948));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203348)), IntConstants.Get(87952));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203359)), IntConstants.Get(87956));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203370)), IntConstants.Get(87960));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203381)), IntConstants.Get(87964));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203392)), IntConstants.Get(87968));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203403)), IntConstants.Get(87972));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203414)), IntConstants.Get(87976));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203425)), IntConstants.Get(87980));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203436)), IntConstants.Get(87984));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203447)), IntConstants.Get(87988));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203458)), IntConstants.Get(87992));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203469)), IntConstants.Get(87996));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203480)), IntConstants.Get(88000));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203491)), IntConstants.Get(88004));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203502)), IntConstants.Get(88008));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203513)), IntConstants.Get(88012));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203524)), IntConstants.Get(88016));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293918)), IntConstants.Get(88020));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293929)), IntConstants.Get(88024));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293940)), IntConstants.Get(88028));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293951)), IntConstants.Get(88032));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293962)), IntConstants.Get(88036));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293973)), IntConstants.Get(88040));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293984)), IntConstants.Get(88044));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293995)), IntConstants.Get(88048));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(294006)), IntConstants.Get(88052));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302853)), IntConstants.Get(88056));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302864)), IntConstants.Get(88060));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302875)), IntConstants.Get(88064));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302886)), IntConstants.Get(88068));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302897)), IntConstants.Get(88072));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302908)), IntConstants.Get(88076));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302919)), IntConstants.Get(88080));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302930)), IntConstants.Get(88084));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302941)), IntConstants.Get(88088));

            grid.BindData();
        }
        #endregion "Load và bind dữ liệu"

        /// <summary>
        /// Runs the base layout first, then sets toolbar button visibility by casting IntConstants
        /// values to BarItemVisibility. The column lookups below index ViewGrid.Columns by field
        /// name, so each name must match a column created in BindGrid.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ToolBar.EditVisible = (BarItemVisibility)IntConstants.Get(88092);
            ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(88096);
            ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.Get(88100);
            ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(88104);
            ToolBar.ImportExcelVisible = (BarItemVisibility)IntConstants.Get(88108);
            ToolBar.PrintVisible = (BarItemVisibility)IntConstants.Get(88112);
            // The extra toolbar item, the plan and Time Money buttons and the context menu are
            // configured only when the form was opened for one employee.
            if (this.myEmployeeId != string.Empty)
            {
                ToolBar.AddExpressionVisible = (BarItemVisibility)IntConstants.Get(88116);
                cmdTimeMoney.Visible = IntConstants.Get(88120) != 0;
                cmdLayoutDam.Visible = IntConstants.Get(88124) != 0;
                this.ShowContextMenu = IntConstants.Get(88128) != 0;
            }
            grid.ViewGrid.OptionsView.AllowHtmlDrawHeaders = IntConstants.Get(88132) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4761)].OptionsColumn.AllowEdit = IntConstants.Get(88136) != 0;
            grid.ViewGrid.Columns["employee_id"].OptionsColumn.AllowEdit = IntConstants.Get(88140) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.Get(88144) != 0;
            grid.ViewGrid.Columns[StringTable.Get(284956)].OptionsColumn.AllowEdit = IntConstants.Get(88148) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3162)].OptionsColumn.AllowEdit = IntConstants.Get(88152) != 0;
            grid.ViewGrid.Columns[StringTable.Get(303780)].OptionsColumn.AllowEdit = IntConstants.Get(88156) != 0;
            grid.ViewGrid.Columns[StringTable.Get(26092)].OptionsColumn.AllowEdit = IntConstants.Get(88160) != 0;
            grid.ViewGrid.Columns[StringTable.Get(279019)].OptionsColumn.AllowEdit = IntConstants.Get(88164) != 0;
            grid.ViewGrid.Columns[StringTable.Get(277135)].OptionsColumn.AllowEdit = IntConstants.Get(88168) != 0;
            grid.ViewGrid.Columns[StringTable.Get(81609)].OptionsColumn.AllowEdit = IntConstants.Get(88172) != 0;
            grid.ViewGrid.Columns[StringTable.Get(11042)].OptionsColumn.AllowEdit = IntConstants.Get(88176) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4639)].OptionsColumn.AllowEdit = IntConstants.Get(88180) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4662)].OptionsColumn.AllowEdit = IntConstants.Get(88184) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = IntConstants.Get(88188) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4606)].OptionsColumn.AllowEdit = IntConstants.Get(88192) != 0;
        }

        /// <summary>
        /// Maps a lookup table name to its list form type through the shared dictionary helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Edit-detail form types come from the HRM dictionary helper instead of the shared one.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail((tablename));
        }


        /// <summary>
        /// Only delegates to the base calculation.
        /// </summary>
        public override void ExpressionCalculation()
        {
            base.ExpressionCalculation();
        }

        #region "ToolBar"

        /// <summary>
        /// Two paths share one wait dialog and one refresh. With the copy setting on and a source
        /// item chosen, the user confirms and GetUsp_CopyPrItemOutputNew copies that item into the
        /// current organization, timekeeping type, date, shift and item; otherwise the business
        /// object creates the timesheet. Either way LoadData reloads, the dialog is hidden and any
        /// message returned through ref is shown.
        /// </summary>
        private void cmdCopyItem_Click(object sender, EventArgs e)
        {
            try
            {
                string message = string.Empty;
                bool isCopied = false;

                if (this.Is_copy_convert_item)
                {
                    if (this.cmbPr_item.ComboBox.EditValue != null)
                    {
                        if (this.cmbPr_item.ComboBox.EditValue.ToString() != string.Empty)
                        {
                            // Any answer other than DialogResult.Yes stops the copy here.
                            if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(StringTable.Get(304677), this.cmbPr_item.ComboBox.Text, StringTable.Get(304724))) != DialogResult.Yes)
                                return;

                            this.GARRERIAMain.WaitDialogShow(string.Empty, string.Empty, 30000, 30000);
                            bool kq = GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_New.GetUsp_CopyPrItemOutputNew(this.GARRERIAMain
                                                                                            , this.myPr_OrganizationId
                                                                                            , this.myTimeKepingType
                                                                                            , this.cmbPr_item.ComboBox.EditValue.ToString()
                                                                                            , this.Date_Work
                                                                                            , this.myShiftId
                                                                                            , this.myItemId
                                                                                            , ref message);
                            // Marking the copy as done skips the timesheet path below; a null or
                            // empty selection leaves this false.
                            isCopied = true;
                        }
                    }
                }
                if (!isCopied)
                {
                    this.GARRERIAMain.WaitDialogShow(string.Empty, string.Empty, 30000, 30000);
                    bool kq = this.DataPr_Item_Output_New_V1.Creat_TimeSheet(ref message);

                }
                // The reload runs after either path so the grid shows the data as it now stands.
                LoadData();
                this.GARRERIAMain.WaitDialogHide();
                if (message != string.Empty)
                {
                    GARRERIAMessageBox.ShowInfoMessage(message);
                }
            }
            catch (Exception ex)
            {
                // The wait dialog is hidden here too, so an exception does not leave it on screen.
                this.GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
            }
        }



        /// <summary>
        /// Handler for the Time Money button, which InitializeComponent wires to this method.
        /// </summary>
        private void cmdCreateEmployee_Click(object sender, EventArgs e)
        {
            this.frmCreateEmployee();
        }

        /// <summary>
        /// Opens the employee picker for the work date. On OK, its TblResult goes to
        /// AddEmployeeNhayKhau, and a false result shows the error text that call filled. Cancel
        /// changes nothing, and any exception is shown as an error message.
        /// </summary>
        private void frmCreateEmployee()
        {
            try
            {
                GARRERIA.ShareUI.HRM.FrmSelectEmployee frm = new GARRERIA.ShareUI.HRM.FrmSelectEmployee(base.GARRERIAMain, Date_Work);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    string error = string.Empty;
                    if (DataPr_Item_Output_New_V1.AddEmployeeNhayKhau(frm.TblResult, ref error) == false)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(error);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The toolbar New action adds rows through the employee picker rather than as an empty
        /// grid row.
        /// </summary>
        public override void NewRecord()
        {
            frmCreateEmployee();
        }


        /// <summary>
        /// Ends editing first so pending cell changes reach the rows, then deletes only rows whose
        /// is_delete is true and lists the employee ids of the rest. For example, selecting rows
        /// for E1 (false), E2 (true) and E3 (false) deletes E2 and reports E1, E3 after a
        /// StringTable prefix.
        /// </summary>
        public override void DeleteRecord()
        {
            EndEdit();
            string error = string.Empty;
            if (grid.ViewGrid.GetSelectedRows() != null)
            {
                // Rows are gathered before any deletion, so every handle is resolved against the
                // view as it was when the selection was read.
                List<DataRow> listRow = new List<DataRow>();
                int[] rowHandles = grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < rowHandles.Length; i += 1)
                {
                    int rowHandle = rowHandles[i];
                    DataRow rowDelete = grid.ViewGrid.GetDataRow(rowHandle);
                    listRow.Add(rowDelete);
                }
                foreach (DataRow rowDelete in listRow)
                {
                    if (Convert.ToBoolean(rowDelete["is_delete"]) == true)
                    {
                        DataObject.DeleteRow(rowDelete);
                    }
                    else
                    {
                        // A comma and a space go before every id except the first.
                        error = string.Concat(error, error == string.Empty ? rowDelete["employee_id"].ToString() : string.Concat(", ", rowDelete["employee_id"].ToString()));
                    }
                }
            }
            else if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                // Used only when GetSelectedRows returns null and a data row has focus; negative
                // handles are skipped.
                DataRow rowDelete = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (Convert.ToBoolean(rowDelete["is_delete"]) == true)
                {
                    DataObject.DeleteRow(rowDelete);
                }
                else
                {
                    error = string.Concat(error, error == string.Empty ? rowDelete["employee_id"].ToString() : string.Concat(", ", rowDelete["employee_id"].ToString()));
                }
                               
            }
            // The indicator width and info area are refreshed after deletion so they match the new
            // row count.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            UpdateInfo();
            if (error != string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(string.Concat(StringTable.Get(304825), error));
            }
        }

        /// <summary>
        /// Saves through the base, then copies the business object's IsUpdate flag into the public
        /// field.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
            this.IsUpdate = DataPr_Item_Output_New_V1.IsUpdate;
        }

        /// <summary>
        /// Copies IsUpdate in the same way after the base save-and-close.
        /// </summary>
        public override void UpdateAndClose()
        {
            base.UpdateAndClose();
            this.IsUpdate = DataPr_Item_Output_New_V1.IsUpdate;
        }

        /// <summary>
        /// Does nothing when the item or organization id is empty. Otherwise it opens the print
        /// form with the work date as both ends of the range and an empty string between the
        /// organization and the dates.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.myItemId.Length <= 0) return;
            if (this.myPr_OrganizationId.Length <= 0) return;
            FrmPrItem_Print frm = new FrmPrItem_Print(this.GARRERIAMain, this.myTimeKepingType, this.myItemId, this.myPr_OrganizationId, string.Empty, this.Date_Work, this.Date_Work);
            DialogResult result = frm.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Opens the plan edit list for the same item, organization and shift, passing it one table
        /// of this form's DataSet chosen by a StringTable name; any exception is shown as a message
        /// instead of being thrown.
        /// </summary>
        private void cmdLayoutDam_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = new FrmPr_Item_Output_Plan_EditList(this.GARRERIAMain, this.myItemId, this.myPr_OrganizationId, this.myShiftId, this.DataObject.DataSet.Tables[StringTable.Get(149349)]);
                // The form is shown as a modal dialog with this form as its owner.
                DialogResult result = frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }


        #region "dispose"
        /// <summary>
        /// Dispose the form
        /// </summary>
        /// <param name="disposing">True or False</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, while base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion "dispose"

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer components, which Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIADateCom dtimeDateWork;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPrOrganizationId;
        private GARRERIA.Base.Controls.GARRERIATextCom txtItemId;
        private GARRERIA.Base.Controls.GARRERIATextCom txtShiftId;
        private GARRERIA.Base.Controls.GARRERIAButton cmdLayoutDam;
        private GARRERIA.Base.Controls.GARRERIAButton cmdTimeMoney;
        /// <summary>
        /// Copy source list, filled only when the copy setting is on; the first constructor sets
        /// its visibility from IntConstants in both branches.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbPr_item;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCopyItem;


        /// <summary>
        /// Designer layout: places the header editors, the copy combo and the buttons in groupTop
        /// and attaches their click handlers. The constructors later overwrite the header values
        /// and their read-only states.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Output_New_V1_EditList));
            this.dtimeDateWork = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtPrOrganizationId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtItemId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtShiftId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdLayoutDam = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdTimeMoney = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmbPr_item = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdCopyItem = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(12, 104);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1364, 562);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 1);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1386, 673);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1364, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmdCopyItem);
            this.groupTop.Controls.Add(this.cmbPr_item);
            this.groupTop.Controls.Add(this.cmdTimeMoney);
            this.groupTop.Controls.Add(this.cmdLayoutDam);
            this.groupTop.Controls.Add(this.dtimeDateWork);
            this.groupTop.Controls.Add(this.txtItemId);
            this.groupTop.Controls.Add(this.txtShiftId);
            this.groupTop.Controls.Add(this.txtPrOrganizationId);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1364, 70);
            // 
            // dtimeDateWork
            // 
            this.dtimeDateWork.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtimeDateWork.HelpText = "";
            this.dtimeDateWork.IsChanged = IntConstants.Get(88304) != 0;
            this.dtimeDateWork.LabelLength = IntConstants.Get(88308);
            this.dtimeDateWork.LabelText = "Date";
            this.dtimeDateWork.Location = new System.Drawing.Point(300, 9);
            this.dtimeDateWork.Margin = new System.Windows.Forms.Padding(5);
            this.dtimeDateWork.Name = "dtimeDateWork";
            this.dtimeDateWork.Size = new System.Drawing.Size(212, 37);
            this.dtimeDateWork.TabIndex = 301;
            this.dtimeDateWork.Text = "Date";
            // 
            // txtPrOrganizationId
            // 
            this.txtPrOrganizationId.BackColor = System.Drawing.Color.Transparent;
            this.txtPrOrganizationId.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtPrOrganizationId.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPrOrganizationId.HelpText = "";
            this.txtPrOrganizationId.LabelText = "Chuyền";
            this.txtPrOrganizationId.Location = new System.Drawing.Point(23, 9);
            this.txtPrOrganizationId.Margin = new System.Windows.Forms.Padding(5);
            this.txtPrOrganizationId.Name = "txtPrOrganizationId";
            this.txtPrOrganizationId.Size = new System.Drawing.Size(238, 37);
            this.txtPrOrganizationId.TabIndex = 300;
            this.txtPrOrganizationId.Text = "Chuyền";
            // 
            // txtItemId
            // 
            this.txtItemId.BackColor = System.Drawing.Color.Transparent;
            this.txtItemId.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtItemId.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtItemId.HelpText = "";
            this.txtItemId.LabelText = "Ca";
            this.txtItemId.Location = new System.Drawing.Point(23, 46);
            this.txtItemId.Margin = new System.Windows.Forms.Padding(5);
            this.txtItemId.Name = "txtItemId";
            this.txtItemId.Size = new System.Drawing.Size(238, 37);
            this.txtItemId.TabIndex = 302;
            this.txtItemId.Text = "Ca";
            // 
            // txtShiftId
            // 
            this.txtShiftId.BackColor = System.Drawing.Color.Transparent;
            this.txtShiftId.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtShiftId.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtShiftId.HelpText = "";
            this.txtShiftId.LabelLength = 0;
            this.txtShiftId.LabelText = "Sản phẩm";
            this.txtShiftId.Location = new System.Drawing.Point(300, 46);
            this.txtShiftId.Margin = new System.Windows.Forms.Padding(5);
            this.txtShiftId.Name = "txtShiftId";
            this.txtShiftId.Size = new System.Drawing.Size(212, 37);
            this.txtShiftId.TabIndex = 303;
            this.txtShiftId.Text = "Sản phẩm";
            // 
            // cmdLayoutDam
            // 
            this.cmdLayoutDam.HelpText = "";
            this.cmdLayoutDam.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdLayoutDam.ImageOptions.Image")));
            this.cmdLayoutDam.Location = new System.Drawing.Point(849, 7);
            this.cmdLayoutDam.Margin = new System.Windows.Forms.Padding(5);
            this.cmdLayoutDam.Name = "cmdLayoutDam";
            this.cmdLayoutDam.Size = new System.Drawing.Size(144, 40);
            this.cmdLayoutDam.TabIndex = 305;
            this.cmdLayoutDam.Text = "&Kế hoạch dập";
            this.cmdLayoutDam.ToolTip = StringTable.Get(305282);
            this.cmdLayoutDam.Click += new System.EventHandler(this.cmdLayoutDam_Click);
            // 
            // cmdTimeMoney
            // 
            this.cmdTimeMoney.HelpText = "";
            this.cmdTimeMoney.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdTimeMoney.ImageOptions.Image")));
            this.cmdTimeMoney.Location = new System.Drawing.Point(1008, 7);
            this.cmdTimeMoney.Margin = new System.Windows.Forms.Padding(5);
            this.cmdTimeMoney.Name = "cmdTimeMoney";
            this.cmdTimeMoney.Size = new System.Drawing.Size(144, 40);
            this.cmdTimeMoney.TabIndex = 310;
            this.cmdTimeMoney.Text = "&Time Money";
            this.cmdTimeMoney.ToolTip = StringTable.Get(300450);
            this.cmdTimeMoney.Click += new System.EventHandler(this.cmdCreateEmployee_Click);
            // 
            // cmbPr_item
            // 
            this.cmbPr_item.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbPr_item.HelpText = "";
            this.cmbPr_item.IsChanged = false;
            this.cmbPr_item.LabelLength = 187;
            this.cmbPr_item.LabelText = "Copy item from";
            this.cmbPr_item.Location = new System.Drawing.Point(517, 9);
            this.cmbPr_item.Margin = new System.Windows.Forms.Padding(5);
            this.cmbPr_item.Name = "cmbPr_item";
            this.cmbPr_item.Size = new System.Drawing.Size(323, 37);
            this.cmbPr_item.TabIndex = 311;
            this.cmbPr_item.Text = "Copy item from";
            // 
            // cmdCopyItem
            // 
            this.cmdCopyItem.Appearance.Options.UseTextOptions = true;
            this.cmdCopyItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdCopyItem.HelpText = "";
            this.cmdCopyItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdCopyItem.ImageOptions.Image")));
            this.cmdCopyItem.Location = new System.Drawing.Point(849, 53);
            this.cmdCopyItem.Name = "cmdCopyItem";
            this.cmdCopyItem.Size = new System.Drawing.Size(156, 40);
            this.cmdCopyItem.TabIndex = 312;
            this.cmdCopyItem.Text = "&Copy Item";
            this.cmdCopyItem.ToolTip = "Copy hàng";
            this.cmdCopyItem.Click += new System.EventHandler(this.cmdCopyItem_Click);
            // 
            // FrmPr_Item_Output_New_V1_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1386, 674);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmPr_Item_Output_New_V1_EditList";
            this.Text = "FrmPr_Item_Output_New_V1_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}

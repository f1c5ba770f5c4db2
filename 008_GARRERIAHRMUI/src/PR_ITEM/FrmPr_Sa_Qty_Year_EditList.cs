/*
 * Shows a grid of per-employee rows for one year, with twelve editable monthly value columns and a
 * few editable total columns, and can fill that grid from an Excel sheet. Every constructor fills
 * the year combo, builds the grid columns from the business object, loads the rows and applies the
 * saved layout, in that order. Changing the year pushes the year into the business object and
 * reloads. Excel import runs in two clicks: the first picks a file and lists its sheets, and the
 * second reads the chosen sheet into tblExcelColumn and passes it to the business object. mobject,
 * mFilterFileDialog, mPathFile, gstrFileName and tblExcelColumn are shared across these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIABase = GARRERIA.Base;
using FTSHRMBusiness = GARRERIA.HRMBusiness;
using GARRERIAShareBusiness = GARRERIA.ShareBusiness;
using HRMSystems = GARRERIA.HRMUI.Systems;
using DevExpress.XtraGrid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Sa_Qty_Year_EditList : GARRERIABase.Forms.FrmDataEditList
    {
        #region variables

        /// <summary>
        /// dayStart and dayEnd read these two dates. LoadData sends them to the business object and
        /// writes them into the SQL parameters.
        /// </summary>
        private DateTime mdayStart = DateTime.Today;
        private DateTime mdayEnd = DateTime.Today;
        /// <summary>
        /// The selected year. cboYear_ComboChange updates it, and it is passed to the copy check
        /// and to the detail form.
        /// </summary>
        private int myear = DateTime.Now.Year;

        private string mitemId = String.Empty;
        private string mtypedata = String.Empty;
        private string mtypeDataName = String.Empty;
        private string mprOrgId = String.Empty;
        /// <summary>
        /// The business object behind the grid. LoadData creates it on its first call, and every
        /// later call only updates its filter values and reloads it.
        /// </summary>
        private FTSHRMBusiness.PR_ITEM.Pr_Sa_Qty_Year mobject;

        /// <summary>
        /// The zero-based index of the chosen sheet. It is reset to 0 when a new file is picked and
        /// updated from the sheet combo.
        /// </summary>
        public int sheetindex;
        /// <summary>
        /// Holds the rows last read from Excel, either from a sheet change or from the import.
        /// cmdImport_Click imports this table if it has rows.
        /// </summary>
        public DataTable tblExcelColumn;
        private OpenFileDialog mFilterFileDialog;
        /// <summary>
        /// The full path of the file that passed the FileOk check. It stays empty until a file is
        /// accepted, and cmdImport_Click stops early while it is empty.
        /// </summary>
        public string mPathFile = string.Empty;
        /// <summary>
        /// Holds the extension of the accepted file, including the dot. Rows are read only when
        /// this equals ".xlsx".
        /// </summary>
        private string gstrFileName = string.Empty;
        private const string gcFailedOpenFile = "Không mở được file vừa kết xuất.";
        private const string gcMessageWhenReadFile = "Bạn có muốn mở file vừa kế xuất không?";
        private const string gcCaptionPgbPrintExcel = "Đang kết xuất... Xin vui lòng chờ...";
        private const string gcTitlePgbPrintExcel = "Kết xuất ra File Excel";
        #endregion

        #region constructors

        public FrmPr_Sa_Qty_Year_EditList()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // All three constructors run the same steps in the same order. BindGrid reads
            // mobject.DataSet, so the business object must exist before the grid is bound.
            LoadComboYear(2010);
            this.ShowTextFooter = true;
            this.BindGrid();
            base.ConfigGrid();
            this.LoadData();
            base.LoadLayout();
        }

        public FrmPr_Sa_Qty_Year_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            LoadComboYear(2010);
            this.ShowTextFooter = true;
            this.BindGrid();
            base.ConfigGrid();
            this.LoadData();
            base.LoadLayout();
        }

        /// <summary>
        /// typedata must not be null, because ToUpper is called on it. It is kept as TypeData,
        /// which LoadData sends as the timekeeping type.
        /// </summary>
        public FrmPr_Sa_Qty_Year_EditList(GARRERIAMain ftsmain, string typedata)
            : base(ftsmain)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            mtypedata = typedata;
            // Each data type gets its own form name, for example base name plus "_" plus the
            // upper-cased type. The name is set before the setup calls, so later uses of this.Name
            // see it: the FormName in LoadData and the caption keys in LoadLayout.
            this.Name = base.Name.ToUpper() + "_" + typedata.ToUpper();

            LoadComboYear(2010);
            this.ShowTextFooter = true;
            this.BindGrid();
            base.ConfigGrid();
            this.LoadData();
            base.LoadLayout();
        }

        #endregion

        #region Properties

        private DateTime dayStart
        {
            get { return mdayStart; }
            set { mdayStart = value; }
        }

        private DateTime dayEnd
        {
            get { return mdayEnd; }
            set { mdayEnd = value; }
        }

        private string itemId
        {
            get { return mitemId; }
            set { mitemId = value; }
        }

        /// <summary>
        /// Passed to the business object as TimeKeepingType and to the detail form opened from the
        /// copy-data button.
        /// </summary>
        public string TypeData
        {
            get { return mtypedata; }
            set { mtypedata = value; }
        }

        private string prOrgId
        {
            get { return mprOrgId; }
            set { mprOrgId = value; }
        }

        #endregion


        #region Public methods.

        /// <summary>
        /// Every column is first made read-only. Columns whose field starts with PR_TT_ are then
        /// styled, given month captions, placed in order and made editable. Last, three total
        /// columns are opened for editing and CODE_MNGT is locked.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // Thiết lập các thuộc tính hiển thị của Grid.
            // Hiển thị lọc trong gridview.
            this.groupTop.Visible = true;

            // This list is matched against col.Name, not FieldName. Each visible column in it
            // moves the starting position of the month columns one place right.
            string strColumnsTT = "PR_TT_1;PR_TT_2;PR_TT_3;PR_TT_4;PR_TT_5;PR_TT_6;PR_TT_7;PR_TT_8;PR_TT_9;PR_TT_10;PR_TT_11;PR_TT_12;PR_TT_13;PR_TT_14;PR_TT_15;PR_TT_16;PR_TT_17;PR_TT_18;PR_TT_19;PR_TT_20;PR_TT_21;PR_TT_22;PR_TT_23;PR_TT_24;PR_TT_25;PR_FIX_QTY_COEF";
            this.cmdDelete.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("Cập nhật (Alt+U)", "Cập nhật (Alt+U)");
            this.cboSheetName.ComboBox.ToolTipTitle = GARRERIAMain.ResourceManager.GetLocalizedText("Vị trí sheet chỉ định dữ liệu trên file excel", "Vị trí sheet chỉ định dữ liệu trên file excel");
            this.cboSheetName.ComboBox.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("Vị trí sheet chỉ định dữ liệu trên file excel", "Vị trí sheet chỉ định dữ liệu trên file excel");
            this.cmdImport.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("Nhập từ Excel", "Nhập từ Excel");

            // The sheet combo and the import-run button stay disabled until cmdFileName_Click has
            // shown the file dialog.
            this.cmdDelete.Enabled = false;
            this.cboSheetName.ComboBox.Enabled = false;

            // A running visible position. It starts at 1 and grows by one for each listed visible
            // column and for each PR_TT_ column, so month columns come out in the order the grid
            // lists them.
            int left = 1;
            int totalwith = 0;   // chiều rộng ban đầu

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
            {
                col.OptionsColumn.AllowEdit = false;

                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name, strColumnsTT))
                {
                    if (col.Visible == true)
                        left += 1;
                }

                // The organisation name and management code columns are frozen on the left, so
                // they stay in view while the month columns scroll.
                if (col.FieldName == ("PR_ORG_NAME") || col.FieldName == ("CODE_MNGT"))
                {
                    col.AppearanceHeader.Font = new Font("Microsoft Sans Serif", 8.25F, (FontStyle)(FontStyle.Bold));
                    col.AppearanceHeader.Options.UseFont = true;
                    col.AppearanceHeader.Options.UseTextOptions = true;
                    col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    col.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                    col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                    col.AppearanceHeader.ForeColor = Color.Blue;
                    col.OptionsColumn.AllowEdit = false;
                    col.Visible = true;
                    col.Fixed = FixedStyle.Left;
                }

                if (col.FieldName.IndexOf("PR_TT_") == 0)
                {
                    // The text after the six-character "PR_TT_" prefix is the month number. For
                    // example, "PR_TT_3" gives 3, and its caption comes from month 3. This
                    // conversion runs before the try, so only errors while styling or captioning
                    // are caught below.
                    int tableIndex = Convert.ToInt32(col.FieldName.Substring(6));

                    try
                    {
                        col.AppearanceHeader.Font = new Font("Microsoft Sans Serif", 8.25F, (FontStyle)(FontStyle.Bold));
                        col.AppearanceHeader.Options.UseFont = true;
                        col.AppearanceHeader.Options.UseTextOptions = true;
                        col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                        col.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;

                        // GetMonthName accepts 1 to 13. A larger suffix throws inside the try, and
                        // the column is then captioned "Error" and hidden.
                        string lstMonths = GetMonthCaption(this.Name, tableIndex);
                        col.Caption = lstMonths;

                        col.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
                        col.AppearanceCell.Options.UseTextOptions = true;

                        string strTooltip = col.FieldName + " - " + col.Caption;
                        col.ToolTip = strTooltip;

                        col.Visible = true;
                        col.Width = 60;

                        left += 1;

                        col.VisibleIndex = left;
                        col.OptionsColumn.AllowEdit = true;
                    }
                    catch
                    {
                        col.Caption = "Error";
                        col.Visible = false;
                    }

                    totalwith += 60;
                }
            }

            // These names go straight to the column indexer, so the columns must exist in the
            // grid. Their setting here overrides the read-only flag set at the top of the loop.
            this.grid.ViewGrid.Columns["PR_TOTAL_PRODUCT_VOLUME"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["PR_HS_VTYC"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["PR_PERSON_PARTICIPATE"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["CODE_MNGT"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Starts from the current culture's name for the month number. A localized text, keyed by
        /// form name plus "_" plus that name, replaces it only when the language is "EN" and the
        /// upper-cased name is exactly one of the two-digit strings "01" to "12". In every other
        /// case the culture's month name is returned unchanged.
        /// </summary>
        private string GetMonthCaption(string formName, int month)
        {
            string monthName = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month).ToString();
            if (((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).Language != "VN")
            {
                if (((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).Language == "EN")
                {
                    switch (monthName.ToUpper())
                    {
                        case "01":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                        case "02":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                        case "03":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                        case "04":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                        case "05":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                        case "06":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                        case "07":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                        case "08":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                        case "09":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                        case "10":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                        case "11":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                        case "12":
                            monthName = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(formName + "_" + monthName, "Thống kê thời gian sử dụng vật tư năm ");
                            break;
                    }
                }
            }

            return monthName;
        }

        /// <summary>
        /// The year list from the business object must hold boxed Int32 values. IndexOf compares
        /// against an int here, and cboYear_ComboChange casts the selected item back to Int32. If
        /// the current year is not in the list, IndexOf gives -1.
        /// </summary>
        private void LoadComboYear(int startYear)
        {
            System.Collections.ArrayList lstyear = GARRERIA.HRMBusiness.PR_ITEM.Pr_Sa_Qty_Year.GetYears(startYear);
            this.cboYear.Set(lstyear);
            this.cboYear.ComboBox.SelectedIndex = lstyear.IndexOf(DateTime.Today.Year);
        }

        /// <summary>
        /// The first call only creates the business object and makes it the base DataObject,
        /// without loading rows. Every later call sets FormName and the date parameters once (while
        /// FormName is still empty), then pushes the filter values and reloads.
        /// </summary>
        public override void LoadData()
        {
            if (mobject == null)
            {
                base.DataObject = new GARRERIA.HRMBusiness.PR_ITEM.Pr_Sa_Qty_Year(GARRERIAMain, true);
                mobject = base.DataObject as GARRERIA.HRMBusiness.PR_ITEM.Pr_Sa_Qty_Year;
            }
            else
            {
                if (mobject.FormName == string.Empty)
                {
                    mobject.FormName = this.Name;

                    mobject.ParaSQL = new Hashtable();
                    // The date is written as yyyy-MM-dd, wrapped in a "Date" marker on each side.
                    // cboYear_ComboChange rewrites these two keys in the same format.
                    mobject.ParaSQL.Add("_day_start", "Date" + dayStart.ToString("yyyy-MM-dd") + "Date");
                    mobject.ParaSQL.Add("_day_end", "Date" + dayEnd.ToString("yyyy-MM-dd") + "Date");
                }

                mobject.Day_Start = dayStart;
                mobject.Day_End = dayEnd;
                mobject.PrOrgId = prOrgId;
                mobject.ItemId = itemId;
                mobject.TimeKeepingType = TypeData;
                base.DataObject.LoadData();
            }
        }

        /// <summary>
        /// mobject must already exist. Columns are registered from the business object's field info
        /// before BindData attaches the data. Only PR_TT_1 to PR_TT_12 are set up as number
        /// columns, and those are the month columns LoadLayout later captions.
        /// </summary>
        public void BindGrid()
        {
            this.grid.CreateGrid(mobject.DataSet, mobject.DataTableTmp, mobject.TableNameTmp);
            this.grid.SetTextColumn(mobject.GetFieldInfo("PR_ORGANIZATION_ID"), false, true);
            this.grid.SetTextColumn(mobject.GetFieldInfo("PR_SYEAR"), false, true);
            this.grid.SetLookupTextColumn(mobject.GetFieldInfo("FULLNAME"), true);
            this.grid.SetTextColumn(mobject.GetFieldInfo("CODE_EMP"), false, true);
            this.grid.SetLookupTextColumn(mobject.GetFieldInfo("PR_ORG_NAME"));

            this.grid.SetTextColumn(mobject.GetFieldInfo("CODE_MNGT"), false, true);
            this.grid.SetLookupTextColumn(mobject.GetFieldInfo("PR_SM_GROUP_NAME"));

            this.grid.SetTextColumn(mobject.GetFieldInfo("PR_SM_GROUP_ID"), false, true);

            for (Int32 i = 1; i <= 12; i += 1)
            {
                this.grid.SetNumberColumn(mobject.GetFieldInfo("PR_TT_" + i.ToString()), 2);
            }

            this.grid.SetTextColumn(mobject.GetFieldInfo("PR_TOTAL_PRODUCT_VOLUME"), false, true);
            this.grid.SetTextColumn(mobject.GetFieldInfo("PR_HS_VTYC"), false, true);
            this.grid.SetTextColumn(mobject.GetFieldInfo("PR_PERSON_PARTICIPATE"), false, true);
            this.grid.BindData();
        }

        /// <summary>
        /// Called when a lookup column is edited. The field name selects which list is opened and
        /// which related cells are filled. Each pair of string arrays is matched by position: on a
        /// FULLNAME pick, the third entry in each array pairs PR_SM_GROUP_NAME with PR_GROUP_NAME.
        /// Any exception goes to the main exception manager rather than to a message box.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                object objValue = sendgrid.GetValue(nrow, ncol);
                switch (ncol.FieldName.ToUpper())
                {
                    //Phòng ban
                    case "PR_ORG_NAME":
                        base.ProcessLookupColumn(sendgrid, textbox, "Pr_Organization", "_list_organization", nrow, ncol, new string[] { "CODE_MNGT" }, new string[] { "CODE_MNGT" });
                        break;
                    case "FULLNAME":
                        // The employee list key is built by appending the user's organisation IDs,
                        // formatted by PopulateString, so the lookup list depends on the current
                        // user.
                        base.ProcessLookupColumn(sendgrid, textbox, "Pr_Employee", "_list_employee" + GARRERIABase.Utilities.Functions.PopulateString(base.GARRERIAMain.UserInfo.ListPrOrganizationID), nrow, ncol, new string[] { "CODE_EMP", "PR_ORG_NAME", "PR_SM_GROUP_NAME" }, new string[] { "CODE_EMP", "PR_ORG_NAME", "PR_GROUP_NAME" });
                        break;

                    case "PR_SM_GROUP_NAME": base.ProcessLookupColumnTree(sendgrid, textbox, "Pr_Sm_Group", "_list_organization", nrow, ncol, new string[] { "PR_SM_GROUP_ID" }, new string[] { "PR_SM_GROUP_ID" });
                        break;
                }
            }
            catch (Exception Err)
            {

                this.GARRERIAMain.ExceptionManager.ProcessException(Err);
            }


        }

        public override void SetControls()
        {
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return HRMSystems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region Events handling.

        /// <summary>
        /// Wired to the cmdUpdateRows button, and only reloads the rows with the current filter
        /// values.
        /// </summary>
        private void cmdUpdateRows_Click(object sender, System.EventArgs e)
        {
            LoadData();
        }


        /// <summary>
        /// The date parameters are rewritten only if LoadData has already created ParaSQL. The new
        /// year is set on the business object before the reload, so the reload uses it.
        /// </summary>
        private void cboYear_ComboChange(object sender, ComboChangedEventArgs e)
        {
            myear = (Int32)cboYear.ComboBox.SelectedItem;
            if (mobject.ParaSQL != null)
            {
                mobject.ParaSQL["_day_start"] = "Date" + dayStart.ToString("yyyy-MM-dd") + "Date";
                mobject.ParaSQL["_day_end"] = "Date" + dayEnd.ToString("yyyy-MM-dd") + "Date";
            }


            mobject.year = myear;

            this.LoadData();
        }

        /// <summary>
        /// AddNews reports a refusal through the error string, which is shown. Exceptions are shown
        /// by their message only.
        /// </summary>
        public override void NewRecord()
        {
            try
            {
                string strErrorMessage = string.Empty;

                if (!mobject.AddNews(ref strErrorMessage))
                {
                    GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(strErrorMessage);
                }
            }
            catch (Exception Err)
            {
                GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(Err.Message);
            }
        }

        /// <summary>
        /// Wired to the cmdNewRecord button. It runs the base expression calculation and shows any
        /// exception message.
        /// </summary>
        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                this.ExpressionCalculation();
            }
            catch (Exception Err)
            {

                GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(Err.Message);
            }

        }

        /// <summary>
        /// Wired to the cmdDetail button. When the menu dialog returns OK, data is copied only if
        /// the chosen year differs from the current year. Choosing the same year shows the
        /// localized error message.
        /// </summary>
        private void cmdCopyData_Click(object sender, EventArgs e)
        {
            try
            {
                FrmPr_Sa_Qty_Year_Menu frmMenu = new FrmPr_Sa_Qty_Year_Menu(base.GARRERIAMain);
                if (frmMenu.ShowDialog() == DialogResult.OK)
                {
                    if (frmMenu.year != myear)
                    {
                        bool b = mobject.CopyData(frmMenu.year);
                    }
                    else
                    {
                        GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("HR_PR_SA_QTY_YEAR_ERR_COPYDATA"));
                    }
                }
            }
            catch (Exception Err)
            {

                GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(Err.Message);
            }


        }

        /// <summary>
        /// Wired to the cmdCopyData button. Unsaved changes must be settled first: Yes saves them,
        /// Cancel stops, and any other answer restores the rows. The detail form then opens modally
        /// for the current type and year, and the grid is reloaded only if that form reports an
        /// update.
        /// </summary>
        private void cmdUpdateRows_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (base.DataObject.HasChanged())
                {
                    DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("HR.ASSIGNMENT.SHIFTS.DATA.CHANGE",
                       "Bạn có thay đổi dữ liệu. Cần ghi nhận trước khi xem chi tiết?"));

                    if (result == DialogResult.Yes)
                    {
                        UpdateRecord();
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                        RestoreRecord();
                }

                FrmPr_Sa_Qty_Year_Detail_EditList frmEdit = new FrmPr_Sa_Qty_Year_Detail_EditList(base.GARRERIAMain, mtypedata, myear)
                {
                    MdiParent = null
                };
                DialogResult selectedresult = frmEdit.ShowDialog(this);
                if (frmEdit.IsUpdate)
                {
                    LoadData();
                }
            }
            catch (Exception Err)
            {

                GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(Err.Message);
            }

        }

        /// <summary>
        /// Rereads the sheet at the new index from the file chosen in the dialog. It depends on
        /// cmdFileName_Click having created mFilterFileDialog. Any failure is shown as a message,
        /// and the old table is then kept.
        /// </summary>
        private void cboSheetName_ComboChange(object sender, EventArgs e)
        {
            try
            {
                sheetindex = cboSheetName.ComboBox.ItemIndex;
                DataTable mData = GARRERIAShareBusiness.Common.ImportBase.GetSheetData2007(mFilterFileDialog.FileName, sheetindex);
                if (tblExcelColumn != null)
                    tblExcelColumn = null;
                tblExcelColumn = mData;
            }
            catch (Exception ex)
            {
                GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Wired to the cmdImport button. A new dialog is created on each click, and its FileOk
        /// handler checks the file. The sheet combo and the import-run button are enabled whatever
        /// the dialog returns, so the import handler relies on mPathFile being empty to stop.
        /// </summary>
        private void cmdFileName_Click(object sender, EventArgs e)
        {

            try
            {
                mFilterFileDialog = new OpenFileDialog();
                mFilterFileDialog.Filter = "Excel Files(*.xlsx)|*.xlsx";
                mFilterFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.mFilterFileDialog_FileOk);
                mFilterFileDialog.Title = base.GARRERIAMain.ResourceManager.GetLocalizedText("Bạn hãy chọn tập tin EXCEL", "Chọn tập tin EXCEL");
                DialogResult dialogResult = mFilterFileDialog.ShowDialog();
                this.cboSheetName.ComboBox.Enabled = true;
                this.cmdDelete.Enabled = true;
            }
            catch (Exception Err)
            {

                this.GARRERIAMain.ExceptionManager.ProcessException(Err);
            }


        }

        /// <summary>
        /// A missing file only shows a message, and the path fields keep their earlier values. For
        /// an existing file, the extension is taken from the last dot onward: for "book.xlsx" the
        /// dot is at 4, so Substring(4, 5) gives ".xlsx". The sheet list is then loaded and the
        /// first sheet selected.
        /// </summary>
        private void mFilterFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!System.IO.File.Exists(mFilterFileDialog.FileName))
                {
                    GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("Tập tin EXCEL đã chọn không tồn tại!"));
                }
                else
                {
                    mPathFile = mFilterFileDialog.FileName;
                    int position = mFilterFileDialog.FileName.LastIndexOf('.');
                    gstrFileName = mFilterFileDialog.FileName.Substring(position, mFilterFileDialog.FileName.Length - position);
                    cboSheetName.Set(GARRERIA.ShareBusiness.Common.ImportBase.GetNewSheetExcel(mPathFile));
                    cboSheetName.ComboBox.ItemIndex = 0;
                    sheetindex = 0;

                }
            }
            catch (Exception Err)
            {

                this.GARRERIAMain.ExceptionManager.ProcessException(Err);
            }

        }

        /// <summary>
        /// Wired to the cmdDelete button. It needs an accepted file path, reads the selected sheet
        /// when the file is .xlsx, and imports the rows if any were read. Every exit path hides and
        /// disposes the wait dialog before showing a message.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.WaitDialogForm dlg;

            dlg = new DevExpress.Utils.WaitDialogForm("...Chương trình đang thực hiện...", base.GARRERIAMain.ResourceManager.GetLocalizedText("Đang xử lý", "Đang xử lý"), new Size(300, 50));

            try
            {
            
                if (mPathFile.Length == 0)
                {
                    dlg.Hide();
                    dlg.Dispose();
                    this.Cursor = Cursors.Default;
                   
                    GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("Định dạng tập tin Excel không hợp lệ!"));
                    return;
                }

                // With no sheet selected, this block is skipped and tblExcelColumn keeps whatever
                // cboSheetName_ComboChange last loaded. That table is then imported if it has
                // rows.
                if (cboSheetName.ComboBox.ItemIndex >= 0)
                {
                    string strErrMsg = string.Empty;
                    DataTable Data = new DataTable();
                    if (gstrFileName == ".xlsx")
                    {
                        // Builds the file name without folder or extension for the caption. For
                        // example, "in\book.xlsx" has length 12 and its last backslash at 2, so
                        // Substring(3, 12 - 5 - 2 - 1 = 4) gives "book".
                        int position = mPathFile.LastIndexOf('\\');
                        string Title = "Đang thực hiện đọc tập tin ..." + mPathFile.Substring(position + 1, mPathFile.Length - gstrFileName.Length - position - 1);

                        dlg.SetCaption(Title);
                       
                        sheetindex = cboSheetName.ComboBox.ItemIndex;
                        List<string> listError = new List<string>();
                        Hashtable hashColumnName = new Hashtable();
                        // The sheet number passed here is one-based, hence ItemIndex + 1, while
                        // sheetindex and GetSheetData2007 use the zero-based index.
                        Data = GARRERIAShareBusiness.Common.ImportBase.ExcelToDataTable(mFilterFileDialog.FileName, cboSheetName.ComboBox.ItemIndex + 1, true, out strErrMsg, hashColumnName, listError);
                    }

                    if (tblExcelColumn != null)
                        tblExcelColumn = null;

                    // For a non-.xlsx extension, Data is still the new empty table, so the row
                    // check below fails and the "no data" message is shown.
                    tblExcelColumn = Data;
                    tblExcelColumn.TableName = Data.TableName;

                    // Errors found in the sheet's contents are shown, but the rows that were read
                    // are still imported below.
                    if (strErrMsg != string.Empty)  // Hiển thị lỗi nội dung của file excel
                    {
                        GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(strErrMsg);
                    }
                   
                }

                if (tblExcelColumn != null && tblExcelColumn.Rows.Count > 0)
                {
                    try
                    {
                        dlg.SetCaption("Đang dữ liệu vào chương trình ...");

                        try
                        {
                            // A true result closes the wait dialog without any message. A false
                            // result or an exception shows the localized failure text, and for an
                            // exception the full exception text is added.
                            if (mobject.Import_Hr_Shift_Plan(tblExcelColumn))
                            {
                                dlg.Hide();
                                dlg.Dispose();
                                this.Cursor = Cursors.Default;

                            }
                            else
                            {
                                dlg.Hide();
                                dlg.Dispose();
                                this.Cursor = Cursors.Default;
                                GARRERIABase.Utilities.GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("Nhập dữ liệu từ file EXCEL bị lỗi! Vui lòng kiểm tra lại."));
                            }

                        }
                        catch (Exception Err)
                        {

                            dlg.Hide();
                            dlg.Dispose();
                            this.Cursor = Cursors.Default;

                            GARRERIABase.Utilities.GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("Nhập dữ liệu từ file EXCEL bị lỗi! Vui lòng kiểm tra lại.") + "\n" + Err.ToString());
                        }
                    }
                    catch (Exception captionErr)
                    {
                        dlg.Hide();
                        dlg.Dispose();
                        this.Cursor = Cursors.Default;
                        GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(captionErr.ToString());
                    }

                    // Returns after any import attempt, so the "no data" message below is reached
                    // only when the table is null or has no rows.
                    return;
                }
               
                dlg.Hide();
                dlg.Dispose();
                GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("Không có dữ liệu để nhập!"));
            }
            catch (Exception exp)
            {
                dlg.Hide();
                dlg.Dispose();
                this.Cursor = Cursors.Default;
                GARRERIABase.Utilities.GARRERIAMessageBox.ShowErrorMessage(exp.ToString());
            }
            
        }
        #endregion

        #region Dispose method.

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// releases its own resources.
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

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Sa_Qty_Year_EditList));
            this.cboYear = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cmdUpdateRows = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdNewRecord = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdDetail = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdCopyData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdDelete = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboSheetName = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdImport = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(4, 116);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1293, 325);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(7, 163);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1287, 137);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1291, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmdDelete);
            this.groupTop.Controls.Add(this.cboSheetName);
            this.groupTop.Controls.Add(this.cmdImport);
            this.groupTop.Controls.Add(this.cmdCopyData);
            this.groupTop.Controls.Add(this.cmdDetail);
            this.groupTop.Controls.Add(this.cmdNewRecord);
            this.groupTop.Controls.Add(this.cmdUpdateRows);
            this.groupTop.Controls.Add(this.cboYear);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1293, 114);
            // 
            // cboYear
            // 
            this.cboYear.BackColor = System.Drawing.Color.Transparent;
            this.cboYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboYear.HelpText = "";
            this.cboYear.LabelLength = 70;
            this.cboYear.LabelText = "Năm";
            this.cboYear.Location = new System.Drawing.Point(5, 12);
            this.cboYear.Margin = new System.Windows.Forms.Padding(4);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(316, 27);
            this.cboYear.TabIndex = 4;
            this.cboYear.Text = "Năm";
            this.cboYear.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboYear_ComboChange);
            // 
            // cmdUpdateRows
            // 
            this.cmdUpdateRows.HelpText = "";
            this.cmdUpdateRows.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdUpdateRows.ImageOptions.Image")));
            this.cmdUpdateRows.Location = new System.Drawing.Point(988, 11);
            this.cmdUpdateRows.Margin = new System.Windows.Forms.Padding(4);
            this.cmdUpdateRows.Name = "cmdUpdateRows";
            this.cmdUpdateRows.Size = new System.Drawing.Size(151, 28);
            this.cmdUpdateRows.TabIndex = 12;
            this.cmdUpdateRows.Text = "Xem chi tiết";
            this.cmdUpdateRows.ToolTip = "Cập nhật lại danh sách";
            this.cmdUpdateRows.Click += new System.EventHandler(this.cmdUpdateRows_Click);
            // 
            // cmdNewRecord
            // 
            this.cmdNewRecord.HelpText = "";
            this.cmdNewRecord.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdNewRecord.ImageOptions.Image")));
            this.cmdNewRecord.Location = new System.Drawing.Point(1147, 10);
            this.cmdNewRecord.Margin = new System.Windows.Forms.Padding(4);
            this.cmdNewRecord.Name = "cmdNewRecord";
            this.cmdNewRecord.Size = new System.Drawing.Size(141, 30);
            this.cmdNewRecord.TabIndex = 13;
            this.cmdNewRecord.Text = "Phát sinh dữ liệu";
            this.cmdNewRecord.ToolTip = "Phát sinh dữ liệu tự động";
            this.cmdNewRecord.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // cmdDetail
            // 
            this.cmdDetail.HelpText = "";
            this.cmdDetail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDetail.ImageOptions.Image")));
            this.cmdDetail.Location = new System.Drawing.Point(582, 11);
            this.cmdDetail.Margin = new System.Windows.Forms.Padding(4);
            this.cmdDetail.Name = "cmdDetail";
            this.cmdDetail.Size = new System.Drawing.Size(157, 28);
            this.cmdDetail.TabIndex = 14;
            this.cmdDetail.Text = "Lập chi tiết bộ phận";
            this.cmdDetail.ToolTip = "Lập chi tiết theo từng bộ phận";
            this.cmdDetail.Click += new System.EventHandler(this.cmdCopyData_Click);
            // 
            // cmdCopyData
            // 
            this.cmdCopyData.HelpText = "";
            this.cmdCopyData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdCopyData.ImageOptions.Image")));
            this.cmdCopyData.Location = new System.Drawing.Point(747, 11);
            this.cmdCopyData.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCopyData.Name = "cmdCopyData";
            this.cmdCopyData.Size = new System.Drawing.Size(108, 28);
            this.cmdCopyData.TabIndex = 15;
            this.cmdCopyData.Text = "Copy dữ liệu";
            this.cmdCopyData.Click += new System.EventHandler(this.cmdUpdateRows_Click_1);
            // 
            // cmdDelete
            // 
            this.cmdDelete.HelpText = "";
            this.cmdDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDelete.ImageOptions.Image")));
            this.cmdDelete.Location = new System.Drawing.Point(1296, 10);
            this.cmdDelete.Margin = new System.Windows.Forms.Padding(4);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(108, 30);
            this.cmdDelete.TabIndex = 16;
            this.cmdDelete.Text = "Xóa";
            this.cmdDelete.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // cboSheetName
            // 
            this.cboSheetName.BackColor = System.Drawing.Color.Transparent;
            this.cboSheetName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboSheetName.HelpText = "";
            this.cboSheetName.IsChanged = true;
            this.cboSheetName.LabelLength = 94;
            this.cboSheetName.LabelText = "Vị trí sheet ";
            this.cboSheetName.Location = new System.Drawing.Point(5, 44);
            this.cboSheetName.Margin = new System.Windows.Forms.Padding(4);
            this.cboSheetName.Name = "cboSheetName";
            this.cboSheetName.Size = new System.Drawing.Size(315, 29);
            this.cboSheetName.TabIndex = 17;
            this.cboSheetName.Text = "Vị trí sheet ";
            this.cboSheetName.ComboChange += new System.EventHandler(this.cboSheetName_ComboChange);
            // 
            // cmdImport
            // 
            this.cmdImport.HelpText = "";
            this.cmdImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdImport.ImageOptions.Image")));
            this.cmdImport.Location = new System.Drawing.Point(331, 45);
            this.cmdImport.Margin = new System.Windows.Forms.Padding(4);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(112, 28);
            this.cmdImport.TabIndex = 18;
            this.cmdImport.Text = "Nhập excel";
            this.cmdImport.Click += new System.EventHandler(this.cmdFileName_Click);
            // 
            // FrmPr_Sa_Qty_Year_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1293, 444);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmPr_Sa_Qty_Year_EditList";
            this.Text = "Planning volume of staff";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIASingleComboCom cboYear;
        private GARRERIAButton cmdUpdateRows;
        private GARRERIAButton cmdNewRecord;
        private GARRERIAButton cmdDetail;
        private GARRERIAButton cmdCopyData;
        private GARRERIAButton cmdDelete;
        private GARRERIAComboCom cboSheetName;
        private GARRERIAButton cmdImport;
    }
}

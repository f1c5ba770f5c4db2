/*
 * Shows a list of asset cards in a DevExpress grid over an Hr_Assets_V3 data object. The user can
 * narrow the rows by report period, date range, a supplier check list and several text boxes, and
 * can open the edit, print and Excel export actions. Each filter builds a SQL condition string,
 * stores it in the data object's Condittion property and calls the object's LoadData, so the grid
 * shows whatever that reload returns. The period combo writes its start and end dates into the two
 * date controls, and DataFilter reads them back when no other filter is given. The btnExcel export
 * queries the Asset_Card table directly rather than the filtered grid rows, and writes it in files
 * of at most 50 data rows, with headers taken from the grid's visible columns.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.ASSET_V2;
using GARRERIA.HRMUI.Systems;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using System.IO;

using Excel = Microsoft.Office.Interop.Excel;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.HR;
using System.ComponentModel;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace GARRERIA.HRMUI.ASSET_V2
{
    /// <summary>
    /// Danh sách thiết bị 
    /// </summary>
    public class FrmHr_Assets_V3_List : FrmDataList
    {
        #region -- Field --
        private const string MSG_EXPORTING = "Đang kết xuất... Xin vui lòng chờ...";
        private const string TITLE_EXPORT_EXCEL = "Kết xuất ra File Excel";
        private const string MSG_OPEN_FILE = "Bạn có muốn mở file vừa kế xuất không?";
        private const string MSG_OPEN_FILE_ERROR = "Không mở được file vừa kết xuất.";

        #region -- Declare Variables, Objects --
        /// <summary>Sheet index</summary>
        public int sheetindex = 0;
        /// <summary>Sheet column</summary>
        public DataTable tblExcelColumn;

        #endregion

        #region -- Fields UI --
        #region -- Declare Controls, Components --
        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// DataFilter maps these text boxes to query columns: txtCode to NUM_KSX, txtCode_Ksx to
        /// FDKBSD_OLD, txtDateCreate to KSOAT, garreriaTextCom2 to FDCODE, garreriaTextCom3 to
        /// FDTEXT_SEARCH, txtKey to KEY_ADD_SEARCH and txtSupply_Form to FDTINHTRANG. Check that
        /// mapping before changing a label. All seven are set to CharacterCasing.Upper in
        /// InitComponent, so typed text already arrives in upper case.
        /// </summary>
        private GARRERIATextCom txtKey;
        private GARRERIADateCom garreriaDateCom1;
        private GARRERIADateCom garreriaDateCom2;
        private GARRERIASingleComboCom cbRePeriod;
        private GARRERIAButton garreriaButton2;
        private GARRERIATextCom txtCode;
        private GARRERIATextCom txtDateCreate;
        private GARRERIATextCom txtCode_Ksx;
        private GARRERIATextCom garreriaTextCom2;
        private GARRERIATextCom garreriaTextCom3;
        private GARRERIAButton btnExcel;
        private GARRERIACheckListCom garreriaCheckListCom1;
        private GARRERIATextCom txtSupply_Form;
        private GARRERIAButton btnKSeri;
        #endregion

        private string mFileImport = string.Empty;
        public string mPathFile = string.Empty;
        private string mMemId_Import = string.Empty;
        #endregion
        #region -- Constructors --
        /// <summary>
        /// 
        /// </summary>
        public FrmHr_Assets_V3_List()
        {
            #region -- Init Components --
            // Only the controls are built here; no grid binding, layout or data load takes place
            // in this constructor.
            InitComponent();
            #endregion
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHr_Assets_V3_List(GARRERIAMain ftsmain)
            : base(ftsmain, GetGARRERIA.HR_ASSET_CARD())
        {
            #region -- Init Components --
            // Controls must exist before the steps below run, because bt_ComboSupply_Load fills
            // garreriaCheckListCom1 and the period setup fills cbRePeriod. Unlike the other two
            // data constructors, this one does not call ConfigAction.
            InitComponent();
            #endregion
            #region -- Load Data with Config --
            BindGrid();
            ConfigGrid();
            LoadLayout();
            // Passing today as both bounds selects the first report period whose range contains
            // today.
            InitCombo_Period(DateTime.Today, DateTime.Today);
            // The supplier check list is filled from the SUPPLY_SIGN table of DataObject.DataSet,
            // so that table must already be loaded.
            bt_ComboSupply_Load();
            #endregion
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftsmain">
        /// The ftsmain.
        /// </param>
        /// <param name="mCondition">
        /// The m condition.
        /// </param>
        /// <param name="showDialog">
        /// The show dialog.
        /// </param>
        public FrmHr_Assets_V3_List(GARRERIAMain ftsmain, string mCondition, bool showDialog)
            : base(ftsmain, GetGARRERIA.HR_ASSET_CARD(), showDialog)
        {
            #region -- Init Components --
            // This constructor adds ConfigAction but skips the period combo. After the setup steps
            // it stores mCondition on the data object and reloads it, so the grid opens already
            // restricted to that condition.
            InitComponent();
            #endregion
            #region -- Load Data with Config --
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            bt_ComboSupply_Load();
            #endregion

            ((Hr_Assets_V3)base.DataObject).Condittion = mCondition;
            ((GARRERIA.Base.Classes.ObjectBase)base.DataObject).LoadData();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        /// <param name="condition"></param>
        /// <param name="val"></param>
        /// <param name="allowempty"></param>
        public FrmHr_Assets_V3_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            #region -- Init Components --
            // Here the base class receives a caller's DataSet, table name, condition, value and
            // empty flag. Neither the period combo nor the supplier check list is filled on this
            // path.
            InitComponent();
            #endregion
            #region -- Load Data with Config --
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            // When the SELECTED_LAST_RECORD_LIST system variable is set, focus moves to the last
            // grid row after the layout loads.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(GetGARRERIA.SELECTED_LAST_RECORD_LIST))
            {
                grid.ViewGrid.FocusedRowHandle = grid.ViewGrid.RowCount - 1;
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Nạp dữ liệu cho đối tượng
        /// </summary>
        public override void LoadData()
        {

            // In PROCESS_EXIT mode the data object is built over the form's DataSet and Condition,
            // so the list works on the data handed in. Otherwise a fresh object is built from
            // GARRERIAMain alone.
            if (Mode == GARRERIAMode.PROCESS_EXIT)
            {
                DataObject = new Hr_Assets_V3(GARRERIAMain, DataSet, Condition, true);
            }
            else
            {
                DataObject = new Hr_Assets_V3(GARRERIAMain);
            }
        }
        /// <summary>
        /// Nạp lưới
        /// </summary>
        public override void BindGrid()
        {
            try
            {

                // The grid is created over the data object's data set and table first; every
                // Set*Column call below then configures one field of that table.
                grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ID), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.CODE), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_TYPE_CODE), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_TYPE_NAME), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.NAME), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_GROUP_NAME), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_BRAND_NAME), true, true);
                // ASSET_CONVERT_CODE and ASSET_CONVERT_LIST_ID both look up the ASSET_CONVERT_LIST
                // table. The first pairs code with code; the second pairs FDNAME with FDID, so the
                // cell holds the id and shows the name.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CONVERT_CODE), DataObject.DataSet.Tables[GetTableName.ASSET_CONVERT_LIST],
                    Hr_Asset_Convert_List.FDASSET_CONVERT_CODE, Hr_Asset_Convert_List.FDASSET_CONVERT_CODE, ComboComType.NameOnly, false);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CONVERT_LIST_ID), DataObject.DataSet.Tables[GetTableName.ASSET_CONVERT_LIST],
                    Hr_Asset_Convert_List.FDNAME, Hr_Asset_Convert_List.FDID, ComboComType.NameOnly, false);
                // This lookup list comes from Asset_Convert_Id.Get_Asset_Convert_Id, not from a
                // table in DataObject.DataSet; the same holds for ASSET_CARD_STATUS_ID further
                // down.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CONVERT_ID), ShareBusiness.HR.Asset_Convert_Id.Get_Asset_Convert_Id(GARRERIAMain), false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_STATUS_NAME), false, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_STATUS_CODE), false, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.CODE_OLD), true, true);

                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.STOCK_NO), true, true);

                grid.SetDateColumn(DataObject.GetFieldInfo(GetGARRERIA.CREATE_DATE), "", "");
                // Creator ids are resolved against the PERSON_SIGN table, showing FDMEM_NAME.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GetGARRERIA.CREATE_BY), DataObject.DataSet.Tables[GetTableName.PERSON_SIGN], GetGARRERIA.FDMEM_NAME, GetGARRERIA.CREATE_BY, ComboComType.NameOnly, true);
                grid.SetNumberColumn(DataObject.GetFieldInfo(GetGARRERIA.QUANTITY), 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.NUM_KSX), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.FDKSERI), true, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_STATUS_ID), ShareBusiness.HR.Asset_Card_Status.Get_Asset_Card_Status(GARRERIAMain), true);
                // The FDUNITID and ASSET_CARD_UNIT_ID lookups read the MONET_UNIT and
                // ASSET_CARD_UNIT tables. Every table named through GetTableName here must be
                // present in DataObject.DataSet before BindGrid runs.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GetGARRERIA.FDUNITID), DataObject.DataSet.Tables[GetTableName.MONET_UNIT], GetGARRERIA.FDNAME, GetGARRERIA.FDID, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_UNIT_ID), DataObject.DataSet.Tables[GetTableName.ASSET_CARD_UNIT], GetGARRERIA.FDNAME, GetGARRERIA.ASSET_CARD_UNIT_ID, ComboComType.NameOnly, true);

                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.WARRANTY), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ORIGIN_ID), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ORIGIN_NAME), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ORIGIN_CODE), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.SUPPLY_FORM), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.LICENSE_NO), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.LICENSE_NUMBER), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.CONTACT_NO), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.GNAME), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.GCODE), true, true);
                grid.SetDateColumn(DataObject.GetFieldInfo(GetGARRERIA.WARRANTY_START), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(GetGARRERIA.WARRANTY_END), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(GetGARRERIA.DISPOSAL_EXPIRY_DATE), "", "");

                grid.SetNumberColumn(DataObject.GetFieldInfo(GetGARRERIA.WARRANTY_LEVEL));
                grid.SetNumberColumn(DataObject.GetFieldInfo(GetGARRERIA.YEAR_WARRANTY_END));
                grid.SetNumberColumn(DataObject.GetFieldInfo(GetGARRERIA.MONTH_WARRANTY_END));

                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.CREDIT), true, true);
                grid.SetNumberColumn(DataObject.GetFieldInfo(GetGARRERIA.PRICE));
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.IP), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ADRESS), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.CONFIG), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.CONNECTING), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.MANAGE), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ADDRESS), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.POSITION), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.STATUS), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.NOTES), false, false);
                grid.SetDateColumn(DataObject.GetFieldInfo(GetGARRERIA.DATE_START_DAY), "", "");
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_OWNER_LOCATION), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CODE_OLD), false, false);
                grid.SetDateColumn(DataObject.GetFieldInfo(GetGARRERIA.KDDATE), "", "");
                // Unlike the id-based combos, both column arguments here are FDNAME of the
                // SUPPLIER table, so the cell value is matched by supplier name;
                // NAME_MANAGEMENT_COMPANY below works the same way.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GetGARRERIA.NAME_MAINTENANCE_COMPANY), DataObject.DataSet.Tables[GetTableName.SUPPLIER],
                                GetGARRERIA.FDNAME, GetGARRERIA.FDNAME, ComboComType.NameOnly, false);
                // SUPPLY_SIGN is the same table that feeds the supplier check list; here it is
                // paired on FDEMPLOYMENT_ID and FDCOL_78, as is START_LIFT_ID below.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_SUPPLY_USER_ID), DataObject.DataSet.Tables[GetTableName.SUPPLY_SIGN], GetGARRERIA.FDEMPLOYMENT_ID, GetGARRERIA.FDCOL_78, ComboComType.NameOnly, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.KDNO), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_SUPPLY_USER_NAME), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_SUPPLY_USER_CODE), true, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GetGARRERIA.NAME_MANAGEMENT_COMPANY), DataObject.DataSet.Tables[GetTableName.SUPPLIER],
                                GetGARRERIA.FDNAME, GetGARRERIA.FDNAME, ComboComType.NameOnly, false);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GetGARRERIA.START_LIFT_ID), DataObject.DataSet.Tables[GetTableName.SUPPLY_SIGN], GetGARRERIA.FDEMPLOYMENT_ID, GetGARRERIA.FDCOL_78, ComboComType.NameOnly, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.NUM_IS_DAY), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.START_LIFT_NAME), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.START_LIFT_CODE), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.COTET_IMPORT), false, false);
                grid.SetDateColumn(DataObject.GetFieldInfo(GetGARRERIA.DATE_USER_MANUAL), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(GetGARRERIA.DATE_ALLOCATION), "", "");
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.IMPLEMENTER), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.NAME_EQUIPMENT), false, false);
                grid.SetDateColumn(DataObject.GetFieldInfo(GetGARRERIA.DATE_HR_USE), "", "");
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.NETWORK_CONNECTION), true, true);
                grid.SetNumberColumn(DataObject.GetFieldInfo(GetGARRERIA.NUM_YEAR_TO_DAY));
                grid.SetCheckColumn(DataObject.GetFieldInfo(GetGARRERIA.ASSET_CARD_LIQUIDATION));
                grid.SetTextColumn(DataObject.GetFieldInfo(GetGARRERIA.NUMBER_IDENTIFICATION), true, true);
                // CC_TIME is the one date-time column and is shown in GetGARRERIA.DDMMYYYY format.
                grid.SetDateTimeColumn(DataObject.GetFieldInfo(GetGARRERIA.CC_TIME), GetGARRERIA.DDMMYYYY);
                // Data is bound only after every column has been configured, so the column
                // settings apply to the bound grid.
                grid.BindData();
            }
            catch (Exception ex) { throw ex; }
        }

        #region Combo
        #region ComboMain
        private void bt_ComboSupply_Load()
        {
            // The check list takes its keys from FDID and its text from FDNAME. The
            // comma-separated ids it returns become the supplier IN list in DataFilter.
            garreriaCheckListCom1.Set(GARRERIAMain, DataObject.DataSet, GetTableName.SUPPLY_SIGN, GetGARRERIA.FDID, GetGARRERIA.FDNAME);
        }
        #endregion
        #region Method-Global
        /// <summary>
        /// Nạp danh sách kỳ báo cáo
        /// </summary>
        /// <param name="dateStart"></param>
        /// <param name="dateEnd"></param>
        private void InitCombo_Period(System.DateTime dateStart, System.DateTime dateEnd)
        {
            // The periods come from ReportPeriod.LoadReportPeriod and are scanned in combo order.
            // The first period with DayStart not after dateStart and DayEnd not before dateEnd is
            // selected. If a month period comes before the quarter that contains it, the month
            // wins; if no period covers the range, the selection stays as it was.
            System.Collections.ArrayList periods = Base.Systems.ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cbRePeriod.Set(periods);
            for (int i = 0; i < cbRePeriod.ComboBox.Properties.Items.Count; i++)
            {
                Base.Systems.ReportPeriod period = (Base.Systems.ReportPeriod)cbRePeriod.ComboBox.Properties.Items[i];
                if (period.DayStart <= dateStart)
                {
                    if (period.DayEnd >= dateEnd)
                    {
                        cbRePeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbRePeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            WaitDialogForm form = null;
            try
            {
                // The wait dialog stays up while the data object reloads. It is hidden on success,
                // and hidden and disposed when a GARRERIAException is caught.
                form = new WaitDialogForm(LanguageManager.PLEASE_WAIT, GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceManager.Loading__, GARRERIAResourceManager.LOADING), new Size(300, 60));
                Base.Systems.ReportPeriod period = (Base.Systems.ReportPeriod)cbRePeriod.ComboBox.SelectedItem;
                // Selecting a period copies its start into garreriaDateCom2 and its end into
                // garreriaDateCom1. DataFilter later reads the range back from these controls.
                garreriaDateCom2.DateTime.EditValue = period.DayStart;
                garreriaDateCom1.DateTime.EditValue = period.DayEnd;

                // The five parts join into " (" + CREATE_DATE column + " >= 'start' " + " and
                // CREATE_DATE column <= 'end' " + ") ". Both bounds are inclusive and both dates
                // are formatted with GetStringFormat.DATE_SQL. This condition replaces any earlier
                // one rather than being combined with it.
                string[] a = new string[5];
                a[0] = " (";
                a[1] = GetGARRERIA.CREATE_DATE;
                a[2] = " >= '" + Convert.ToDateTime(garreriaDateCom2.DateTime.EditValue).ToString(GetStringFormat.DATE_SQL) + "' ";
                a[3] = " and " + GetGARRERIA.CREATE_DATE + " <= '" + Convert.ToDateTime(garreriaDateCom1.DateTime.EditValue).ToString(GetStringFormat.DATE_SQL) + "' ";
                a[4] = ") ";
                string mResult = string.Concat(a);
                ((Hr_Assets_V3)base.DataObject).Condittion = mResult;
                ((GARRERIA.Base.Classes.ObjectBase)base.DataObject).LoadData();
                // Only GARRERIAException is handled here; any other exception type leaves the
                // method and reaches whatever raised ComboChange.
                form.Hide();
            }
            catch (GARRERIAException ex)
            {
                if (form != null)
                {
                    form.Hide();
                    form.Dispose();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void DataFilter()
        {
            // Builds one condition from every filled input, joined by " and ", then reloads the
            // data object with it. If no input produced a clause, it falls back to the create-date
            // range held in the two date controls. The wait dialog covers the reload, and every
            // exception is reported through ExceptionManager inside this method.
            WaitDialogForm form = null;
            try
            {
                form = new WaitDialogForm(LanguageManager.PLEASE_WAIT, GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceManager.Loading__, GARRERIAResourceManager.LOADING), new Size(300, 60));

                #region Loc theo ngay
                string a = string.Empty;
                // The checked supplier ids are split on GetGARRERIA.PARA_COMMA. Each id has its
                // single quotes doubled and is wrapped in quotes; empty pieces are skipped.
                if (garreriaCheckListCom1.PopupEdit.EditValue != null)
                {
                    string[] supplierIds = Functions.ParseStringbySymbol(garreriaCheckListCom1.PopupEdit.EditValue.ToString().Trim(), GetGARRERIA.PARA_COMMA);

                    // For example, pieces "A", "" and "B'C" give a = "'A','B''C'".
                    for (int i = 0; i < supplierIds.Count(); i++)
                    {
                        string rs = supplierIds[i].Replace("'", "''");
                        // The first non-empty id opens the list without a leading separator; later
                        // ones are appended as ",'id'".
                        if (a.Length == 0)
                        {
                            if (rs.Length > 0)
                            {
                                a = "'" + rs + "'";
                            }
                        }
                        else if (rs.Length > 0)
                        {
                            a = a + ",'" + rs + "'";
                        }
                    }

                }

                // Each text box must hold a string; a null EditValue throws here, and the catch
                // below reports it. Apart from quote doubling, the GetGARRERIA replacements are
                // applied to the search text as they stand.
                string str_code_old = ((string)txtCode_Ksx.Textbox.EditValue).ToString().Trim().Replace(GetGARRERIA.CHARWHITESPACE, GetGARRERIA.C_DAUHOAC).Replace(GetGARRERIA.C_DAUCHMAI, GetGARRERIA.CHARNULL).Replace("'", "''");
                string num_ksx = ((string)txtCode.Textbox.EditValue).ToString().Trim().Replace(GetGARRERIA.CHARWHITESPACE, GetGARRERIA.C_DAUHOAC).Replace(GetGARRERIA.C_DAUCHMAI, GetGARRERIA.CHARNULL).Replace("'", "''");
                string ksoat = ((string)txtDateCreate.Textbox.EditValue).ToString().Trim().Replace(GetGARRERIA.CHARWHITESPACE, GetGARRERIA.C_DAUHOAC).Replace(GetGARRERIA.C_DAUCHMAI, GetGARRERIA.CHARNULL).Replace("'", "''");
                string cod_new = ((string)garreriaTextCom2.Textbox.EditValue).ToString().Trim().Replace(GetGARRERIA.CHARWHITESPACE, GetGARRERIA.C_DAUHOAC).Replace(GetGARRERIA.C_DAUCHMAI, GetGARRERIA.CHARNULL).Replace("'", "''");
                string text_search = ((string)garreriaTextCom3.Textbox.EditValue).ToString().Trim().Replace(GetGARRERIA.CHARWHITESPACE, GetGARRERIA.C_DAUHOAC).Replace(GetGARRERIA.C_DAUCHMAI, GetGARRERIA.CHARNULL).Replace("'", "''");
                string addNew = ((string)txtKey.Textbox.EditValue).ToString().Trim().Replace(GetGARRERIA.CHARWHITESPACE, GetGARRERIA.C_DAUHOAC).Replace(GetGARRERIA.C_DAUCHMAI, GetGARRERIA.CHARNULL).Replace("'", "''");
                string suplyForm = ((string)txtSupply_Form.Textbox.EditValue).ToString().Trim().Replace(GetGARRERIA.CHARWHITESPACE, GetGARRERIA.C_DAUHOAC).Replace(GetGARRERIA.C_DAUCHMAI, GetGARRERIA.CHARNULL).Replace("'", "''");

                // Every clause below opens with " and (", so the first one can be cut off once all
                // are joined.
                string rResult = GetGARRERIA.CHARNULL;
                if (a.Length > 0)
                {
                    // With the list above this adds " and (ASSET_CARD_SUPPLIER_ID column in
                    // ('A','B''C'))".
                    rResult = string.Concat(rResult, " and (" + GetGARRERIA.ASSET_CARD_SUPPLIER_ID + " in (" + a + "))");
                }
                if (num_ksx.Length > 0)
                {
                    // Each text filter is a contains match. The escaped text is wrapped in N'%'
                    // and '%' inside UPPER, so "AB" becomes LIKE '%AB%' against the column, and
                    // the N prefix keeps the text Unicode.
                    rResult = string.Concat(rResult, " and (" + GetGARRERIA.NUM_KSX + " like UPPER(isnull(N'%'+N'" + num_ksx + "' +'%','" + GetGARRERIA.NULL + "')))");
                }
                if (addNew.Length > 0)
                {
                    rResult = string.Concat(rResult, " and (" + GetGARRERIA.KEY_ADD_SEARCH + " like UPPER(isnull(N'%'+N'" + addNew + "' +'%','" + GetGARRERIA.NULL + "')))");
                }
                if (str_code_old.Length > 0)
                {
                    rResult = string.Concat(rResult, " and (" + GetGARRERIA.FDKBSD_OLD + " like UPPER(isnull(N'%'+N'" + str_code_old + "' +'%','" + GetGARRERIA.NULL + "')))");
                }
                if (suplyForm.Length > 0)
                {
                    rResult = string.Concat(rResult, " and (" + GetGARRERIA.FDTINHTRANG + " like UPPER(isnull(N'%'+N'" + suplyForm + "' +'%','" + GetGARRERIA.NULL + "')))");
                }
                if (ksoat.Length > 0)
                {
                    rResult = string.Concat(rResult, " and (" + GetGARRERIA.KSOAT + " like UPPER(isnull(N'%'+N'" + ksoat + "' +'%','" + GetGARRERIA.NULL + "')))");
                }
                if (cod_new.Length > 0)
                {
                    rResult = string.Concat(rResult, " and (" + GetGARRERIA.FDCODE + " like UPPER(isnull(N'%'+N'" + cod_new + "' +'%','" + GetGARRERIA.NULL + "')))");
                }
                if (text_search.Length > 0)
                {
                    rResult = string.Concat(rResult, " and (" + GetGARRERIA.FDTEXT_SEARCH + " like UPPER(isnull(N'%'+N'" + text_search + "' +'%','" + GetGARRERIA.NULL + "')))");
                }
                #endregion
                // Substring(5) removes the first five characters, which is the length of the " and
                // " that each clause opens with; the rest becomes the condition.
                if (rResult.Length > 0)
                {
                    ((Hr_Assets_V3)base.DataObject).Condittion = rResult.Substring(5);
                    ((GARRERIA.Base.Classes.ObjectBase)base.DataObject).LoadData();
                }
                else
                {
                    // With no supplier or text filter, the list is restricted to the create-date
                    // range shown in the two date controls, built the same way as in
                    // cbRePeriod_ComboChange.
                    string[] b = new string[5];
                    b[0] = " (";
                    b[1] = GetGARRERIA.CREATE_DATE;
                    // garreriaDateCom2 holds the range start and garreriaDateCom1 the end, matching
                    // what cbRePeriod_ComboChange writes into them.
                    b[2] = " >= '" + Convert.ToDateTime(garreriaDateCom2.DateTime.EditValue).ToString(GetStringFormat.DATE_SQL) + "' ";
                    b[3] = " and " + GetGARRERIA.CREATE_DATE + " <= '" + Convert.ToDateTime(garreriaDateCom1.DateTime.EditValue).ToString(GetStringFormat.DATE_SQL) + "' ";
                    b[4] = ") ";
                    string mResult = string.Concat(b);
                    ((Hr_Assets_V3)base.DataObject).Condittion = mResult;
                    ((GARRERIA.Base.Classes.ObjectBase)base.DataObject).LoadData();
                }
                // The dialog is hidden after either branch has reloaded the data.
                form.Hide();
            }
            catch (Exception ex)
            {
                // Any exception, including the one raised by an empty text box, is caught here.
                // The dialog is closed and the error is reported, so the callers' own catch blocks
                // receive nothing from this method.
                if (form != null)
                {
                    form.Hide();
                    form.Dispose();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void garreriaButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // garreriaButton2 is the filter button wired in InitComponent.
                DataFilter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #region Events

        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the save dialog leaves NameFile empty, which shows an error message
                // and ends the export.
                string NameFile = "";
                //Show the SaveFileDialog
                System.Windows.Forms.SaveFileDialog sf = new SaveFileDialog();
                sf.Filter = GetFilter.EXCEL;
                if (sf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    NameFile = sf.FileName;
                }
                if (string.IsNullOrEmpty(NameFile))
                {
                    GARRERIAMessageBox.ShowErrorMessage("Không tạo được phiếu kết thúc đánh giá");
                    return;
                }

                // The name is split at its last extension to separate the base path from the
                // extension text.
                var arrFullName = new string[] { Path.ChangeExtension(NameFile, null), Path.GetExtension(NameFile) };
                // With a name like "C:\out\assets.xlsx", path is "C:\out\assets" and
                // arrFullName[1] is ".xlsx". Both are used to build the names of the later batch
                // files.
                string path = arrFullName[0]; //Đường dẫn tới thư mục đó
                // The export reads every row of Asset_Card straight from the database, independent
                // of the grid's current filter or rows.
                String sql = "Select * from Asset_Card ";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                DataTable tbl = GARRERIAMain.DbMain.LoadDataTable(cmd, "supply");
                try
                {
                    int countRow = tbl.Rows.Count;
                    int roundRow = 0;
                    int startRow = 0;
                    int sheetInx = 1;
                    // Rows are written in batches of maxRow, each batch to its own file. With 120
                    // rows: rows 0-49 go to the chosen file, rows 50-99 to "path-(SHEET2).ext" and
                    // rows 100-119 to "path-(SHEET3).ext". An empty table writes no file.
                    int maxRow = 50;
                    byte[] bin = null;
                    while (roundRow < countRow)
                    {
                        // A new package per batch means each file holds exactly one worksheet.
                        using (ExcelPackage Package = new ExcelPackage())
                        {
                            Package.Workbook.Properties.Author = GetGARRERIA.AUTHOR;
                            Package.Workbook.Properties.Title = GetGARRERIA.MAIN_TITLE;
                            Package.Workbook.Worksheets.Add(GetGARRERIA.SHEET_NAME);
                            var woorksheet = Package.Workbook.Worksheets[1];
                            woorksheet.Cells.Style.Font.Size = 10;
                            woorksheet.Cells.Style.Font.Name = GetGARRERIA.MYRIAD_PRO;
                            // colCount starts at 5 and grows by one per visible grid column; it
                            // only sets how wide row 1 is merged. With 12 visible columns, columns
                            // 1 to 17 are merged.
                            int colCount = 5;
                            // Row 6 takes the visible columns' captions, row 7 their FieldName
                            // values, and data starts at row 8.
                            int RowTitle = 6;
                            int ColumTitle = 1;

                            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
                            {
                                if (col.Visible)
                                {
                                    var modelCell = woorksheet.Cells[RowTitle, ColumTitle];
                                    var fill = modelCell.Style.Fill;
                                    fill.PatternType = ExcelFillStyle.Solid;
                                    fill.BackgroundColor.SetColor(Color.LightBlue);
                                    var border = modelCell.Style.Border;
                                    border.Bottom.Style = border.Top.Style = border.Left.Style = border.Right.Style = ExcelBorderStyle.Thin;
                                    modelCell.Value = col.Caption;
                                    ColumTitle = ColumTitle + 1;
                                    colCount = colCount + 1;
                                }
                            }
                            RowTitle = RowTitle + 1;
                            ColumTitle = 1;
                            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
                            {
                                if (col.Visible)
                                {
                                    var modelCell = woorksheet.Cells[RowTitle, ColumTitle];
                                    var fill = modelCell.Style.Fill;
                                    fill.PatternType = ExcelFillStyle.Solid;
                                    fill.BackgroundColor.SetColor(Color.LightBlue);
                                    var border = modelCell.Style.Border;
                                    border.Bottom.Style = border.Top.Style = border.Left.Style = border.Right.Style = ExcelBorderStyle.Thin;
                                    modelCell.Value = col.FieldName;
                                    ColumTitle = ColumTitle + 1;
                                }
                            }

                            // The print stamp goes in row 2, column 1, using DateTime.Now in the
                            // current culture's format.
                            woorksheet.Cells[2, 1].Value = GetGARRERIA.EXSTORE_PRINT_DATE + DateTime.Now.ToString();
                            woorksheet.Cells[1, 1, 1, colCount].Merge = true;
                            woorksheet.Cells[1, 1, 1, colCount].Style.Font.Bold = true;
                            woorksheet.Cells[1, 1, 1, colCount].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;

                            // maxrow is the exclusive end of this batch, clipped to the row count,
                            // so the last batch can be shorter than maxRow.
                            int maxrow = roundRow + maxRow;
                            if (maxrow > countRow)
                            {
                                maxrow = countRow;
                            }
                            // startRow keeps the batch's first row for the sheet name, because
                            // roundRow advances as rows are written.
                            startRow = roundRow;
                            for (int i = roundRow; i < maxrow; i++)
                            {
                                ColumTitle = 1;
                                RowTitle = RowTitle + 1;
                                foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
                                {
                                    if (col.Visible)
                                    {
                                        // The DateTime test uses the grid column's type, not the
                                        // table column's. Only non-null, non-DBNull values become
                                        // short date strings; everything else is written as the
                                        // raw value.
                                        if ((col.ColumnType.Name == "DateTime") && (tbl.Rows[roundRow][col.FieldName] != null) && (tbl.Rows[roundRow][col.FieldName] != DBNull.Value))
                                        {
                                            woorksheet.Cells[RowTitle, ColumTitle].Value = Convert.ToDateTime(tbl.Rows[roundRow][col.FieldName]).ToShortDateString();
                                        }
                                        else
                                        {
                                            // Each visible grid column's FieldName must exist in
                                            // Asset_Card. Otherwise the row indexer throws, the
                                            // inner catch shows the error, and files from earlier
                                            // batches stay on disk.
                                            woorksheet.Cells[RowTitle, ColumTitle].Value = tbl.Rows[roundRow][col.FieldName];
                                        }
                                        ColumTitle = ColumTitle + 1;
                                    }
                                }
                                roundRow = roundRow + 1;
                            }
                            sheetInx = sheetInx + 1;
                            // The sheet is named from the first row index to the exclusive end
                            // index, for example "50-100" for the second batch.
                            woorksheet.Name = startRow.ToString() + "-" + roundRow.ToString();
                            bin = Package.GetAsByteArray();
                            // WriteAllBytes overwrites any existing file of that name.
                            File.WriteAllBytes(NameFile, bin);
                            // sheetInx has already advanced, so the name after the first file is
                            // path + "-(SHEET2)" + extension; the first file keeps the name chosen
                            // in the dialog.
                            String[] arrPath = { path, "-(SHEET", sheetInx.ToString(), ")", arrFullName[1] };
                            NameFile = string.Concat(arrPath);
                            bin = null;
                            // A collection is forced between batches so the released byte array
                            // can be reclaimed before the next package is built.
                            GC.Collect();
                        }
                    }
                    // This message also appears when the table had no rows and no file was
                    // written.
                    GARRERIAMessageBox.ShowInfoMessage("Xuất ra excel thành công");

                }
                catch (System.Exception ex)
                {
                    // The inner catch reports failures while building or writing the files; the
                    // outer catch below handles failures in the dialog and the query.
                    GARRERIAMessageBox.ShowErrorMessage("Xuất ra excel không thành công" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Refilters, then sizes the grid's row indicator from the new row count.
        /// </summary>
        private void garreriaButton3_Click(object sender, EventArgs e)
        {
            DataFilter();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        private void btnReLoad_Click(object sender, EventArgs e)
        {
            DataFilter();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Asks the data object for the largest KSERI value and shows it after a localized label.
        /// </summary>
        private void btnKSeri_Click(object sender, EventArgs e)
        {
            string maxKSERI = ((Hr_Assets_V3)DataObject).GetMaxNumKSERI();
            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResourceManager.NKSERI__,GARRERIAResourceManager.MAXKSERI__) + maxKSERI);
        }

        /// <summary>
        /// Wired in InitComponent to the form's DragEnter event, so the filter runs each time a
        /// drag enters the form.
        /// </summary>
        private void palMain_DragEnter(object sender, DragEventArgs e)
        {
            DataFilter();
        }
        #endregion

        #region -- Methods --
        #region Method-GridEvent
        /// <summary>
        /// 
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // Edit-form types for dictionary tables come from GetTypeHRMDic by table name.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Cấu hình lưới
        /// </summary>
        protected override void LayoutGrid()
        {
            #region -- Call Base Method --
            // Base layout runs first so that the option set below is not reset by it.
            base.LayoutGrid();
            #endregion

            #region -- Grid Props --
            #region -- Set Options --
            // Multi-select lets DeleteRecord act on every selected row rather than only the
            // focused one.
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            #endregion
            #endregion
        }
        #endregion
        #region Method-Common
        /// <summary>
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            #region -- Call Base Method --
            base.OnClosing(e);
            #endregion
        }
        #endregion
        #region Action Method
        /// <summary>
        /// Nhập mới
        /// </summary>
        private void garreriaAction1_Click(object sender, EventArgs e)
        {
            // Opens the editor modally in new-record mode: the id argument is null and the form's
            // Condition is passed on.
            FrmHr_Assets_V3_EditDetail frm = new FrmHr_Assets_V3_EditDetail(GARRERIAMain, this, true, true, null, Condition);
            DialogResult res = frm.ShowDialog();
        }

        private void Hr_Assets_V4_Liquidation_Click(object sender, EventArgs e)
        {
            // Opens the same new-record editor as the action above.
            FrmHr_Assets_V3_EditDetail frm = new FrmHr_Assets_V3_EditDetail(GARRERIAMain, this, true, true, null, Condition);
            DialogResult res = frm.ShowDialog();
        }

        /// <summary>
        /// Xóa
        /// </summary>
        public override void DeleteRecord()
        {
            // Nothing happens without a focused data row. The delete permission check runs before
            // the confirmation is asked.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                CheckSecurityBussiess(DataAction.DeleteAction);
                if ((GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(MessageConstMain.DELETE_ROW)) == System.Windows.Forms.DialogResult.Yes))
                {

                    // Selected row handles are resolved to DataRows before any delete, so the
                    // handles are read against the grid as it was when selected. Negative handles,
                    // which the grid uses for group rows, are skipped.
                    int[] rows = grid.ViewGrid.GetSelectedRows();
                    if (rows.Length > 0)
                    {
                        ArrayList drs = new ArrayList();
                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                        {
                            if (rows[i] >= 0) drs.Add(grid.ViewGrid.GetDataRow(rows[i]));
                        }

                        for (int i = 0; i < drs.Count; i++)
                        {
                            DataRow dr = (DataRow)drs[i];
                            // Each row is deleted by the value in the data object's IdField
                            // column.
                            UpdateDeletedRecord(dr[DataObject.IdField]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hiển thị form nhập mới hoặc chỉnh sửa
        /// </summary>
        /// <param name="flgnew">[true]: Thêm mới, [false]: Chỉnh sửa</param>
        public override void ShowFormEditor(bool flgnew)
        {
            // A new record needs AddAction permission. An edit needs a focused row and EditAction
            // permission, and passes that row's IdField value to the editor.
            if (flgnew)
            {
                CheckSecurityBussiess(DataAction.AddAction);

                FrmHr_Assets_V3_EditDetail frm = new FrmHr_Assets_V3_EditDetail(GARRERIAMain, this, true, true, null, Condition);
                DialogResult res = frm.ShowDialog();
                // The editor is closed explicitly after its modal dialog returns.
                frm.Close();
            }
            else
            {
                // Kiểm tra có được chỉnh sửa hay không?
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    CheckSecurityBussiess(DataAction.EditAction);

                    FrmHr_Assets_V3_EditDetail frm = new FrmHr_Assets_V3_EditDetail(GARRERIAMain, this, true, true, grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[DataObject.IdField], Condition);
                    DialogResult res = frm.ShowDialog();
                    frm.Close();
                }
            }
        }

        /// <summary>
        /// In
        /// </summary>
        public override void PrintRecord()
        {
            // The grid's active filter string is passed to the print form, so printing can follow
            // what the user has filtered in the grid.
            String filter = grid.ViewGrid.ActiveFilterString;
            DialogResult res = new FrmHr_Assets_V3_Print(GARRERIAMain, (Hr_Assets_V3)DataObject, TableName, filter).ShowDialog();
        }
        #endregion

        public void ExportToExcel(DataTable tbl, string excelFilePath = null)
        {
            try
            {
                // A null table or one without columns fails at once with GetGARRERIA.NULLEXCEL,
                // wrapped by the catch below.
                if (tbl == null || tbl.Columns.Count == 0)
                    throw new Exception(GetGARRERIA.NULLEXCEL);
                // load excel, and create a new workbook
                var excelApp = new Excel.Application();
                excelApp.Visible = false;
                // A hidden Excel instance gets a new workbook, and its first sheet receives the
                // table.
                Excel.Worksheet worksheet = (Excel.Worksheet)excelApp.Workbooks.Add().Sheets[1];

                // column headings
                for (int i = 0; i < tbl.Columns.Count; i++)
                {
                    // Row 1 holds the column names. Data row i, column j goes to cell (i + 2, j +
                    // 1), so a table with 2 columns and 3 rows fills A1:B1 with names and A2:B4
                    // with values.
                    worksheet.Cells[1, (i + 1)] = tbl.Columns[i].ColumnName;
                }

                // rows
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    for (int j = 0; j < tbl.Columns.Count; j++)
                    {
                        worksheet.Cells[(i + 2), (j + 1)] = tbl.Rows[i][j];
                    }
                }

                // check file path
                if (!string.IsNullOrEmpty(excelFilePath))
                {
                    try
                    {
                        // With a path, the sheet is saved and Excel quits. A save failure is
                        // rethrown with SAVEERROR, and the outer catch then prefixes TOEXCELERROR
                        // as well.
                        worksheet.SaveAs(excelFilePath);
                        excelApp.Quit();
                        MessageBox.Show(GetGARRERIA.EXCELLCOMPLETE);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(GetGARRERIA.SAVEERROR + ex.Message);
                    }
                }
                else
                {
                    // Without a path, the workbook is left open and shown, so the user can save
                    // it.
                    excelApp.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Every failure leaves this method as a plain Exception whose message starts with
                // GetGARRERIA.TOEXCELERROR.
                throw new Exception(GetGARRERIA.TOEXCELERROR + ex.Message);
            }
        }
        #endregion
        #region -- Dispose --
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, before the base form releases
            // its own resources.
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
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitComponent()
        {
            // Builds the filter controls and places them on palBottom. Layout is suspended on the
            // base panels while properties are set and resumed at the end.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Assets_V3_List));
            this.txtKey = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaDateCom1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaDateCom2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cbRePeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreriaButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDateCreate = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCode_Ksx = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnExcel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaCheckListCom1 = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.txtSupply_Form = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnKSeri = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(673, 38);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(2, 40);
            this.palMain.Size = new System.Drawing.Size(669, 327);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(673, 5);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            // Every filter control and button is hosted on palBottom, which is docked to the
            // bottom of the form.
            this.palBottom.Controls.Add(this.btnKSeri);
            this.palBottom.Controls.Add(this.txtSupply_Form);
            this.palBottom.Controls.Add(this.garreriaCheckListCom1);
            this.palBottom.Controls.Add(this.btnExcel);
            this.palBottom.Controls.Add(this.garreriaTextCom2);
            this.palBottom.Controls.Add(this.garreriaTextCom3);
            this.palBottom.Controls.Add(this.txtCode_Ksx);
            this.palBottom.Controls.Add(this.txtDateCreate);
            this.palBottom.Controls.Add(this.txtCode);
            this.palBottom.Controls.Add(this.txtKey);
            this.palBottom.Controls.Add(this.garreriaDateCom1);
            this.palBottom.Controls.Add(this.garreriaDateCom2);
            this.palBottom.Controls.Add(this.cbRePeriod);
            this.palBottom.Controls.Add(this.garreriaButton2);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(2, 123);
            this.palBottom.Size = new System.Drawing.Size(669, 244);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(0, 0);
            this.palRight.Size = new System.Drawing.Size(0, 367);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(0, 0);
            this.splitRight.Size = new System.Drawing.Size(0, 367);
            // 
            // txtKey
            // 
            this.txtKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKey.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtKey.HelpText = "";
            this.txtKey.LabelText = "Tên Tài Sản";
            this.txtKey.Location = new System.Drawing.Point(11, 6);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(164, 51);
            this.txtKey.TabIndex = 4;
            this.txtKey.Text = "Tên Tài Sản";
            // 
            // garreriaDateCom1
            // 
            this.garreriaDateCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreriaDateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateCom1.HelpText = "";
            this.garreriaDateCom1.IsChanged = true;
            this.garreriaDateCom1.LabelLength = 80;
            // garreriaDateCom1 is the end date and garreriaDateCom2 the start date;
            // cbRePeriod_ComboChange and DataFilter rely on that pairing.
            this.garreriaDateCom1.LabelText = "Đến ngày";
            this.garreriaDateCom1.Location = new System.Drawing.Point(11, 107);
            this.garreriaDateCom1.Name = "garreriaDateCom1";
            this.garreriaDateCom1.Size = new System.Drawing.Size(198, 51);
            this.garreriaDateCom1.TabIndex = 1;
            this.garreriaDateCom1.Text = "Đến ngày";
            // 
            // garreriaDateCom2
            // 
            this.garreriaDateCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreriaDateCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateCom2.HelpText = "";
            this.garreriaDateCom2.IsChanged = true;
            this.garreriaDateCom2.LabelLength = 80;
            this.garreriaDateCom2.LabelText = "Ngày bắt đầu";
            this.garreriaDateCom2.Location = new System.Drawing.Point(11, 3);
            this.garreriaDateCom2.Name = "garreriaDateCom2";
            this.garreriaDateCom2.Size = new System.Drawing.Size(172, 51);
            this.garreriaDateCom2.TabIndex = 7;
            this.garreriaDateCom2.Text = "Ngày bắt đầu";
            // 
            // cbRePeriod
            // 
            this.cbRePeriod.BackColor = System.Drawing.Color.Transparent;
            this.cbRePeriod.HelpText = "";
            this.cbRePeriod.LabelLength = 80;
            this.cbRePeriod.LabelText = "Kỳ báo cáo";
            this.cbRePeriod.Location = new System.Drawing.Point(11, 53);
            this.cbRePeriod.Name = "cbRePeriod";
            this.cbRePeriod.Size = new System.Drawing.Size(166, 51);
            this.cbRePeriod.TabIndex = 8;
            this.cbRePeriod.Text = "Kỳ báo cáo";
            // Changing the period raises ComboChange, which rewrites both date controls and
            // reloads the data object.
            this.cbRePeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbRePeriod_ComboChange);
            // 
            // garreriaButton2
            // 
            this.garreriaButton2.HelpText = "";
            this.garreriaButton2.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton2.Image")));
            this.garreriaButton2.Location = new System.Drawing.Point(194, 3);
            this.garreriaButton2.Name = "garreriaButton2";
            this.garreriaButton2.Size = new System.Drawing.Size(52, 55);
            this.garreriaButton2.TabIndex = 20;
            this.garreriaButton2.Text = "Lọc";
            this.garreriaButton2.ToolTip = "Tìm Kiếm";
            this.garreriaButton2.Click += new System.EventHandler(this.garreriaButton2_Click);
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCode.HelpText = "";
            this.txtCode.LabelText = "Mã bàn giao";
            this.txtCode.Location = new System.Drawing.Point(187, 6);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(165, 51);
            this.txtCode.TabIndex = 22;
            this.txtCode.Text = "Mã bàn giao";
            // 
            // txtDateCreate
            // 
            this.txtDateCreate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDateCreate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDateCreate.HelpText = "";
            this.txtDateCreate.LabelText = "Kiểm soát";
            this.txtDateCreate.Location = new System.Drawing.Point(512, 6);
            this.txtDateCreate.Name = "txtDateCreate";
            this.txtDateCreate.Size = new System.Drawing.Size(146, 51);
            this.txtDateCreate.TabIndex = 23;
            this.txtDateCreate.Text = "Kiểm soát";
            // 
            // txtCode_Ksx
            // 
            this.txtCode_Ksx.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode_Ksx.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCode_Ksx.HelpText = "";
            this.txtCode_Ksx.LabelText = "Số KĐKSX";
            this.txtCode_Ksx.Location = new System.Drawing.Point(358, 6);
            this.txtCode_Ksx.Name = "txtCode_Ksx";
            this.txtCode_Ksx.Size = new System.Drawing.Size(160, 51);
            this.txtCode_Ksx.TabIndex = 24;
            this.txtCode_Ksx.Text = "Số KĐKSX";
            // 
            // garreriaTextCom2
            // 
            this.garreriaTextCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.garreriaTextCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom2.HelpText = "";
            this.garreriaTextCom2.LabelText = "Mã thiết bị";
            this.garreriaTextCom2.Location = new System.Drawing.Point(187, 63);
            this.garreriaTextCom2.Name = "garreriaTextCom2";
            this.garreriaTextCom2.Size = new System.Drawing.Size(165, 51);
            this.garreriaTextCom2.TabIndex = 25;
            this.garreriaTextCom2.Text = "Mã thiết bị";
            // 
            // garreriaTextCom3
            // 
            this.garreriaTextCom3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.garreriaTextCom3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom3.HelpText = "";
            this.garreriaTextCom3.LabelText = "garreriaTextCom3";
            this.garreriaTextCom3.Location = new System.Drawing.Point(512, 63);
            this.garreriaTextCom3.Name = "garreriaTextCom3";
            this.garreriaTextCom3.Size = new System.Drawing.Size(146, 51);
            this.garreriaTextCom3.TabIndex = 30;
            this.garreriaTextCom3.Text = "garreriaTextCom3";
            // 
            // btnExcel
            // 
            this.btnExcel.HelpText = "";
            this.btnExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.Image")));
            this.btnExcel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnExcel.Location = new System.Drawing.Point(194, 165);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(52, 52);
            this.btnExcel.TabIndex = 26;
            this.btnExcel.ToolTip = "Kết xuất Excel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // garreriaCheckListCom1
            // 
            this.garreriaCheckListCom1.LabelLength = 80;
            this.garreriaCheckListCom1.LabelText = "Nhà cung cấp";
            this.garreriaCheckListCom1.Location = new System.Drawing.Point(11, 120);
            this.garreriaCheckListCom1.Name = "garreriaCheckListCom1";
            this.garreriaCheckListCom1.Size = new System.Drawing.Size(641, 45);
            this.garreriaCheckListCom1.TabIndex = 27;
            this.garreriaCheckListCom1.Text = "Nhà cung cấp";
            // 
            // txtSupply_Form
            // 
            this.txtSupply_Form.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSupply_Form.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSupply_Form.HelpText = "";
            this.txtSupply_Form.LabelText = "Tình trạng";
            this.txtSupply_Form.Location = new System.Drawing.Point(358, 63);
            this.txtSupply_Form.Name = "txtSupply_Form";
            this.txtSupply_Form.Size = new System.Drawing.Size(160, 51);
            this.txtSupply_Form.TabIndex = 28;
            this.txtSupply_Form.Text = "Tình trạng";
            // 
            // btnKSeri
            // 
            this.btnKSeri.Appearance.Options.UseTextOptions = true;
            this.btnKSeri.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnKSeri.HelpText = "";
            this.btnKSeri.Location = new System.Drawing.Point(384, 163);
            this.btnKSeri.Name = "btnKSeri";
            this.btnKSeri.Size = new System.Drawing.Size(134, 55);
            this.btnKSeri.TabIndex = 29;
            this.btnKSeri.Text = "Ngày thêm lớn nhất";
            this.btnKSeri.Click += new System.EventHandler(this.btnKSeri_Click);
            // 
            // FrmHr_Assets_V3_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 370);
            this.Name = "FrmHr_Assets_V3_List";
            this.Text = "FrmHr_Assets_V3_List";
            // The drag handler is attached to the form itself, not to palMain.
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.palMain_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

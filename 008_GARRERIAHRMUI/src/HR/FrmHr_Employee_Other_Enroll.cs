/*
 * Shows employee enrollment rows from an Hr_Employee_Other_Enroll data object in an editable grid
 * next to a parent/child tree. For the rows whose CHECK_FLAG is ticked, it can generate, encrypt
 * and print credential values. The constructor builds the tree, the grid and the toolbar in a
 * fixed order. It then focuses a default node, applies a default column filter and reports any
 * enrollment errors the data object carries. LoadData creates the data object and the typed field
 * that every later method reads, so it must run before the constructor's error check and before
 * any button handler.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Inherits the tree, grid and toolbar frame from FrmDataEditList and overrides its data, grid,
    /// layout and tree hooks. The toolbar's New and Delete items are hidden, so existing rows can
    /// only be edited in place.
    /// </summary>
    public class FrmHr_Employee_Other_Enroll : FrmDataEditList
    {
        #region Field
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned only in LoadData.
        /// ApplyGenPassword, PrintEnrollPassword and gridView_ValidatingEditor all read it, so it
        /// stays null until LoadData has run.
        /// </summary>
        public Hr_Employee_Other_Enroll mHr_Employee_Other_Enroll;
        #endregion

        #region Contructor
        /// <summary>
        /// Designer-only constructor that runs InitializeComponent alone. It does no tree, grid,
        /// toolbar or filter setup, and this class assigns no data object here.
        /// </summary>
        public FrmHr_Employee_Other_Enroll()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="showdialog">
        /// Có hiển thị form trước khi trả lại kết quả hay không?
        /// </param>
        /// <param name="ftsmain"></param>
        public FrmHr_Employee_Other_Enroll(GARRERIAMain ftsmain, bool showdialog)
            : base(ftsmain, showdialog)
        {
            // The tree key, the grid key and the grid's parent key use the same StringTable
            // entries that BindTreeList passes as the tree's key and parent fields. This keeps the
            // tree and the grid keyed on matching columns.
            RelTreeListIdField = StringTable.Get(3162);
            RelGridIdField = StringTable.Get(3162);
            ParentRelGridIdField = StringTable.Get(10391);

            // The designer controls, including cbStatus, cbOptions and numLength, must exist
            // before ConfigToolBar fills them further down.
            InitializeComponent();

            #region Giao diện
            //Giao diện mặc định khi load vào form
            ShowTreeList = IntConstants.Get(643484) != 0;
            // BindTreeList reads DataObject.DataSet, so the data object must already be loaded at
            // this point.
            BindTreeList();
            ShowTextFooter = IntConstants.Get(643488) != 0;
            ConfigTreeList();
            ConfigGrid();
            LoadLayout();
            #endregion

            #region Toolbar
            // Sets the item lists and defaults of cbOptions, cbStatus and numLength that
            // ApplyGenPassword reads when Gen is clicked.
            ConfigToolBar();
            #endregion

            #region Chọn node mặc định trên cây
            // Guards the node index lookup so that a default node is focused only when the tree
            // holds more nodes than the configured threshold.
            if (treeList.AllNodesCount > IntConstants.Get(643492))
            {
                treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(643496)]);
            }
            #endregion

            #region Lọc dữ liệu mặc định
            // Runs after the grid is bound, because the filter is set on a grid column that must
            // already exist.
            FilterExtensionStatus();
            #endregion

            #region Thông báo lỗi
            // Dereferences the field assigned in LoadData. A non-empty list_enroll_error raises
            // one localized error message, not one message per entry.
            if (mHr_Employee_Other_Enroll.list_enroll_error.Length > 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(648308), StringTable.Get(648373)));
            }
            #endregion
        }
        #endregion

        #region Load Data - Cấu hình grid - Load Layout
        /// <summary>
        /// Lấy dữ liệu và gán gán vào các biến
        /// </summary>
        public override void LoadData()
        {
            // Every call creates a new data object and replaces whatever DataObject held before.
            DataObject = new Hr_Employee_Other_Enroll(GARRERIAMain);
            mHr_Employee_Other_Enroll = (Hr_Employee_Other_Enroll)DataObject;
            // FormName and a fresh ParaSQL table are set only while FormName is empty. Otherwise
            // the parameters already on the object are left as they are.
            if (mHr_Employee_Other_Enroll.FormName == string.Empty)
            {
                mHr_Employee_Other_Enroll.FormName = Name;
                mHr_Employee_Other_Enroll.ParaSQL = new System.Collections.Hashtable();
            }
        }

        /// <summary>
        /// Cấu hình grid.
        /// </summary>
        public override void BindGrid()
        {
            // The grid is created from the data object's DataSet and main table before any column
            // is configured. Each Set call below looks up its column through
            // DataObject.GetFieldInfo.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // CHECK_FLAG gets a header check box. The rows checked here are the only ones
            // ApplyGenPassword and PrintEnrollPassword act on.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("CHECK_FLAG"));
            // Each text column takes two on/off flags read from IntConstants, where a non-zero
            // value means true.
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), IntConstants.Get(642696) != 0, IntConstants.Get(642700) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123482)), IntConstants.Get(642704) != 0, IntConstants.Get(642708) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123509)), IntConstants.Get(642712) != 0, IntConstants.Get(642716) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123540)), IntConstants.Get(642720) != 0, IntConstants.Get(642724) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(642728) != 0, IntConstants.Get(642732) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49513)), IntConstants.Get(642736) != 0, IntConstants.Get(642740) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49459)), IntConstants.Get(642744) != 0, IntConstants.Get(642748) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(642752) != 0, IntConstants.Get(642756) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(642760) != 0, IntConstants.Get(642764) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(200098)), IntConstants.Get(642768) != 0, IntConstants.Get(642772) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5304)), IntConstants.Get(642776) != 0, IntConstants.Get(642780) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(642784) != 0, IntConstants.Get(642788) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(642792) != 0, IntConstants.Get(642796) != 0);
            // The sex column's choices come from Hr_Employee_Sex instead of a table in
            // DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));

            // DATE_OF_BIRTH supplies the ddMMyyyy prefix used by the 3EmployeeBirthday option in
            // ApplyGenPassword.
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_OF_BIRTH"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1649625)), IntConstants.Get(642800));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25718)), IntConstants.Get(642804) != 0, IntConstants.Get(642808) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(642812) != 0, IntConstants.Get(642816) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(647064)), IntConstants.Get(642820) != 0, IntConstants.Get(642824) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(647033)), IntConstants.Get(642828) != 0, IntConstants.Get(642832) != 0);
            grid.SetNumberColumnYear(DataObject.GetFieldInfo(StringTable.Get(647087)), IntConstants.Get(642836));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(647114)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(647006)), IntConstants.Get(642840) != 0, IntConstants.Get(642844) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(646975)), IntConstants.Get(642848) != 0, IntConstants.Get(642852) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(756685)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1696903)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1696930)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1592929)), IntConstants.Get(642856) != 0, IntConstants.Get(642860) != 0);
            // IDENTITY_NUMBER is shown as a masked column, with the mask character taken from
            // IntConstants. It holds the encrypted value written by ApplyGenPassword or
            // gridView_ValidatingEditor.
            grid.SetPassColumn(DataObject.GetFieldInfo("IDENTITY_NUMBER"), IntConstants.Get(642864) != 0, (char)IntConstants.Get(642868));

            // ApplyGenPassword resets MIN_PC to 0 for every row it processes.
            grid.SetCheckColumn(DataObject.GetFieldInfo("MIN_PC"));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(510080)), IntConstants.Get(642872));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(318221)), IntConstants.Get(642876));
            // Combo columns draw their lists from lookup tables in the same DataSet, with separate
            // value and display fields. Those tables must therefore be loaded along with the main
            // table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(81609)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(81626), StringTable.Get(81609), ComboComType.IDName, IntConstants.Get(642884) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1696963)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(671218)));
            // A check-list combo lets a single cell hold several items from its lookup table.
            grid.SetComboCheckList(DataObject.GetFieldInfo(StringTable.Get(180752)), DataObject.DataSet.Tables[StringTable.Get(80253)], StringTable.Get(180785), StringTable.Get(180810), ComboComType.IDName, IntConstants.Get(642892) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(25636)), DataObject.DataSet.Tables[StringTable.Get(25844)], StringTable.Get(25881), StringTable.Get(25636), ComboComType.IDName, IntConstants.Get(642900) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(306217)), DataObject.DataSet.Tables[StringTable.Get(139902)], StringTable.Get(306256), StringTable.Get(306217), ComboComType.IDName, IntConstants.Get(642908) != 0);
            // Uses the same lookup table and fields as the previous column, so both columns offer
            // identical choices.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(1696990)), DataObject.DataSet.Tables[StringTable.Get(139902)], StringTable.Get(306256), StringTable.Get(306217), ComboComType.IDName, IntConstants.Get(642916) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(341725)), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(379172)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(11042)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(943248)), IntConstants.Get(642920) != 0, IntConstants.Get(642924) != 0);

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1697039)), IntConstants.Get(642928) != 0, IntConstants.Get(642932) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1697072)), IntConstants.Get(642936) != 0, IntConstants.Get(642940) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1697103)), IntConstants.Get(642944) != 0, IntConstants.Get(642948) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1697134)), IntConstants.Get(642952) != 0, IntConstants.Get(642956) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1669479)), IntConstants.Get(642960) != 0, IntConstants.Get(642964) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1697161)), IntConstants.Get(642968) != 0, IntConstants.Get(642972) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1697180)), IntConstants.Get(642976) != 0, IntConstants.Get(642980) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1697199)), IntConstants.Get(642984) != 0, IntConstants.Get(642988) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(642992) != 0, IntConstants.Get(642996) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1697220)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1697253)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1697278)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(181451)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(181474)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(181497)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1697311)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1103826)));
            // BindData runs only after every column has been configured.
            grid.BindData();

            #region event
            // The handler is attached after binding, so every validated cell edit goes through
            // gridView_ValidatingEditor.
            grid.ViewGrid.ValidatingEditor += gridView_ValidatingEditor;
            #endregion
        }

        /// <summary>
        /// Cấu hình giao diện
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, so the assignments below override it.
            base.LoadLayout(ftsmain);
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.NewVisible = BarItemVisibility.Never;
            grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(643008) != 0;
        }

        /// <summary>
        /// Chức năng binding dữ liệu cho cây phân cấp
        /// </summary>
        public override void BindTreeList()
        {
            // Builds the tree from a separate table in DataObject.DataSet. It uses the key and
            // parent-key fields that the constructor also assigns to the tree and grid relation
            // properties.
            treeList.CreateTreeList(DataObject.DataSet.Tables[StringTable.Get(3119)], StringTable.Get(3162), StringTable.Get(10391));
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(643012) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(643016) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(643020) != 0);
            treeList.BindData();
        }

        /// <summary>
        /// Cấu hình giao diện cho Toolbar
        /// </summary>
        private void ConfigToolBar()
        {
            // Each cbOptions entry is a column name of the grid row, displayed with the grid's
            // saved caption for this form. The chosen entry becomes matchType in ApplyGenPassword,
            // and its value is copied into a blank field of each processed row.
            var statusPlanList = new List<ItemCombobox>();
            statusPlanList.Add(new ItemCombobox("EMPLOYEE_ID",
                GARRERIAMain.GridManager.LoadColumnInfo(Name, StringTable.Get(24628), "EMPLOYEE_ID").DisplayName));
            statusPlanList.Add(new ItemCombobox(StringTable.Get(647087),
                GARRERIAMain.GridManager.LoadColumnInfo(Name, StringTable.Get(24628), StringTable.Get(647087)).DisplayName));
            statusPlanList.Add(new ItemCombobox(StringTable.Get(49513),
                GARRERIAMain.GridManager.LoadColumnInfo(Name, StringTable.Get(24628), StringTable.Get(49513)).DisplayName));
            statusPlanList.Add(new ItemCombobox(StringTable.Get(49459),
                GARRERIAMain.GridManager.LoadColumnInfo(Name, StringTable.Get(24628), StringTable.Get(49459)).DisplayName));
            // EMPLOYEE_ID is the default choice. numLength starts at 0, which lies outside the 4
            // to 10 range ApplyGenPassword accepts, so the user must set a length before Gen
            // succeeds.
            cbOptions.Set(statusPlanList, StringTable.Get(3753), 110, IntConstants.Get(643028));
            cbOptions.ComboBox.EditValue = "EMPLOYEE_ID";
            numLength.NumericTextBox.EditValue = 0;
            // ApplyGenPassword compares these keys as literal strings. If a key changes here, rows
            // still get MIN_PC and the field copy but no IDENTITY_NUMBER.
            var checkOptionsList = new List<ItemCombobox>();
            checkOptionsList.Add(new ItemCombobox("1Default",
                GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1697363), StringTable.Get(1697422))));
            checkOptionsList.Add(new ItemCombobox("2PrefixCardId",
                GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1697512), StringTable.Get(1697589))));
            checkOptionsList.Add(new ItemCombobox("3EmployeeBirthday",
                GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1697711), StringTable.Get(1697778))));
            cbStatus.Set(checkOptionsList);
            cbStatus.ComboBox.EditValue = "1Default";
        }

        /// <summary>
        /// Chức năng lọc dữ liệu mặc định trên lưới
        /// </summary>
        private void FilterExtensionStatus()
        {
            // Any failure is swallowed, for example the filtered column being absent. In that case
            // the grid is left with its filters cleared.
            try
            {
                // Clears every column filter, then sets one custom filter on a single column. Its
                // expression is built from two StringTable entries plus a closing quote.
                string statusFilter = StringTable.Get(126287);
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.Columns[StringTable.Get(25636)].FilterInfo =
                   new ColumnFilterInfo(String.Concat(StringTable.Get(25673), statusFilter, "'"),
                   statusFilter, statusFilter, ColumnFilterType.Custom);
                // Recalculates the grid summaries after the filter change.
                grid.ViewGrid.UpdateSummary();
            }
            catch (Exception) { }
        }

        #endregion

        /// <summary>
        /// Mã hóa giá trị trường mật khẩu khi người dùng nhập trên lưới
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // The sender's GridControl is cast to GARRERIADataGrid so its SetValue can be
                // used. A failed cast lands in the general catch.
                GridView gridView = (GridView)sender;
                GridColumn gcG = gridView.FocusedColumn;
                int keyF = gridView.FocusedRowHandle;
                DevExpress.XtraGrid.GridControl gdc = gridView.GridControl;
                GARRERIADataGrid thisGrid = (GARRERIADataGrid)gdc;
                // The column name is compared case-insensitively by upper-casing it.
                if (gcG.FieldName.ToUpper() == "IDENTITY_NUMBER")
                {
                    // Empty or null input is left alone, with nothing encrypted or written. Typing
                    // 123456 instead stores Functions.Encrypt("123456") in both e.Value and the
                    // row, so the row receives the encrypted form rather than the typed text.
                    if (Convert.ToString(e.Value) != string.Empty)
                    {
                        e.Value = Functions.Encrypt(e.Value.ToString());
                        thisGrid.SetValue(keyF, gcG.FieldName, e.Value);
                        // Ending the binding edit and then the data object's edit commits the
                        // value to the DataSet at once.
                        BindingContext[mHr_Employee_Other_Enroll.DataSet, mHr_Employee_Other_Enroll.TableName].EndCurrentEdit();
                        mHr_Employee_Other_Enroll.EndEdit();
                    }
                }
                // Cập nhật giá trị cho thay đổi
                else
                {
                    // Any other column's value is written and committed the same way, without
                    // transformation.
                    thisGrid.SetValue(keyF, gcG.FieldName, e.Value);
                    BindingContext[mHr_Employee_Other_Enroll.DataSet, mHr_Employee_Other_Enroll.TableName].EndCurrentEdit();
                    mHr_Employee_Other_Enroll.EndEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                // Exceptions from the framework's own type and all others go to the central
                // ExceptionManager, so a failed edit does not propagate out of the event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void ImportExcel()
        {
            // Adds nothing to the base import.
            base.ImportExcel();
        }

        private void btnGentPassword_Click(object sender, EventArgs e)
        {
            // Delegates to ApplyGenPassword.
            ApplyGenPassword();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Delegates to PrintEnrollPassword.
            PrintEnrollPassword();
        }

        /// <summary>
        /// Returns a value from minValue up to, but not including, maxValue, and requires maxValue
        /// &gt; minValue. If the two are equal, the modulo divides by zero.
        /// </summary>
        private static int NextSecureNumber(RandomNumberGenerator rng, int minValue, int maxValue)
        {
            byte[] buffer = new byte[4];
            rng.GetBytes(buffer);
            uint randomValue = BitConverter.ToUInt32(buffer, 0);
            // Example: randomValue 4000000000 with range 1 to 9 gives 4000000000 % 8 = 0, so the
            // result is 1. Calls with (1, 9) therefore only yield digits 1 to 8.
            return minValue + (int)(randomValue % (uint)(maxValue - minValue));
        }

        private void ApplyGenPassword()
        {
            try
            {
                // Convert.ToInt16 throws on non-numeric input or values outside the short range.
                // The catch at the end reports that case.
                int passwordLength = Convert.ToInt16(numLength.NumericTextBox.EditValue);
                string priority = cbStatus.ComboBox.EditValue.ToString();
                string matchType = cbOptions.ComboBox.EditValue.ToString();

                // Three checks must all pass: at least one row, a length from 4 to 10, and a
                // chosen match column. If any fails, execution falls through to the error message
                // after these blocks.
                if (mHr_Employee_Other_Enroll.DataTable.Rows.Count > 0)
                {
                    if (passwordLength > 3 && passwordLength <= 10)
                    {
                        if (matchType.Length > 0)
                        {
                            foreach (DataRow dr in mHr_Employee_Other_Enroll.DataTable.Rows)
                            {
                                // Deleted rows are skipped, because reading a field of a deleted
                                // DataRow throws.
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    // A DBNull CHECK_FLAG makes Convert.ToBoolean throw and aborts
                                    // the loop through the catch. Rows processed before that keep
                                    // their new values.
                                    if (Convert.ToBoolean(dr["CHECK_FLAG"]))
                                    {
                                        long seed = long.MinValue;
                                        string pass = "";
                                        // A new generator is created for each checked row.
                                        RandomNumberGenerator rm = RandomNumberGenerator.Create();
                                        // Starts from a seven-digit number (1000000 to 9999998)
                                        // and appends passwordLength digits from 1 to 8, so the
                                        // string has 7 + passwordLength characters. Example:
                                        // length 4, start 4821937 and digits 3, 1, 8, 5 give
                                        // 48219373185.
                                        seed = NextSecureNumber(rm, 1000000, 9999999);
                                        pass = seed.ToString();
                                        for (int i = 0; i < passwordLength; i += 1)
                                        {
                                            seed = NextSecureNumber(rm, 1, 9);
                                            pass = String.Concat(pass, seed.ToString());
                                        }
                                        dr["MIN_PC"] = 0;

                                        // A blank field is filled from the chosen match column,
                                        // and an existing value is never overwritten.
                                        if (dr[StringTable.Get(1592929)].ToString().Trim().Length == 0)
                                        {
                                            dr[StringTable.Get(1592929)] = dr[matchType];
                                        }

                                        // Only one of the three literal keys from ConfigToolBar
                                        // selects a branch. Any other value leaves IDENTITY_NUMBER
                                        // unchanged.
                                        if (priority == "1Default")
                                        {
                                            dr["IDENTITY_NUMBER"] = Functions.Encrypt(pass);
                                        }
                                        else if (priority == "2PrefixCardId")
                                        {
                                            // A non-null, non-blank value in this field
                                            // contributes only its last trimmed character as a
                                            // prefix. For example, " 0123456789 " gives
                                            // Encrypt("9" + pass), while null or blank falls back
                                            // to pass alone.
                                            if (dr[StringTable.Get(25718)] != DBNull.Value)
                                            {
                                                if (dr[StringTable.Get(25718)].ToString().Trim() != string.Empty)
                                                {
                                                    dr["IDENTITY_NUMBER"] = Functions.Encrypt(String.Concat(dr[StringTable.Get(25718)].ToString().Trim().Substring(dr[StringTable.Get(25718)].ToString().Trim().Length - 1), pass));
                                                }
                                                else
                                                {
                                                    dr["IDENTITY_NUMBER"] = Functions.Encrypt(pass);
                                                }
                                            }
                                            else
                                            {
                                                dr["IDENTITY_NUMBER"] = Functions.Encrypt(pass);
                                            }
                                        }
                                        else if (priority == "3EmployeeBirthday")
                                        {
                                            // The birth date becomes an eight-digit ddMMyyyy
                                            // prefix, so 7 March 1990 gives 07031990 followed by
                                            // pass. A DBNull date throws in Convert.ToDateTime and
                                            // stops the loop through the catch.
                                            dr["IDENTITY_NUMBER"] = Functions.Encrypt(String.Concat(Convert.ToDateTime(dr["DATE_OF_BIRTH"]).ToString("ddMMyyyy"), pass));
                                        }
                                        // Each row's edit is ended individually inside the loop.
                                        dr.EndEdit();
                                    }
                                }
                            }
                            // Returns even when no row was checked, so the message below appears
                            // only when one of the three checks fails.
                            return;
                        }
                    }
                }
                // Looks up a localized message by key with a fixed culture name.
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MessageEnrollPasswordLengthError", "vi-VN"));
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void PrintEnrollPassword()
        {
            try
            {
                // Builds a quoted, comma-separated list of the employee IDs of checked,
                // non-deleted rows.
                string employee_id_list = string.Empty;
                if (mHr_Employee_Other_Enroll.DataTable.Rows.Count > 0)
                {
                    employee_id_list = String.Empty;
                    foreach (DataRow dr in mHr_Employee_Other_Enroll.DataTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToBoolean(dr["CHECK_FLAG"]))
                            {
                                // Single quotes inside an ID are doubled. IDs A01 and O'B yield
                                // 'A01','O''B', with a trailing comma.
                                employee_id_list = String.Concat(employee_id_list, "'", dr["EMPLOYEE_ID"].ToString().Trim().Replace("'", "''"), "',");
                            }
                        }
                    }

                    // With no checked rows the list stays empty and no dialog is shown.
                    if (employee_id_list.Trim().Length > 0)
                    {
                        // Drops the final comma, turning 'A01','O''B', into 'A01','O''B'.
                        employee_id_list = employee_id_list.Remove(employee_id_list.Length - 1);
                        // Thực hiện in thông báo

                        DialogResult _dialogResult = new FrmPr_Employee_Other_Print(
                            GARRERIAMain, mHr_Employee_Other_Enroll, employee_id_list, string.Empty, string.Empty, string.Empty).ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-managed components are disposed only on an explicit dispose, before the
            // base class releases its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Other_Enroll));
            groupBox3 = new GARRERIAGroupBox();
            cbStatus = new GARRERIAComboCom();
            cbOptions = new GARRERIAComboCom();
            numLength = new GARRERIANumericCom();
            btnPrint = new GARRERIAButton();
            btnGentPassword = new GARRERIAButton();
            ((ISupportInitialize)groupGrid).BeginInit();
            ((Control)groupGrid).SuspendLayout();
            ((ISupportInitialize)groupBox).BeginInit();
            ((ISupportInitialize)groupTop).BeginInit();
            ((Control)groupTop).SuspendLayout();
            ((ISupportInitialize)groupBox3).BeginInit();
            ((Control)groupBox3).SuspendLayout();
            SuspendLayout();
            // 
            // groupGrid
            // 
            ((Control)groupGrid).Location = new Point(11, 53);
            ((Control)groupGrid).Margin = new Padding(4, 7, 4, 7);
            ((Control)groupGrid).Size = new Size(843, 155);
            // 
            // groupBox
            // 
            ((Control)groupBox).Location = new Point(4, 3);
            ((Control)groupBox).Margin = new Padding(4, 7, 4, 7);
            ((Control)groupBox).Size = new Size(836, 45);
            // 
            // split
            // 
            ((Control)split).Margin = new Padding(4, 7, 4, 7);
            ((Control)split).Size = new Size(854, 213);
            // 
            // groupTop
            // 
            ((Control)groupTop).Controls.Add((Control)groupBox3);
            ((Control)groupTop).Margin = new Padding(IntConstants.Get(643200));
            ((Control)groupTop).Size = new Size(861, 107);
            // 
            // groupBox3
            // 
            ((PanelControl)groupBox3).BorderStyle = BorderStyles.NoBorder;
            ((Control)groupBox3).Controls.Add((Control)cbStatus);
            ((Control)groupBox3).Controls.Add((Control)cbOptions);
            ((Control)groupBox3).Controls.Add((Control)numLength);
            ((Control)groupBox3).Controls.Add((Control)btnPrint);
            ((Control)groupBox3).Controls.Add((Control)btnGentPassword);
            ((Control)groupBox3).Dock = DockStyle.Top;
            ((Control)groupBox3).Location = new Point(0, 0);
            ((Control)groupBox3).Margin = new Padding(4, 7, 4, 7);
            ((Control)groupBox3).Name = "groupBox3";
            ((Control)groupBox3).Size = new Size(861, 49);
            ((Control)groupBox3).TabIndex = 0;
            // 
            // cbStatus
            // 
            cbStatus.DisableBackColor = Color.WhiteSmoke;
            cbStatus.HelpText = "";
            cbStatus.IsChanged = false;
            cbStatus.LabelLength = 150;
            cbStatus.LabelText = "Trường mật khẩu trùng";
            ((Control)cbStatus).Location = new Point(4, 5);
            ((Control)cbStatus).Name = "cbStatus";
            ((Control)cbStatus).Size = new Size(306, 38);
            ((Control)cbStatus).TabIndex = 0;
            ((Control)cbStatus).Text = "Trường mật khẩu trùng";
            // 
            // cbOptions
            // 
            cbOptions.DisableBackColor = Color.WhiteSmoke;
            cbOptions.HelpText = "";
            cbOptions.IsChanged = false;
            cbOptions.LabelLength = 150;
            cbOptions.LabelText = "Loại điều kiện";
            ((Control)cbOptions).Location = new Point(312, 5);
            ((Control)cbOptions).Margin = new Padding(IntConstants.Get(643300));
            ((Control)cbOptions).Name = "cbOptions";
            ((Control)cbOptions).Size = new Size(306, 38);
            ((Control)cbOptions).TabIndex = 0;
            ((Control)cbOptions).Text = "Loại điều kiện";
            // 
            // numLength
            // 
            numLength.HelpText = "";
            numLength.IsChanged = false;
            numLength.LabelLength = 110;
            numLength.LabelText = "Chiều dài mật khẩu";
            ((Control)numLength).Location = new Point(618, 5);
            ((Control)numLength).Margin = new Padding(IntConstants.Get(643332));
            numLength.Max = new decimal(new int[] { 10, 0, 0, 0 });
            numLength.Min = new decimal(new int[] { 4, 0, 0, 0 });
            ((Control)numLength).Name = "numLength";
            ((Control)numLength).Size = new Size(236, 38);
            ((Control)numLength).TabIndex = 0;
            ((Control)numLength).Text = "Chiều dài mật khẩu";
            // 
            // btnPrint
            // 
            btnPrint.HelpText = "";
            btnPrint.ImageOptions.Image = ((Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            btnPrint.ImageOptions.Location = ImageLocation.MiddleLeft;
            ((Control)btnPrint).Location = new Point(886, 5);
            ((Control)btnPrint).Margin = new Padding(IntConstants.Get(643384));
            ((Control)btnPrint).Name = "btnPrint";
            ((Control)btnPrint).Size = new Size(65, 38);
            ((Control)btnPrint).TabIndex = 7;
            ((BaseControl)btnPrint).ToolTip = "In thông báo mật khẩu";
            ((Control)btnPrint).Click += new EventHandler(btnPrint_Click);
            // 
            // btnGentPassword
            // 
            ((BaseStyleControl)btnGentPassword).Appearance.Options.UseTextOptions = true;
            ((BaseStyleControl)btnGentPassword).Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnGentPassword.HelpText = "";
            btnGentPassword.ImageOptions.Image = ((Image)(resources.GetObject("btnGentPassword.ImageOptions.Image")));
            ((Control)btnGentPassword).Location = new Point(959, 5);
            ((Control)btnGentPassword).Margin = new Padding(IntConstants.Get(643416));
            ((Control)btnGentPassword).Name = "btnGentPassword";
            ((Control)btnGentPassword).Size = new Size(48, 38);
            ((Control)btnGentPassword).TabIndex = 0;
            ((Control)btnGentPassword).Text = "Gen";
            ((BaseControl)btnGentPassword).ToolTip = "Tạo mật khẩu từ trường dữ liệu so khớp";
            ((Control)btnGentPassword).Click += new EventHandler(btnGentPassword_Click);
            // 
            // FrmHr_Employee_Other_Enroll
            // 
            AutoScaleDimensions = new SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1019, 686);
            Margin = new Padding(4, 7, 4, 7);
            Name = "FrmHr_Employee_Other_Enroll";
            Text = "FrmHr_Employee_Other_Enroll";
            ((ISupportInitialize)groupGrid).EndInit();
            ((Control)groupGrid).ResumeLayout(false);
            ((ISupportInitialize)groupBox).EndInit();
            ((ISupportInitialize)groupTop).EndInit();
            ((Control)groupTop).ResumeLayout(false);
            ((ISupportInitialize)groupBox3).EndInit();
            ((Control)groupBox3).ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        #endregion

        /// <summary>
        /// Container released in Dispose when non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Borderless panel docked at the top of groupTop that holds the generation and print
        /// controls.
        /// </summary>
        private GARRERIAGroupBox groupBox3;
        /// <summary>
        /// Gen button; clicking it runs ApplyGenPassword.
        /// </summary>
        private GARRERIAButton btnGentPassword;
        /// <summary>
        /// Print button; clicking it runs PrintEnrollPassword.
        /// </summary>
        private GARRERIAButton btnPrint;
        /// <summary>
        /// Length input, bounded to 4 through 10 in the designer, the same range ApplyGenPassword
        /// checks.
        /// </summary>
        private GARRERIANumericCom numLength;
        /// <summary>
        /// Match-column choice; its EditValue is a column name used as dr[matchType].
        /// </summary>
        private GARRERIAComboCom cbOptions;
        /// <summary>
        /// Value-format choice; its EditValue is one of the three keys set in ConfigToolBar.
        /// </summary>
        private GARRERIAComboCom cbStatus;
    }
}

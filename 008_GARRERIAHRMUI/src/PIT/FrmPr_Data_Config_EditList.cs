/*
 * Shows a grid of column configuration rows from a Pr_Data_Config object and lets the user edit
 * their flags, position and type columns, swap two columns, or copy a configuration from an
 * entered code. The main constructor stores its arguments, then runs LoadData, BindGrid,
 * SetControls, ConfigGrid and LoadLayout in that order: BindGrid reads the DataObject that
 * LoadData creates, and SetControls fills combos that InitializeComponent builds. Cell validation
 * keeps the Check_Position flag and the Column_Calculate_Position value in step. Both buttons work
 * through the shared mPr_Data_Config and treat an empty returned string as success.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PIT
{
    public class FrmPr_Data_Config_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region "khai báo biến"
        /// <summary>
        /// Typed reference to the same object as DataObject; LoadData creates it when this is null
        /// and reloads it otherwise.
        /// </summary>
        public Pr_Data_Config mPr_Data_Config;
        /// <summary>
        /// Chooses which HTKK type list BindGrid offers in the Column_HTKK_Type combo.
        /// </summary>
        bool IsFinal = false;
        /// <summary>
        /// Column choices shared by both swap combos; SetControls loads the same list into each.
        /// </summary>
        List<ItemCombobox> listcolumin;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton smsMake;
        private GARRERIA.Base.Controls.GARRERIAButton smsMake2;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboSingle;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEdit2;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboleft;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboright;
        private DateTime _day_start = DateTime.Today;
        private DateTime _day_end = DateTime.Today;
        /// <summary>
        /// Passed to the Pr_Data_Config constructor and, on reload, copied into its FormName.
        /// </summary>
        string form_name = string.Empty;
        /// <summary>
        /// Passed to the Pr_Data_Config constructor and, on reload, copied into its
        /// TimeKeeping_Type.
        /// </summary>
        string timekeeping = string.Empty;
        #endregion
        #region "Constructor"
        /// <summary>
        /// Only builds the controls; it loads no data and binds no grid.
        /// </summary>
        public FrmPr_Data_Config_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The fields are set before InitializeComponent and LoadData because LoadData reads
        /// form_name and timekeeping when it builds the data object.
        /// </summary>
        public FrmPr_Data_Config_EditList(GARRERIAMain ftsmain,List<ItemCombobox> _listColumn, string form_name, string timekeeping, DateTime day_Start, DateTime day_End,bool isfinal) : base(ftsmain, register: true)
        {
            IsFinal = isfinal;
            listcolumin = _listColumn;
            this.form_name = form_name;
            this.timekeeping = timekeeping;
            this.Day_Start = day_Start;
            this.Day_End = day_End;
            InitializeComponent();
            this.ShowTextFooter = false;
            this.LoadData();
            this.BindGrid();
            this.SetControls();
            this.ConfigGrid();
            this.LoadLayout();

        }
        #endregion
        #region "khai báo biến đối tượng"
        public DateTime Day_Start
        {
            get { return _day_start; }
            set { _day_start = value; }
        }
        public DateTime Day_End
        {
            get { return _day_end; }
            set { _day_end = value; }
        }
        #endregion
        #region "hàm thực thi"
        /// <summary>
        /// Registers an editor for each configuration field by its field info, then adjusts one
        /// column by hand. grid.BindData runs last, so the data is bound after every column type
        /// has been set up.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HRMBaseObject.IPr_Data_Config.RefIDTable), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PR.IPr_Data_Config.Column_No), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PR.IPr_Data_Config.Column_Code), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PR.IPr_Data_Config.Column_Name), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.Column_ModuleCalculate), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.Check_Position));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.Check_Input));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.Check_Position_Show), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.Check_Position_Sub), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.Check_Position_Main));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.check_excel_config));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.check_tinh_vao_tn_chiu_thue));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.check_is_khong_tinh_phi));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.column_hs_nv), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.column_tinh_vao_tn_chiu_thue), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.is_baseConfig), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.column_source), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PIT.IPr_Data_Config.column_target), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(IPr_Data_Config.Check_Position));
            grid.SetCheckColumn(DataObject.GetFieldInfo(IPr_Data_Config.check_kbhxh));
            grid.SetCheckColumn(DataObject.GetFieldInfo(IPr_Data_Config.check_tbkbhxh));
            grid.SetCheckColumn(DataObject.GetFieldInfo(IPr_Data_Config.check_tnct));
            grid.SetCheckColumn(DataObject.GetFieldInfo(IPr_Data_Config.check_tncn));
            grid.SetCheckColumn(DataObject.GetFieldInfo(IPr_Data_Config.ch_dieu_chinh));
            grid.SetNumberColumn(DataObject.GetFieldInfo(IPr_Data_Config.mouth_dieu_chinh), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(IPr_Data_Config.COLUMN_NGAY_TINH_BH), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IPr_Data_Config.Column_Calculate_Position), Pr_Calculate_Position_Type.GetPrCalculatePositionType(GARRERIAMain));
            // When the form is opened as final, the HTKK combo gets the GetColumHTKK_Type list;
            // otherwise it gets the GetColumHTKK_TypeKKTT80 list.
            if (IsFinal)
            {
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(IPr_Data_Config.Column_HTKK_Type), GARRERIA.HRMBusiness.PIT.Pr_Pit_ColumHTKK_Type.GetColumHTKK_Type(GARRERIAMain));
            }
            else
            {
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(IPr_Data_Config.Column_HTKK_Type), GARRERIA.HRMBusiness.PIT.Pr_Pit_ColumHTKK_Type.GetColumHTKK_TypeKKTT80(GARRERIAMain));
            }

            DevExpress.XtraGrid.Columns.GridColumn colular = ((ColumnView)grid.ViewGrid).Columns[IPr_Data_Config.COLUMN_NGAY_TINH_BH];
            // Setting VisibleIndex to the column count places this column after all the others.
            colular.VisibleIndex = ((ColumnView)grid.ViewGrid).Columns.Count;
            colular.UnboundType = DevExpress.Data.UnboundColumnType.String;
            DevExpress.XtraEditors.Repository.RepositoryItemColorEdit ritem = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            ritem.ShowCustomColors = false;
            // With this setting the cell holds the chosen color as an integer, and the custom
            // color tab is hidden, so only the editor's predefined colors can be picked.
            ritem.StoreColorAsInteger = true;
            colular.ColumnEdit = ritem;
            grid.BindData();
        }
        #endregion
        #region "hàm giao diện"
        /// <summary>
        /// Hands the table name to the shared helper, which maps it to the list form type to open.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Same lookup as GetFrmDicList, but it returns the detail edit form type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Wraps header text so long captions fit in the taller header row that LoadLayout sets.
        /// Any exception is swallowed so header drawing goes on.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {

            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
            }
            catch { }
        }

        /// <summary>
        /// Commits the edited value to the row at once, then applies the pairing rule between
        /// Check_Position and Column_Calculate_Position. Any exception is shown as an error message
        /// instead of reaching the grid.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                //set value grid
                if (gridview.FocusedColumn != null)
                {
                    // A negative handle is a group or new-item row, so nothing is written for it.
                    if (gridview.FocusedRowHandle >= 0)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
                        int rowhandle = gridview.FocusedRowHandle;

                        grid.SetValue(rowhandle, col.FieldName, e.Value);
                        //cho giá trị thỏa mãn trước khi thực hiện sự kiện khác
                        grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                        // Both the binding context and the data object end their edits here, so
                        // the grid.GetValue reads below see the value just entered.
                        DataObject.EndEdit();

                        // The field name is upper-cased before matching, so a case label matches
                        // only when its constant equals the upper-cased name.
                        switch (col.FieldName.ToUpper())
                        {
                            case IPr_Data_Config.Check_Position:
                                {
                                    // Ticking Check_Position while a real position (not empty, not
                                    // NONE) is set shows a notice and clears the position. For
                                    // example, a row holding a position value becomes "" once the
                                    // box is ticked.
                                    if (System.Convert.ToBoolean(e.Value) == true)
                                    {
                                        string vitrivp = grid.GetValue(rowhandle, IPr_Data_Config.Column_Calculate_Position).ToString();
                                        if (vitrivp != string.Empty && vitrivp != Pr_Calculate_Position_Type.NONE)
                                        {
                                            GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage("Cột " + ((ColumnView)grid.ViewGrid).Columns[IPr_Data_Config.Column_Calculate_Position].Caption + " trường cột '" + vitrivp);
                                            grid.SetValue(rowhandle, IPr_Data_Config.Column_Calculate_Position, "");
                                        }
                                    }

                                }
                                break;
                            case IPr_Data_Config.Column_Calculate_Position:
                                {
                                    bool vitrivp = System.Convert.ToBoolean(grid.GetValue(rowhandle, IPr_Data_Config.Check_Position));
                                    // If e.Value is null, ToString throws, and the catch below
                                    // shows that as an error message.
                                    if (e.Value.ToString() != string.Empty && e.Value.ToString() != Pr_Calculate_Position_Type.NONE)
                                    {
                                        // Picking a real position on a row whose Check_Position is
                                        // off shows a notice and sets the flag to 1. This is the
                                        // reverse of the rule above.
                                        if (vitrivp == false)
                                        {
                                            GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(IMessage_Info.YouMustChooseCheckou + ((ColumnView)grid.ViewGrid).Columns[IPr_Data_Config.Check_Position].Caption + IMessage_Info.YouMustChooseCheckou_Select);
                                            grid.SetValue(rowhandle, IPr_Data_Config.Check_Position, 1);
                                        }
                                    }


                                }
                                break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);

            }

        }
        /// <summary>
        /// The first call creates the data object from form_name and timekeeping. Later calls push
        /// the current dates, form name and timekeeping into the existing object before it reloads.
        /// </summary>
        public override void LoadData()
        {

            if (mPr_Data_Config == null)
            {
                DataObject = new Pr_Data_Config(GARRERIAMain, form_name, timekeeping);
                mPr_Data_Config = (Pr_Data_Config)DataObject;
            }
            else
            {
                mPr_Data_Config.Day_Start = Day_Start;
                mPr_Data_Config.Day_End = Day_End;
                mPr_Data_Config.FormName = form_name;
                mPr_Data_Config.TimeKeeping_Type = timekeeping;
                mPr_Data_Config.LoadData();
            }
        }
        /// <summary>
        /// The base layout loads first so these settings override it. The 50-pixel header height
        /// leaves room for the wrapped captions. The hidden toolbar buttons mean rows can't be
        /// added, copied, deleted or browsed from the toolbar. The four identity columns (ref id,
        /// number, code, name) are made read-only.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.ColumnPanelRowHeight = 50;
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            grid.ViewGrid.OptionsView.ShowFooter = false;
            ((ColumnView)grid.ViewGrid).Columns[GARRERIA.HRMBusiness.HRMBaseObject.IPr_Data_Config.RefIDTable].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[GARRERIA.HRMBusiness.PR.IPr_Data_Config.Column_No].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[GARRERIA.HRMBusiness.PR.IPr_Data_Config.Column_Code].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[GARRERIA.HRMBusiness.PR.IPr_Data_Config.Column_Name].OptionsColumn.AllowEdit = false;
        }
        /// <summary>
        /// Both combos get the same list, so the same column can be picked on each side;
        /// smsMake_Click rejects that case.
        /// </summary>
        public override void SetControls()
        {
            cboleft.Set(listcolumin);
            cboright.Set(listcolumin);
        }
        #endregion

        #region "xử lý sự kiện"

        /// <summary>
        /// Checks that both combos hold a value and that the two differ, asks for confirmation,
        /// then calls Replace_Column with the left and right values. For example, left "A" and
        /// right "A" stops at the third check, and focus moves to the right combo.
        /// </summary>
        private void smsMake_Click(object sender, EventArgs e)
        {
            if (cboleft.ComboBox.EditValue == null || string.IsNullOrEmpty(cboleft.ComboBox.EditValue.ToString()))
            {
                GARRERIAMessageBox.ShowErrorMessage(ResourceString.Message_Info_cboCanChonDuLieuCSSauKhiDoi);
                this.cboleft.Focus();
                return;
            }
            if (cboright.ComboBox.EditValue == null || string.IsNullOrEmpty(cboright.ComboBox.EditValue.ToString()))
            {
                GARRERIAMessageBox.ShowErrorMessage(ResourceString.Message_Info_cboCanChonDuLieuDoiThanh);
                this.cboright.Focus();
                return;
            }
            if (cboleft.ComboBox.EditValue.ToString() == cboright.ComboBox.EditValue.ToString())
            {
                GARRERIAMessageBox.ShowErrorMessage(ResourceString.Message_Info_cboHaiCotDoiGiaTriKhongDuocTrung);
                this.cboright.Focus();
                return;
            }
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message_WarningReplaceColName", "Bạn có chắc chắn muốn đổi vị trí hai cột đã chọn không?")) == DialogResult.No) return;
            string strResult;
            try
            {

                // Replace_Column reports failure as a non-empty string. An exception is turned
                // into the same kind of string, so both paths end in one error message.
                strResult = mPr_Data_Config.Replace_Column(cboleft.ComboBox.EditValue.ToString(), cboright.ComboBox.EditValue.ToString());

            }
            catch (Exception exx)
            {
                strResult = exx.Message;
            }
            if (strResult != string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(strResult);
                return;
            }
            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message_Info_cboDoiVitriThanhcong", "Đổi vị trí cột thành công."));
        }
        /// <summary>
        /// Reads the copy code from the text box, with null treated as empty. An empty code needs
        /// an extra confirmation, and every copy needs a final Yes before Copy_Config runs.
        /// </summary>
        private void smsMake2_Click(object sender, EventArgs e)
        {
            string ValuesMakeCopy = txtEdit2.Textbox.EditValue != null ? txtEdit2.Textbox.EditValue.ToString() : string.Empty;
            if (string.IsNullOrEmpty(ValuesMakeCopy))
            {
                DialogResult diarsult = GARRERIAMessageBox.ShowYesNoMessage(GARRERIA.Base.Utilities.IMessage_Info.ConfirmCopyTable_columnNoHaveValues);
                if (diarsult == DialogResult.No) return;
            }
            DialogResult diacheck = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.Base.Utilities.IMessage_Info.ConfirmCopyTable_columnName, GARRERIA.Base.Utilities.IMessage_Info.tiledialog_ConfirmCopyTable_columnName));
            if (diacheck == DialogResult.Yes)
            {
                // An empty result means success; any other text is appended to the error message.
                // Unlike Replace_Column above, exceptions from this call are not caught here.
                string returnstr = mPr_Data_Config.Copy_Config(ValuesMakeCopy);
                if (string.IsNullOrEmpty(returnstr))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.Base.Utilities.IMessage_Info.ConfirmCopyTable_columnNameSuccess, GARRERIA.Base.Utilities.IMessage_Info.ConfirmCopyTable_columnNameSuccessTitle));
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceString.Message_Info_cboKhongTheCopyLayCot, "Không thể cop y.Vui lòng copy thủ công") + ": " + returnstr);

                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from a finalizer,
        /// and then lets the base form release its own resources.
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
        /// Lays out the top panel, 70 pixels high, with the two column combos and the swap button
        /// on the first row at y 8, and the copy code box and copy button on the second row at y
        /// 38. The grid group starts at y 70, just below this panel. Each button's Click is wired
        /// to its handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.smsMake = new GARRERIA.Base.Controls.GARRERIAButton();
            this.smsMake2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboSingle = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtEdit2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboleft = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboright = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 70);
            this.groupGrid.Size = new System.Drawing.Size(1000, 450);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Size = new System.Drawing.Size(1000, 40);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1000, 520);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cboright);
            this.groupTop.Controls.Add(this.cboleft);
            this.groupTop.Controls.Add(this.txtEdit2);
            this.groupTop.Controls.Add(this.cboSingle);
            this.groupTop.Controls.Add(this.smsMake2);
            this.groupTop.Controls.Add(this.smsMake);
            this.groupTop.Size = new System.Drawing.Size(1000, 70);
            // 
            // smsMake
            // 
            this.smsMake.Appearance.Options.UseTextOptions = true;
            this.smsMake.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.smsMake.HelpText = "";
            this.smsMake.Location = new System.Drawing.Point(620, 8);
            this.smsMake.Name = "smsMake";
            this.smsMake.Size = new System.Drawing.Size(90, 24);
            this.smsMake.TabIndex = 2;
            this.smsMake.Text = "Đổi vị trí";
            this.smsMake.ToolTip = "Đổi vị trí hai cột đã chọn";
            this.smsMake.Click += new System.EventHandler(this.smsMake_Click);
            // 
            // smsMake2
            // 
            this.smsMake2.Appearance.Options.UseTextOptions = true;
            this.smsMake2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.smsMake2.HelpText = "";
            this.smsMake2.Location = new System.Drawing.Point(620, 38);
            this.smsMake2.Name = "smsMake2";
            this.smsMake2.Size = new System.Drawing.Size(90, 24);
            this.smsMake2.TabIndex = 4;
            this.smsMake2.Text = "Sao chép";
            this.smsMake2.ToolTip = "Sao chép cấu hình cột từ mã đã nhập";
            this.smsMake2.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.smsMake2.ToolTipTitle = "Sao chép cấu hình";
            this.smsMake2.Click += new System.EventHandler(this.smsMake2_Click);
            // 
            // cboSingle
            // 
            this.cboSingle.BackColor = System.Drawing.Color.Transparent;
            this.cboSingle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSingle.HelpText = "";
            this.cboSingle.LabelLength = 100;
            this.cboSingle.LabelText = "Loại";
            this.cboSingle.Location = new System.Drawing.Point(720, 8);
            this.cboSingle.Name = "cboSingle";
            this.cboSingle.Size = new System.Drawing.Size(260, 21);
            this.cboSingle.TabIndex = 5;
            this.cboSingle.Text = "Loại";
            // 
            // txtEdit2
            // 
            this.txtEdit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEdit2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEdit2.HelpText = "";
            this.txtEdit2.LabelLength = 100;
            this.txtEdit2.LabelText = "Mã sao chép";
            this.txtEdit2.Location = new System.Drawing.Point(10, 38);
            this.txtEdit2.Name = "txtEdit2";
            this.txtEdit2.Size = new System.Drawing.Size(300, 21);
            this.txtEdit2.TabIndex = 3;
            this.txtEdit2.Text = "Mã sao chép";
            // 
            // cboleft
            // 
            this.cboleft.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboleft.HelpText = "";
            this.cboleft.IsChanged = false;
            this.cboleft.LabelLength = 100;
            this.cboleft.LabelText = "Cột cần đổi";
            this.cboleft.Location = new System.Drawing.Point(10, 8);
            this.cboleft.Name = "cboleft";
            this.cboleft.Size = new System.Drawing.Size(300, 21);
            this.cboleft.TabIndex = 0;
            this.cboleft.Text = "Cột cần đổi";
            // 
            // cboright
            // 
            this.cboright.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboright.HelpText = "";
            this.cboright.IsChanged = false;
            this.cboright.LabelLength = 100;
            this.cboright.LabelText = "Đổi thành cột";
            this.cboright.Location = new System.Drawing.Point(315, 8);
            this.cboright.Name = "cboright";
            this.cboright.Size = new System.Drawing.Size(300, 21);
            this.cboright.TabIndex = 1;
            this.cboright.Text = "Đổi thành cột";
            // 
            // FrmPr_Data_Config_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Name = "FrmPr_Data_Config_EditList";
            this.Text = "Khai báo cấu trúc cột dữ liệu";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}

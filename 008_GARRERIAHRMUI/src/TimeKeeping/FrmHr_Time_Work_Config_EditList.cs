/*
 * Shows the time-work configuration rows of one work type in an editable grid, and offers two bulk
 * actions, copying a configuration and replacing one calculation column with another. The
 * parameterized constructor stores its arguments and builds the controls. It then runs LoadData,
 * which creates the Hr_Time_Work_Config object that serves as both the grid's DataObject and the
 * target of both button actions. SetControls fills the replace combo boxes, and the grid and
 * layout are configured after that. Each action validates input, asks for confirmation, calls the
 * data object and reports the returned message, where an empty string means success.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareUI.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Time_Work_Config_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Stays null until the first LoadData call, which creates it as the same instance as
        /// DataObject. Both click handlers call methods on it, so they depend on LoadData having
        /// run.
        /// </summary>
        public Hr_Time_Work_Config mHr_Time_Work_Config = null;

        private GARRERIAButton btnCopyConfig;

        private GARRERIAButton btnReplaceConfig;

        private GARRERIASingleComboCom ftscboTIME_WORK_TYPE_ID;

        private GARRERIATextCom ftstxtWORK_CONFIG;

        private GARRERIAComboCom ftscboSOURCELIST;

        private GARRERIAComboCom ftscboSOURCE_REPLACE;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; LoadData is never called, so mHr_Time_Work_Config stays null
        /// and the grid is left empty.
        /// </summary>
        public FrmHr_Time_Work_Config_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Supplies the items of both replace combo boxes. Since the same list feeds both, the user
        /// can pick the same column twice, which btnReplace_Click rejects.
        /// </summary>
        private List<ItemCombobox> listColumn;
        private string formName = string.Empty;
        private string timeWorkTypeId = string.Empty;

        /// <summary>
        /// Fields are set before LoadData because it passes timeWorkTypeId to the data object.
        /// InitializeComponent must run before SetControls, which fills combo boxes it creates.
        /// </summary>
        public FrmHr_Time_Work_Config_EditList(GARRERIAMain ftsmain, List<ItemCombobox> _listColumn, string form_name, string timeWorkTypeId)
            : base(ftsmain, true)
        {
            listColumn = _listColumn;
            formName = form_name;
            this.timeWorkTypeId = timeWorkTypeId;
            InitializeComponent();
            ShowTextFooter = false;
            this.LoadData();
            this.SetControls();
            this.ConfigGrid();
            this.LoadLayout();
        }

        public override void BindGrid()
        {
            // The grid is built from the data object's dataset and table, then each listed field
            // gets a text, check or number column; the number columns use 2 decimals.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TIME_WORK_CONFIG_CODE"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TIME_WORK_CONFIG_NAME"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TIME_WORK_TYPE_NAME"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PAY_ROLL_TYPE_NAME"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("URL"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("FORMULA"), false, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("FORMULA_SYMBOL"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("FORMULA_SQL"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DESCRIPTION"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COLOR"), false, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("COEFFICIENT"), 2);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("REFERENCE_WORKING_TYPE_NAME"), false, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_SALARY"));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_ENTITLED"));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("MAXIMUM_NUMBER"), 2);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("COEFFICIENT_LEAVE_MANAGER"), 2);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("NOT_CONVERT_ANNUALLEAVE"));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("EXCLUDE_WORK_TIME"));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("REFERENCE_TIME_WORK"));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("COMBINE_SYMBOL"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COMBINE_COLUMN_TIME_WORK_CONFIG_CODE"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MULTICOORDINATE"), false, false);
            // Moves COLOR to the last visible position: VisibleIndex equals the view's column
            // count, e.g. 22 when 22 columns exist. Its editor is a color picker that stores the
            // chosen color as an integer, with custom colors turned off.
            GridColumn column = this.grid.ViewGrid.Columns["COLOR"];
            column.VisibleIndex = this.grid.ViewGrid.Columns.Count;
            column.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            DevExpress.XtraEditors.Repository.RepositoryItemColorEdit ri = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            ri.ShowCustomColors = false;
            ri.StoreColorAsInteger = true;
            column.ColumnEdit = ri;
            // Data is bound only after every column and the COLOR editor are configured.
            this.grid.BindData();

        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Wraps header text for every column, so long captions use the 60-pixel header row height
        /// set in LoadLayout. Any exception here is swallowed, so header painting goes on.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
            }
            catch
            { }
        }

        #region [ LoadData ]
        public override void LoadData()
        {
            // The first call creates the data object for timeWorkTypeId. Later calls reuse that
            // instance, set FormName on it and reload; FormName is assigned only on this reload
            // path.
            if (mHr_Time_Work_Config == null)
            {
                DataObject = new Hr_Time_Work_Config(GARRERIAMain, this.timeWorkTypeId);
                this.mHr_Time_Work_Config = (Hr_Time_Work_Config)DataObject;
            }
            else
            {
                this.mHr_Time_Work_Config.FormName = this.formName;
                mHr_Time_Work_Config.LoadData();
            }
        }

        #endregion

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first so the settings below take precedence over it.
            base.LoadLayout(ftsmain);
            grid.ViewGrid.ColumnPanelRowHeight = 60;
            // With New, Save New, Delete and Copy hidden, the form can only edit existing rows;
            // navigation, refresh and help are hidden as well.
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.grid.ViewGrid.OptionsView.ShowFooter = false;
            // Code, name, work type and pay roll type are displayed but cannot be edited.
            this.grid.ViewGrid.Columns["TIME_WORK_CONFIG_CODE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["TIME_WORK_CONFIG_NAME"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["TIME_WORK_TYPE_NAME"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["PAY_ROLL_TYPE_NAME"].OptionsColumn.AllowEdit = false;
        }

        public override void SetControls()
        {
            ftscboSOURCELIST.Set(listColumn);
            ftscboSOURCE_REPLACE.Set(listColumn);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // A null value is read as an empty string. The text box upper-cases typed input, so
            // the value reaches Copy_Config in capitals.
            string wordConfig = ftstxtWORK_CONFIG.Textbox.EditValue != null ? ftstxtWORK_CONFIG.Textbox.EditValue.ToString() : string.Empty;
            // An empty value means the copy applies to columns with a blank work type across all
            // work types. The user must accept that warning, and No cancels before anything is
            // copied.
            if (string.Empty.Equals(wordConfig))
            {
                if (DialogResult.No == GARRERIAMessageBox.ShowYesNoMessage("Chưa chọn loại công, nếu tiếp tục sẽ copy cho những cột có loại công trống trong cấu hình chấm công cho toàn bộ các loại công bạn có muốn tiếp tục ?"))
                {
                    return;
                }
            }
            // A second confirmation is asked in every case, including after the empty-value
            // warning.
            if (DialogResult.Yes == GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ERR_COM_1000", "DO_YOU_WANT_USE_CONFIG")))
            {
                // Copy_Config reports success with an empty string. Any other text is shown on a
                // new line after a localized error heading.
                string msg = mHr_Time_Work_Config.Copy_Config(wordConfig);
                if (string.Empty.Equals(msg))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("TEX_COM_0003", "COPY_SUCCESS"));
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ERR_COM_0003", "TEX_COM_0258") + "\n" + msg);
                }
            }

        }

        /// <summary>
        /// Hàm thay thế cột trên cấu hình chấm công
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            // The checks run in order: source chosen, replacement chosen, then the two differ.
            // Each failure shows a message, focuses the offending combo box and returns without
            // calling the data object.
            if (ftscboSOURCELIST.ComboBox.EditValue == null || string.Empty.Equals(ftscboSOURCELIST.ComboBox.EditValue.ToString()))
            {
                GARRERIAMessageBox.ShowErrorMessage("Chưa chọn cột muốn thay thế");
                ftscboSOURCELIST.Focus();
                return;
            }
            if (ftscboSOURCE_REPLACE.ComboBox.EditValue == null || string.Empty.Equals(ftscboSOURCE_REPLACE.ComboBox.EditValue.ToString()))
            {
                GARRERIAMessageBox.ShowErrorMessage("Chưa chọn cột muốn thay thế bởi");
                ftscboSOURCE_REPLACE.Focus();
                return;
            }
            // Compares the values as strings, so picking "A" in both boxes is rejected.
            if (ftscboSOURCELIST.ComboBox.EditValue.ToString().Equals(ftscboSOURCE_REPLACE.ComboBox.EditValue.ToString()))
            {
                GARRERIAMessageBox.ShowErrorMessage("Cột thay thế và cột được thay thế không thể giống nhau");
                ftscboSOURCE_REPLACE.Focus();
                return;
            }
            // The warning states that formulas containing the column are also rewritten, for every
            // work type, so No is the last chance to cancel.
            if (DialogResult.Yes == GARRERIAMessageBox.ShowYesNoMessage("Các công thức tính công có chứa cột này cũng sẽ được thay thế, nếu tiếp tục sẽ thay thế cho toàn bộ các loại công. Bạn có muốn tiếp tục thay thế ?"))
            {
                try
                {
                    // An empty returned string means success. Errors returned as text and thrown
                    // exceptions both end in an error message box.
                    string mgs = mHr_Time_Work_Config.Replace_Column(ftscboSOURCELIST.ComboBox.EditValue.ToString(), ftscboSOURCE_REPLACE.ComboBox.EditValue.ToString());
                    if (!string.Empty.Equals(mgs))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(mgs);
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("INF_COM_0002", "REDOING_CONFIGURATION_SUCCESS"));
                    }
                }
                catch(Exception ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                }
            }

        }

        #region Component Designer generated code
        /// <summary>
        /// Releases the designer component container only when disposing is true, then lets the
        /// base form dispose its own resources.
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
        /// Places the inputs down the left side, both buttons at x 354 and the replace combo boxes
        /// at x 519 inside groupTop, which is 114 high. groupGrid starts at y 122, just below it.
        /// </summary>
        void InitializeComponent()
        {
            this.btnCopyConfig = new GARRERIAButton();
            this.btnReplaceConfig = new GARRERIAButton();
            this.ftscboTIME_WORK_TYPE_ID = new GARRERIASingleComboCom();
            this.ftstxtWORK_CONFIG = new GARRERIATextCom();
            this.ftscboSOURCELIST = new GARRERIAComboCom();
            this.ftscboSOURCE_REPLACE = new GARRERIAComboCom();
            ((ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            ((ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(3, 122);
            this.groupGrid.Size = new System.Drawing.Size(1078, 474);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Size = new System.Drawing.Size(1084, 605);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1084, 600);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.ftscboSOURCE_REPLACE);
            this.groupTop.Controls.Add(this.ftscboSOURCELIST);
            this.groupTop.Controls.Add(this.ftstxtWORK_CONFIG);
            this.groupTop.Controls.Add(this.ftscboTIME_WORK_TYPE_ID);
            this.groupTop.Controls.Add(this.btnReplaceConfig);
            this.groupTop.Controls.Add(this.btnCopyConfig);
            this.groupTop.Size = new System.Drawing.Size(1081, 114);
            // 
            // btnCopyConfig
            // 
            this.btnCopyConfig.Appearance.Options.UseTextOptions = true;
            this.btnCopyConfig.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCopyConfig.HelpText = "";
            this.btnCopyConfig.Location = new System.Drawing.Point(354, 64);
            this.btnCopyConfig.Name = "btnCopyConfig";
            this.btnCopyConfig.Size = new System.Drawing.Size(158, 25);
            this.btnCopyConfig.TabIndex = 5;
            this.btnCopyConfig.Text = "Copy cấu hình";
            this.btnCopyConfig.ToolTip = "Công thức: @LUONG_A, cấu hình: LUONG_A";
            this.btnCopyConfig.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnReplaceConfig
            // 
            this.btnReplaceConfig.Appearance.Options.UseTextOptions = true;
            this.btnReplaceConfig.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReplaceConfig.HelpText = "";
            this.btnReplaceConfig.Location = new System.Drawing.Point(354, 31);
            this.btnReplaceConfig.Name = "btnReplaceConfig";
            this.btnReplaceConfig.Size = new System.Drawing.Size(158, 25);
            this.btnReplaceConfig.TabIndex = 6;
            this.btnReplaceConfig.Text = "Thay thế cột tính công";
            this.btnReplaceConfig.ToolTip = "Công thức: @LUONG_A, cấu hình: LUONG_A";
            this.btnReplaceConfig.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Warning;
            this.btnReplaceConfig.ToolTipTitle = "Công thức: @LUONG_A, cấu hình: LUONG_A";
            this.btnReplaceConfig.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // ftscboTIME_WORK_TYPE_ID
            // 
            this.ftscboTIME_WORK_TYPE_ID.BackColor = System.Drawing.Color.Transparent;
            this.ftscboTIME_WORK_TYPE_ID.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ftscboTIME_WORK_TYPE_ID.HelpText = "";
            this.ftscboTIME_WORK_TYPE_ID.LabelLength = 150;
            this.ftscboTIME_WORK_TYPE_ID.LabelText = "Loại công";
            this.ftscboTIME_WORK_TYPE_ID.Location = new System.Drawing.Point(0, 31);
            this.ftscboTIME_WORK_TYPE_ID.Name = "ftscboTIME_WORK_TYPE_ID";
            this.ftscboTIME_WORK_TYPE_ID.Size = new System.Drawing.Size(350, 22);
            this.ftscboTIME_WORK_TYPE_ID.TabIndex = 7;
            this.ftscboTIME_WORK_TYPE_ID.Text = "Loại công";
            // 
            // ftstxtWORK_CONFIG
            // 
            this.ftstxtWORK_CONFIG.CharacterCasing = CharacterCasing.Upper;
            this.ftstxtWORK_CONFIG.DisableBackColor = Color.WhiteSmoke;
            this.ftstxtWORK_CONFIG.HelpText = "";
            this.ftstxtWORK_CONFIG.LabelLength = 150;
            this.ftstxtWORK_CONFIG.LabelText = "Công trống";
            this.ftstxtWORK_CONFIG.Location = new System.Drawing.Point(0, 64);
            this.ftstxtWORK_CONFIG.Name = "ftstxtWORK_CONFIG";
            this.ftstxtWORK_CONFIG.Size = new System.Drawing.Size(350, 22);
            this.ftstxtWORK_CONFIG.TabIndex = 4;
            this.ftstxtWORK_CONFIG.Text = "Công trống";
            // 
            // ftscboSOURCELIST
            // 
            this.ftscboSOURCELIST.DisableBackColor = Color.WhiteSmoke;
            this.ftscboSOURCELIST.HelpText = "";
            this.ftscboSOURCELIST.IsChanged = false;
            this.ftscboSOURCELIST.LabelLength = 150;
            this.ftscboSOURCELIST.LabelText = "Cột để thay thế";
            this.ftscboSOURCELIST.Location = new System.Drawing.Point(519, 31);
            this.ftscboSOURCELIST.Name = "ftscboSOURCELIST";
            this.ftscboSOURCELIST.Size = new System.Drawing.Size(219, 21);
            this.ftscboSOURCELIST.TabIndex = 8;
            this.ftscboSOURCELIST.Text = "Cột để thay thế";
            // 
            // ftscboSOURCE_REPLACE
            // 
            this.ftscboSOURCE_REPLACE.DisableBackColor = Color.WhiteSmoke;
            this.ftscboSOURCE_REPLACE.HelpText = "";
            this.ftscboSOURCE_REPLACE.IsChanged = false;
            this.ftscboSOURCE_REPLACE.LabelLength = 150;
            this.ftscboSOURCE_REPLACE.LabelText = "thay thế bởi";
            this.ftscboSOURCE_REPLACE.Location = new System.Drawing.Point(519, 64);
            this.ftscboSOURCE_REPLACE.Name = "ftscboSOURCE_REPLACE";
            this.ftscboSOURCE_REPLACE.Size = new System.Drawing.Size(219, 21);
            this.ftscboSOURCE_REPLACE.TabIndex = 9;
            this.ftscboSOURCE_REPLACE.Text = "thay thế bởi";
            // 
            // FrmHr_Time_Work_Config_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 605);
            this.Name = "FrmHr_Time_Work_Config_EditList";
            this.Text = "Khai báo các cột";
            ((ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.groupBox)).EndInit();
            ((ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }

}

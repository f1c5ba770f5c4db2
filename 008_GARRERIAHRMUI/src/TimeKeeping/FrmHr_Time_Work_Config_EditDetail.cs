/*
 * Edit form for a single time-work configuration record. The constructor sets the new-or-edit flag
 * and the record id, builds the controls and binds each one to a column of the business object's
 * table. It then starts a new record or loads the record matching the id. The column name passed
 * in by the caller decides which controls can be used: the work-shift checkbox and the note box
 * depend on its prefix. LoadData creates the business object on its first call and reloads that
 * same object on later calls.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing  ;
using DevExpress.XtraEditors; 
using DevExpress.XtraReports .UI ;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness ;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid .Registrator;
using DevExpress .XtraGrid .Views .Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns; 
using DevExpress.Diagram.Core;
using DevExpress.XtraCharts;
using DevExpress.XtraPdfViewer;
using GARRERIA.HRMUI.TimeKeeping;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Cấu hình công thời gian
    /// </summary>
    public class FrmHr_Time_Work_Config_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        #region Member Variables
        /// <summary>
        /// Typed view of the same object held in DataObject. Both are set together in LoadData, and
        /// this field stays null until that first call.
        /// </summary>
        private GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_Config objHr_Time_Work_Config;
        private System.ComponentModel.IContainer components;
        private GARRERIATextCom tbxTime_Work_Config_Code;
        private GARRERIAMemoCom tbxTime_Work_Config_Note;
        private GARRERIATextCom tbxTime_Work_Config_Name;
        private GARRERIANumericCom nurTime_Work_Config_Allow_Max_Hour;
        private GARRERIAColorCom clrAuto_Time_Hour;
        private GARRERIACheckCom chkIs_Have_Time_Work;
        private GARRERIAMemoCom tbxTime_Work_Config_Description;
        private GARRERIAShadowPanel garreRiaShadowPanel3;
        private SplitContainer splitContainer1;
        private GARRERIATextCom garreRiaTextCom1;
        /// <summary>
        /// Column name supplied by the caller. Only its prefix is read, to decide whether the
        /// checkbox is shown and whether the note box is enabled.
        /// </summary>
        private string col_name = string.Empty;
        #endregion
 
        #region Constructors and Destructor
        /// <summary>
        /// Cấu hình công thời gian
        /// </summary>
        public FrmHr_Time_Work_Config_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cấu hình công thời gian
        /// </summary>
        public FrmHr_Time_Work_Config_EditDetail(GARRERIAMain ftsmain, bool isnew, bool SaveandClose, object id, string condition, string _column_name) : base(ftsmain, SaveandClose, condition)
        {
            // The value is overwritten two lines later. If _column_name is null, the StartsWith
            // checks below throw a NullReferenceException.
            this.col_name = "";
            // FlagNew picks the branch below that runs either NewRecord or LoadDataByID(IdValue).
            this.FlagNew = isnew;
            this.col_name = _column_name;
            this.IdValue = id;
            this.InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            // BinControls reads DataObject.DataSet, so DataObject must already exist when the
            // constructor reaches this call.
            this.BinControls();
            this.SetControls();
            // Save-and-new starts out visible and stays that way only for new records. The else
            // branch hides it when an existing record is edited.
            toolbar.SaveNewVisible = BarItemVisibility.Always;

            if (this.FlagNew)
            {
                this.NewRecord();
            }
            else
            {
                // Loads the row whose key equals IdValue into the table that the controls were
                // bound to just above.
                this.DataObject.LoadDataByID(this.IdValue);
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
            // The checkbox is shown only for "Is_" columns. For example, "Is_Have_Time_Work" shows
            // it, while "Time_Work_Config_Note" hides it.
            if (this.col_name.StartsWith("Is_"))
            {
                chkIs_Have_Time_Work.Visible = true;
            }
            else
            {
                chkIs_Have_Time_Work.Visible = false;
            }
            // Three prefixes enable the note box. For example, "Auto_Time_Hour" matches
            // "Auto_Time" and enables it, while "LocationName" matches none and disables it.
            if (this.col_name.StartsWith("Is_") || this.col_name.StartsWith("Time_Work_Config") || this.col_name.StartsWith("Auto_Time"))
            {
                tbxTime_Work_Config_Note.Enabled = true;
            }
            else
            {
                tbxTime_Work_Config_Note.Enabled = false;
            }
        }
        #endregion

        #region GarreriaMethod: Bind vào đối tượng
        /// <summary>
        /// Bind vào đối tượng
        /// </summary>
        public override void BinControls()
        {
            // Each binding uses the path "TableName.Column" into the DataSet, so the control shows
            // and edits that column of the table's current row.
            tbxTime_Work_Config_Code.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Time_Work_Config_Code");
            tbxTime_Work_Config_Name.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Time_Work_Config_Name");
            tbxTime_Work_Config_Note.Memo.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Time_Work_Config_Note");
            tbxTime_Work_Config_Description.Memo.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Time_Work_Config_Description");
            // The checkbox binds its EditValue, so the work-shift flag is carried as the checked
            // state.
            chkIs_Have_Time_Work.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Is_Have_Time_Work");
            garreRiaTextCom1.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".LocationName");
            // The color editor is bound through its Text property, so this column holds the color
            // in its text form.
            clrAuto_Time_Hour.ColorEdit.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Auto_Time_Hour");
            nurTime_Work_Config_Allow_Max_Hour.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Time_Work_Config_Allow_Max_Hour");
        }
        #endregion

        #region Load dữ liệu: Có thể load lại
        /// <summary>
        /// Load dữ liệu: Có thể load lại
        /// </summary>
        public override void LoadData()
        {
            // The first call builds the business object, passing true as the second argument. Any
            // later call reloads data into that existing object instead of creating a new one.
            if (objHr_Time_Work_Config == null)
            {
                DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_Config(this.GARRERIAMain, true);
                this.objHr_Time_Work_Config = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_Config)this.DataObject; 
            }
            else
            {
                objHr_Time_Work_Config.LoadData();
            }
        }
        #endregion

        #region SetControls: Có thể load lại
        /// <summary>
        /// SetControls: Có thể load lại
        /// </summary>
        public override void SetControls()
        {
        }
        #endregion

        #region LoadLayout: Load giao diện, lấy từ Inherits
        /// <summary>
        /// LoadLayout
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, and then code and name are disabled so that
            // neither can be typed into on this form.
            base.LoadLayout(ftsmain);
            tbxTime_Work_Config_Code.Enabled = false;
            tbxTime_Work_Config_Name.Enabled = false;
        }
        #endregion

        #region Dispose: Huy bo doi tuong..
        /// <summary>
        /// Huỷ bỏ các đối tượng
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose. The base class is
            // disposed last in both cases.
            if (disposing)
            {
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }
        #endregion 

        #region Code Dev
        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.tbxTime_Work_Config_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.tbxTime_Work_Config_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.tbxTime_Work_Config_Note = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.tbxTime_Work_Config_Description = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.chkIs_Have_Time_Work = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.clrAuto_Time_Hour = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.nurTime_Work_Config_Allow_Max_Hour = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreRiaShadowPanel3 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.garreRiaTextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaShadowPanel3)).BeginInit();
            this.garreRiaShadowPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.toolbar.Size = new System.Drawing.Size(1004, 86);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.tbxTime_Work_Config_Code);
            this.palMain.Controls.Add(this.tbxTime_Work_Config_Name);
            this.palMain.Controls.Add(this.chkIs_Have_Time_Work);
            this.palMain.Controls.Add(this.nurTime_Work_Config_Allow_Max_Hour);
            this.palMain.Controls.Add(this.clrAuto_Time_Hour);
            this.palMain.Controls.Add(this.garreRiaTextCom1);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.palMain.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.palMain.Size = new System.Drawing.Size(1024, 240);
            // 
            // tbxTime_Work_Config_Code
            // 
            this.tbxTime_Work_Config_Code.BackColor = System.Drawing.Color.Transparent;
            this.tbxTime_Work_Config_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbxTime_Work_Config_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.tbxTime_Work_Config_Code.HelpText = "";
            this.tbxTime_Work_Config_Code.LabelText = "Mã";
            this.tbxTime_Work_Config_Code.Location = new System.Drawing.Point(13, 16);
            this.tbxTime_Work_Config_Code.Name = "tbxTime_Work_Config_Code";
            this.tbxTime_Work_Config_Code.Size = new System.Drawing.Size(320, 26);
            this.tbxTime_Work_Config_Code.TabIndex = 1;
            this.tbxTime_Work_Config_Code.Text = "Mã";
            // 
            // tbxTime_Work_Config_Name
            // 
            this.tbxTime_Work_Config_Name.BackColor = System.Drawing.Color.Transparent;
            this.tbxTime_Work_Config_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbxTime_Work_Config_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.tbxTime_Work_Config_Name.HelpText = "";
            this.tbxTime_Work_Config_Name.LabelText = "Tên";
            this.tbxTime_Work_Config_Name.Location = new System.Drawing.Point(13, 33);
            this.tbxTime_Work_Config_Name.Name = "tbxTime_Work_Config_Name";
            this.tbxTime_Work_Config_Name.Size = new System.Drawing.Size(320, 26);
            this.tbxTime_Work_Config_Name.TabIndex = 1;
            this.tbxTime_Work_Config_Name.Text = "Tên";
            // 
            // tbxTime_Work_Config_Note
            // 
            this.tbxTime_Work_Config_Note.BackColor = System.Drawing.Color.Aqua;
            this.tbxTime_Work_Config_Note.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbxTime_Work_Config_Note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxTime_Work_Config_Note.HelpText = "";
            this.tbxTime_Work_Config_Note.LabelLength = 58;
            this.tbxTime_Work_Config_Note.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.tbxTime_Work_Config_Note.LabelText = "Ghi chú";
            this.tbxTime_Work_Config_Note.Location = new System.Drawing.Point(0, 26);
            this.tbxTime_Work_Config_Note.Name = "tbxTime_Work_Config_Note";
            this.tbxTime_Work_Config_Note.Size = new System.Drawing.Size(541, 170);
            this.tbxTime_Work_Config_Note.TabIndex = 1;
            this.tbxTime_Work_Config_Note.Text = "Ghi chú";
            // 
            // tbxTime_Work_Config_Description
            // 
            this.tbxTime_Work_Config_Description.BackColor = System.Drawing.Color.Magenta;
            this.tbxTime_Work_Config_Description.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbxTime_Work_Config_Description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxTime_Work_Config_Description.HelpText = "";
            this.tbxTime_Work_Config_Description.IsEnterBreakLine = true;
            this.tbxTime_Work_Config_Description.LabelLength = 60;
            this.tbxTime_Work_Config_Description.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.tbxTime_Work_Config_Description.LabelText = "Diễn giải";
            this.tbxTime_Work_Config_Description.Location = new System.Drawing.Point(0, 26);
            this.tbxTime_Work_Config_Description.Name = "tbxTime_Work_Config_Description";
            this.tbxTime_Work_Config_Description.Size = new System.Drawing.Size(428, 170);
            this.tbxTime_Work_Config_Description.TabIndex = 1;
            this.tbxTime_Work_Config_Description.Text = "Diễn giải";
            // 
            // chkIs_Have_Time_Work
            // 
            this.chkIs_Have_Time_Work.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Have_Time_Work.HelpText = "";
            this.chkIs_Have_Time_Work.LabelLenght = 100;
            this.chkIs_Have_Time_Work.LabelText = "Là ca làm việc";
            this.chkIs_Have_Time_Work.Location = new System.Drawing.Point(13, 191);
            this.chkIs_Have_Time_Work.Name = "chkIs_Have_Time_Work";
            this.chkIs_Have_Time_Work.Size = new System.Drawing.Size(183, 25);
            this.chkIs_Have_Time_Work.TabIndex = 1;
            this.chkIs_Have_Time_Work.Text = "Là ca làm việc";
            // 
            // clrAuto_Time_Hour
            // 
            this.clrAuto_Time_Hour.BackColor = System.Drawing.Color.Transparent;
            this.clrAuto_Time_Hour.IsChanged = false;
            this.clrAuto_Time_Hour.LabelLength = 154;
            this.clrAuto_Time_Hour.LabelText = "Thời gian màu khi chấm công nhanh";
            this.clrAuto_Time_Hour.Location = new System.Drawing.Point(13, 130);
            this.clrAuto_Time_Hour.Name = "clrAuto_Time_Hour";
            this.clrAuto_Time_Hour.Size = new System.Drawing.Size(483, 20);
            this.clrAuto_Time_Hour.TabIndex = 3;
            this.clrAuto_Time_Hour.Text = "Thời gian màu khi chấm công nhanh";
            // 
            // nurTime_Work_Config_Allow_Max_Hour
            // 
            this.nurTime_Work_Config_Allow_Max_Hour.BackColor = System.Drawing.Color.Transparent;
            this.nurTime_Work_Config_Allow_Max_Hour.HelpText = "";
            this.nurTime_Work_Config_Allow_Max_Hour.IsChanged = false;
            this.nurTime_Work_Config_Allow_Max_Hour.LabelText = "Giờ vào ra tối đa";
            this.nurTime_Work_Config_Allow_Max_Hour.Location = new System.Drawing.Point(13, 154);
            this.nurTime_Work_Config_Allow_Max_Hour.Max = new decimal(new int[] {
            31000000,
            0,
            0,
            0});
            this.nurTime_Work_Config_Allow_Max_Hour.Min = new decimal(new int[] {
            31000000,
            0,
            0,
            -2147483648});
            this.nurTime_Work_Config_Allow_Max_Hour.Name = "nurTime_Work_Config_Allow_Max_Hour";
            this.nurTime_Work_Config_Allow_Max_Hour.Size = new System.Drawing.Size(316, 26);
            this.nurTime_Work_Config_Allow_Max_Hour.TabIndex = 3;
            this.nurTime_Work_Config_Allow_Max_Hour.Text = "Giờ vào ra tối đa";
            // 
            // garreRiaShadowPanel3
            // 
            this.garreRiaShadowPanel3.BorderColor = System.Drawing.Color.Empty;
            this.garreRiaShadowPanel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreRiaShadowPanel3.Controls.Add(this.splitContainer1);
            this.garreRiaShadowPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.garreRiaShadowPanel3.Location = new System.Drawing.Point(0, 240);
            this.garreRiaShadowPanel3.Name = "garreRiaShadowPanel3";
            this.garreRiaShadowPanel3.NoBorderColor = true;
            this.garreRiaShadowPanel3.ShowCaption = false;
            this.garreRiaShadowPanel3.Size = new System.Drawing.Size(1024, 224);
            this.garreRiaShadowPanel3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreRiaShadowPanel3.TabIndex = 3;
            this.garreRiaShadowPanel3.Text = "garreRiaShadowPanel3";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tbxTime_Work_Config_Note);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tbxTime_Work_Config_Description);
            this.splitContainer1.Size = new System.Drawing.Size(1024, 224);
            this.splitContainer1.SplitterDistance = 196;
            this.splitContainer1.TabIndex = 2;
            // 
            // garreRiaTextCom1
            // 
            this.garreRiaTextCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreRiaTextCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaTextCom1.HelpText = "";
            this.garreRiaTextCom1.LabelText = "Cơ sở";
            this.garreRiaTextCom1.Location = new System.Drawing.Point(13, 50);
            this.garreRiaTextCom1.Name = "garreRiaTextCom1";
            this.garreRiaTextCom1.Size = new System.Drawing.Size(329, 26);
            this.garreRiaTextCom1.TabIndex = 5;
            this.garreRiaTextCom1.Text = "Cơ sở";
            // 
            // FrmHr_Time_Work_Config_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 546);
            this.Controls.Add(this.garreRiaShadowPanel3);
            this.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.Name = "FrmHr_Time_Work_Config_EditDetail";
            this.Text = "Hr_Time_Work_Config_EditDetail";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.garreRiaShadowPanel3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaShadowPanel3)).EndInit();
            this.garreRiaShadowPanel3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}

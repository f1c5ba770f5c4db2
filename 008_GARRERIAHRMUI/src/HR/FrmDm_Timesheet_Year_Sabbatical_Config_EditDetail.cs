/*
 * Edit form for one row of the Dm_Timesheet_Year_Sabbatical_Config business object. The full
 * constructor records whether the row is new, its id and a column name, builds the controls, binds
 * each editor to a column of the object's DataSet table, then either starts a new record or loads
 * the row by id. LoadData creates the business object on its first call, keeps a typed reference
 * to it and only reloads it on later calls. The editors write through data bindings into that
 * shared DataSet, so BinControls can only run once DataObject exists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Tools;
using GARRERIA.ShareBusiness.Systems;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Single-record editor built on FrmDataEditDetail, which supplies the toolbar, palMain,
    /// DataObject, FlagNew and IdValue used here.
    /// </summary>
    public class FrmDm_Timesheet_Year_Sabbatical_Config_EditDetail :GARRERIA.Base.Forms.FrmDataEditDetail
    {
        #region Variable
        /// <summary>
        /// Typed reference to the same object held in DataObject; null until the first LoadData
        /// call, which is how LoadData tells a first load from a reload.
        /// </summary>
        Dm_Timesheet_Year_Sabbatical_Config _dm_timesheet_year_sabbatical_config;
        #endregion
        #region Constructor
        /// <summary>
        /// Builds the controls only; it sets no id, no new-record flag and no bindings.
        /// </summary>
        public FrmDm_Timesheet_Year_Sabbatical_Config_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// FlagNew, IdValue and _column are set before any layout or binding step runs, and
        /// InitializeComponent must create the editors before LoadLayout, BinControls and
        /// SetControls touch them.
        /// </summary>
        public FrmDm_Timesheet_Year_Sabbatical_Config_EditDetail(GARRERIAMain ftsmain, bool isnew ,bool SaveandClose, object id, string condition, string _column_name)
            : base(ftsmain,SaveandClose,condition)
        {
            _column=string.Empty;
            FlagNew=isnew;
            _column=_column_name;
            IdValue=id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // The save-and-new button is hidden here and again on the edit path, so it stays
            // hidden for both new and existing rows.
            toolbar.SaveNewVisible=DevExpress.XtraBars.BarItemVisibility.Never;
            if(FlagNew)
                NewRecord();
                else
                {
                    // Fills the bound table with the row matching IdValue; the editors then show
                    // its values through the bindings added in BinControls.
                    DataObject.LoadDataByID(IdValue);
                    toolbar.SaveNewVisible=DevExpress.XtraBars.BarItemVisibility.Never;
                }
             // Both branches assign the same expression, so visibility depends only on whether the
             // integer value of BarItemVisibility.Never equals 1, not on _column.
             if(_column.StartsWith("Timesheet_Year_Sabbatical"))
                 chkTimesheet_Year_Sabbatical_Config_Status.Visible=((int)DevExpress.XtraBars.BarItemVisibility.Never)==1?false:true;
             else
                 chkTimesheet_Year_Sabbatical_Config_Status.Visible=((int)DevExpress.XtraBars.BarItemVisibility.Never)==1?false:true;
             // Same pattern for the English memo: Enabled is false when that integer equals 1,
             // whatever prefix _column has.
             if (_column.StartsWith("Timesheet_Year_Sabbatical") || _column.StartsWith("Timesheet_Year"))
                txtTimesheet_Year_Sabbatical_Config_Name1.Enabled = ((int)DevExpress.XtraBars.BarItemVisibility.Never) == 1 ? false : true;
            else
                txtTimesheet_Year_Sabbatical_Config_Name1.Enabled = ((int)DevExpress.XtraBars.BarItemVisibility.Never) == 1 ? false : true;                  

        }       
        
        #endregion
        #region Method
        /// <summary>
        /// Each editor's EditValue is bound to a "TableName.ColumnName" path in DataObject.DataSet,
        /// so edits go straight into the current row of that table; the two memo editors bind
        /// through their Memo part, the others through their textbox, checkbox, color or numeric
        /// part.
        /// </summary>
        public override void BinControls()
        {
            Binding bind2 = txtTimesheet_Year_Sabbatical_Config_Code.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config.Timesheet_Year_Sabbatical_Config_CodeProperty.ColumnName);
            Binding bind3 = txtTimesheet_Year_Sabbatical_Config_Name.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config.Timesheet_Year_Sabbatical_Config_NameProperty.ColumnName);
            Binding bind4 = txtTimesheet_Year_Sabbatical_Config_Name1.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config.Timesheet_Year_Sabbatical_Config_Name1Property.ColumnName);
            Binding bind5 = txtTimesheet_Year_Sabbatical_Config_Name2.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config.Timesheet_Year_Sabbatical_Config_Name2Property.ColumnName);
            Binding bind6 = chkTimesheet_Year_Sabbatical_Config_Status.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config.Timesheet_Year_Sabbatical_Config_StatusProperty.ColumnName);
            Binding bind7 = txtTimesheet_Year_Sabbatical_SIMA_Code.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config.Timesheet_Year_Sabbatical_SIMA_CodeProperty.ColumnName);
            Binding bind8 = cboColor.ColorEdit.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config.ColorProperty.ColumnName);
            Binding bind9 = txtTimesheet_Year_Sabbatical_Config_Salary.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config.Percent_SalaryProperty.ColumnName);
        }
        /// <summary>
        /// On the first call this creates the business object and stores it in both DataObject and
        /// the typed field; on later calls it asks that same instance to reload rather than
        /// creating a new one.
        /// </summary>
        public override void LoadData()
        {
            if (_dm_timesheet_year_sabbatical_config == null)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config(GARRERIAMain, true);
                _dm_timesheet_year_sabbatical_config = (GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config)DataObject;
            }
            else
                _dm_timesheet_year_sabbatical_config.LoadData();
        }
        /// <summary>
        /// Runs the base layout first, then sets Enabled on the code and full-name editors from the
        /// same Never-equals-1 expression used in the constructor.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
		{
            base.LoadLayout(ftsmain);
            txtTimesheet_Year_Sabbatical_Config_Code.Enabled = ((int)DevExpress.XtraBars.BarItemVisibility.Never)==1?false:true;
            txtTimesheet_Year_Sabbatical_Config_Name.Enabled = ((int)DevExpress.XtraBars.BarItemVisibility.Never)==1?false:true;
        }
        #endregion

        #region Designer                
        /// <summary>
        /// Disposes the designer component container, if any, before the base form releases its own
        /// resources.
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
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.txtTimesheet_Year_Sabbatical_Config_Name1 = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtTimesheet_Year_Sabbatical_Config_Name2 = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtTimesheet_Year_Sabbatical_Config_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTimesheet_Year_Sabbatical_Config_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkTimesheet_Year_Sabbatical_Config_Status = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtTimesheet_Year_Sabbatical_Config_Salary = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cboColor = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.txtTimesheet_Year_Sabbatical_SIMA_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(0, 0);
            // 
            // palMain
            // 
            this.palMain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.palMain.Controls.Add(this.txtTimesheet_Year_Sabbatical_Config_Code);
            this.palMain.Controls.Add(this.txtTimesheet_Year_Sabbatical_Config_Name);
            this.palMain.Controls.Add(this.chkTimesheet_Year_Sabbatical_Config_Status);
            this.palMain.Controls.Add(this.txtTimesheet_Year_Sabbatical_Config_Salary);
            this.palMain.Controls.Add(this.cboColor);
            this.palMain.Controls.Add(this.txtTimesheet_Year_Sabbatical_SIMA_Code);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Size = new System.Drawing.Size(754, 537);
            // 
            // txtTimesheet_Year_Sabbatical_Config_Name1
            // 
            this.txtTimesheet_Year_Sabbatical_Config_Name1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTimesheet_Year_Sabbatical_Config_Name1.BackColor = System.Drawing.Color.Aqua;
            this.txtTimesheet_Year_Sabbatical_Config_Name1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTimesheet_Year_Sabbatical_Config_Name1.HelpText = "";
            this.txtTimesheet_Year_Sabbatical_Config_Name1.LabelLength = 100;
            this.txtTimesheet_Year_Sabbatical_Config_Name1.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtTimesheet_Year_Sabbatical_Config_Name1.LabelText = "Tiếng Anh";
            this.txtTimesheet_Year_Sabbatical_Config_Name1.Location = new System.Drawing.Point(7, 156);
            this.txtTimesheet_Year_Sabbatical_Config_Name1.Name = "txtTimesheet_Year_Sabbatical_Config_Name1";
            this.txtTimesheet_Year_Sabbatical_Config_Name1.Size = new System.Drawing.Size(740, 80);
            this.txtTimesheet_Year_Sabbatical_Config_Name1.TabIndex = 9;
            this.txtTimesheet_Year_Sabbatical_Config_Name1.Text = "Tiếng Anh";
            // 
            // txtTimesheet_Year_Sabbatical_Config_Name2
            // 
            this.txtTimesheet_Year_Sabbatical_Config_Name2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTimesheet_Year_Sabbatical_Config_Name2.BackColor = System.Drawing.Color.Magenta;
            this.txtTimesheet_Year_Sabbatical_Config_Name2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTimesheet_Year_Sabbatical_Config_Name2.HelpText = "";
            this.txtTimesheet_Year_Sabbatical_Config_Name2.IsEnterBreakLine = true;
            this.txtTimesheet_Year_Sabbatical_Config_Name2.LabelLength = 100;
            this.txtTimesheet_Year_Sabbatical_Config_Name2.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtTimesheet_Year_Sabbatical_Config_Name2.LabelText = "Tiếng Anh";
            this.txtTimesheet_Year_Sabbatical_Config_Name2.Location = new System.Drawing.Point(4, 262);
            this.txtTimesheet_Year_Sabbatical_Config_Name2.Name = "txtTimesheet_Year_Sabbatical_Config_Name2";
            this.txtTimesheet_Year_Sabbatical_Config_Name2.Size = new System.Drawing.Size(740, 80);
            this.txtTimesheet_Year_Sabbatical_Config_Name2.TabIndex = 9;
            this.txtTimesheet_Year_Sabbatical_Config_Name2.Text = "Tiếng Anh";
            // 
            // txtTimesheet_Year_Sabbatical_Config_Code
            // 
            this.txtTimesheet_Year_Sabbatical_Config_Code.BackColor = System.Drawing.Color.Transparent;
            this.txtTimesheet_Year_Sabbatical_Config_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTimesheet_Year_Sabbatical_Config_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTimesheet_Year_Sabbatical_Config_Code.HelpText = "";
            this.txtTimesheet_Year_Sabbatical_Config_Code.LabelText = "Tên ngắn";
            this.txtTimesheet_Year_Sabbatical_Config_Code.Location = new System.Drawing.Point(7, 14);
            this.txtTimesheet_Year_Sabbatical_Config_Code.Name = "txtTimesheet_Year_Sabbatical_Config_Code";
            this.txtTimesheet_Year_Sabbatical_Config_Code.Size = new System.Drawing.Size(365, 20);
            this.txtTimesheet_Year_Sabbatical_Config_Code.TabIndex = 4;
            this.txtTimesheet_Year_Sabbatical_Config_Code.Text = "Tên ngắn";
            // 
            // txtTimesheet_Year_Sabbatical_Config_Name
            // 
            this.txtTimesheet_Year_Sabbatical_Config_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtTimesheet_Year_Sabbatical_Config_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTimesheet_Year_Sabbatical_Config_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTimesheet_Year_Sabbatical_Config_Name.HelpText = "";
            this.txtTimesheet_Year_Sabbatical_Config_Name.LabelText = "Tên đầy đủ";
            this.txtTimesheet_Year_Sabbatical_Config_Name.Location = new System.Drawing.Point(187, 41);
            this.txtTimesheet_Year_Sabbatical_Config_Name.Name = "txtTimesheet_Year_Sabbatical_Config_Name";
            this.txtTimesheet_Year_Sabbatical_Config_Name.Size = new System.Drawing.Size(360, 20);
            this.txtTimesheet_Year_Sabbatical_Config_Name.TabIndex = 6;
            this.txtTimesheet_Year_Sabbatical_Config_Name.Text = "Tên đầy đủ";
            // 
            // chkTimesheet_Year_Sabbatical_Config_Status
            // 
            this.chkTimesheet_Year_Sabbatical_Config_Status.BackColor = System.Drawing.Color.Transparent;
            this.chkTimesheet_Year_Sabbatical_Config_Status.HelpText = "";
            this.chkTimesheet_Year_Sabbatical_Config_Status.LabelLenght = 100;
            this.chkTimesheet_Year_Sabbatical_Config_Status.LabelText = "Sử dụng";
            this.chkTimesheet_Year_Sabbatical_Config_Status.Location = new System.Drawing.Point(469, 86);
            this.chkTimesheet_Year_Sabbatical_Config_Status.Name = "chkTimesheet_Year_Sabbatical_Config_Status";
            this.chkTimesheet_Year_Sabbatical_Config_Status.Size = new System.Drawing.Size(250, 20);
            this.chkTimesheet_Year_Sabbatical_Config_Status.TabIndex = 4;
            this.chkTimesheet_Year_Sabbatical_Config_Status.Text = "Sử dụng";
            // 
            // txtTimesheet_Year_Sabbatical_Config_Salary
            // 
            this.txtTimesheet_Year_Sabbatical_Config_Salary.BackColor = System.Drawing.Color.Transparent;
            this.txtTimesheet_Year_Sabbatical_Config_Salary.HelpText = "";
            this.txtTimesheet_Year_Sabbatical_Config_Salary.IsChanged = false;
            this.txtTimesheet_Year_Sabbatical_Config_Salary.LabelText = "%Lương";
            this.txtTimesheet_Year_Sabbatical_Config_Salary.Location = new System.Drawing.Point(7, 113);
            this.txtTimesheet_Year_Sabbatical_Config_Salary.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTimesheet_Year_Sabbatical_Config_Salary.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTimesheet_Year_Sabbatical_Config_Salary.Name = "txtTimesheet_Year_Sabbatical_Config_Salary";
            this.txtTimesheet_Year_Sabbatical_Config_Salary.Size = new System.Drawing.Size(250, 20);
            this.txtTimesheet_Year_Sabbatical_Config_Salary.TabIndex = 15;
            this.txtTimesheet_Year_Sabbatical_Config_Salary.Text = "%Lương";
            // 
            // cboColor
            // 
            this.cboColor.BackColor = System.Drawing.Color.Transparent;
            this.cboColor.IsChanged = false;
            this.cboColor.LabelLength = 100;
            this.cboColor.LabelText = "Color";
            this.cboColor.Location = new System.Drawing.Point(7, 86);
            this.cboColor.Name = "cboColor";
            this.cboColor.Size = new System.Drawing.Size(460, 20);
            this.cboColor.TabIndex = 13;
            this.cboColor.Text = "Color";
            // 
            // txtTimesheet_Year_Sabbatical_SIMA_Code
            // 
            this.txtTimesheet_Year_Sabbatical_SIMA_Code.BackColor = System.Drawing.Color.Transparent;
            this.txtTimesheet_Year_Sabbatical_SIMA_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTimesheet_Year_Sabbatical_SIMA_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTimesheet_Year_Sabbatical_SIMA_Code.HelpText = "";
            this.txtTimesheet_Year_Sabbatical_SIMA_Code.LabelText = "Mã SIMA";
            this.txtTimesheet_Year_Sabbatical_SIMA_Code.Location = new System.Drawing.Point(7, 60);
            this.txtTimesheet_Year_Sabbatical_SIMA_Code.Name = "txtTimesheet_Year_Sabbatical_SIMA_Code";
            this.txtTimesheet_Year_Sabbatical_SIMA_Code.Size = new System.Drawing.Size(360, 21);
            this.txtTimesheet_Year_Sabbatical_SIMA_Code.TabIndex = 17;
            this.txtTimesheet_Year_Sabbatical_SIMA_Code.Text = "Mã SIMA";
            // 
            // FrmDm_Timesheet_Year_Sabbatical_Config_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 537);
            this.Controls.Add(this.txtTimesheet_Year_Sabbatical_Config_Name2);
            this.Controls.Add(this.txtTimesheet_Year_Sabbatical_Config_Name1);
            this.Name = "FrmDm_Timesheet_Year_Sabbatical_Config_EditDetail";
            this.Text = "FrmDm_Timesheet_Year_Sabbatical_Config_EditDetail";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.txtTimesheet_Year_Sabbatical_Config_Name1, 0);
            this.Controls.SetChildIndex(this.txtTimesheet_Year_Sabbatical_Config_Name2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The two memo editors are added to the form itself rather than palMain, and SetChildIndex
        /// moves them to the front of the form's control order.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtTimesheet_Year_Sabbatical_Config_Name1;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtTimesheet_Year_Sabbatical_Config_Name2;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTimesheet_Year_Sabbatical_Config_Code;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTimesheet_Year_Sabbatical_Config_Name;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkTimesheet_Year_Sabbatical_Config_Status;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtTimesheet_Year_Sabbatical_Config_Salary;
        private GARRERIA.Base.Controls.GARRERIAColorCom cboColor;
        /// <summary>
        /// Column name passed to the full constructor; only its prefix is tested there.
        /// </summary>
        private string _column=string.Empty;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTimesheet_Year_Sabbatical_SIMA_Code;
        #endregion
    }
}

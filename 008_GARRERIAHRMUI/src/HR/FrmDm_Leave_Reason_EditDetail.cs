/*
 * Edit form for a single leave-reason record. Its controls are bound to columns of the business
 * object's table, the lookup combos and field limits are filled, and then either a blank record is
 * started or an existing one is loaded by id. The carry-over checkbox decides whether the max-days
 * field can be edited, both when the form opens and whenever the box changes. UpdateInfo locks the
 * reason code unless the record is new.
 */
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using System.ComponentModel;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.Utils;
using GARRERIA.ShareBusiness.HR;
using Dm_Hr_Leave_Reason = GARRERIA.HRMBusiness.HR.Dm_Hr_Leave_Reason;
namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Leave_Reason_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// The same instance as DataObject, cast to its concrete type; both are assigned together
        /// in LoadData.
        /// </summary>
        private Dm_Hr_Leave_Reason _Dm_Reason;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlContainer;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlGeneral;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlQuota;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkSlientRemind;
        private GARRERIA.Base.Controls.GARRERIATextCom txtModuleReason;
        private GARRERIA.Base.Controls.GARRERIATextCom txtReasonVNU;
        private GARRERIA.Base.Controls.GARRERIATextCom txtReasonENG;
        private GARRERIA.Base.Controls.GARRERIATextCom txtReasonDesc;
        private GARRERIA.Base.Controls.GARRERIATextCom txtReasonNote;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbHRUnitReasonTypeID;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbHRReasonTypeID;
        private GARRERIA.Base.Controls.GARRERIAColorCom txtColorDisplay;
        private GARRERIA.Base.Controls.GARRERIACheckCom cbIsCalOnSundayAndHoliday;
        private GARRERIA.Base.Controls.GARRERIANumericCom nudChargeAfterNumYear;
        private GARRERIA.Base.Controls.GARRERIANumericCom nudDayOfSeniority;
        private GARRERIA.Base.Controls.GARRERIACheckCom ckQuataYear;
        private GARRERIA.Base.Controls.GARRERIALabel lblQuota;
        private GARRERIA.Base.Controls.GARRERIANumericCom nudQuataYear;
        private GARRERIA.Base.Controls.GARRERIANumericCom nudMaximum;
        private GARRERIA.Base.Controls.GARRERIACheckCom ckIsPaidLeave;
        private GARRERIA.Base.Controls.GARRERIANumericCom nudQuataMonth;
        private GARRERIA.Base.Controls.GARRERIANumericCom nudOrderNo;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbUnitMeasurement;

        #region "Contructor"
        /// <summary>
        /// Builds the controls only: no data binding, no lookup filling and no record load happen
        /// here.
        /// </summary>
        public FrmDm_Leave_Reason_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// isnew chooses between starting a blank record and loading the row whose key is id; frm
        /// is kept as FrmParent.
        /// </summary>
        public FrmDm_Leave_Reason_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These values are set before the layout and control setup run, because LoadLayout and
            // UpdateInfo read FlagNew.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();

            // BinControls uses DataObject.DataSet, so DataObject must already exist here; this
            // constructor does not create it.
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            // This runs after the layout step, so the Save-and-new button is shown for existing
            // records too, replacing any FlagNew-based choice made there.
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            // The bindings are already in place, so whichever row this yields appears in the
            // controls straight away.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
            // Placed after the record is loaded, so this is the last word on the field's starting
            // state; it follows the loaded carry-over box.
            nudMaximum.Enabled = ckQuataYear.CheckBox.Checked;
        }

        #endregion

        #region "Defined function"

        /// <summary>
        /// 04.01.2011 - Tạo đối tượng DataObject
        /// </summary>
        public override void LoadData()
        {
            // Creates the data object that every binding and field lookup on this form reads.
            DataObject = new Dm_Hr_Leave_Reason(GARRERIAMain, false);
            _Dm_Reason = (Dm_Hr_Leave_Reason)DataObject;
        }

        /// <summary>
        /// 04.01.2011 - Hàm dịnh nghia các liên kết dữ liệu đến các thuộc tính đối tượng
        /// </summary>
        public override void BinControls()
        {
            // Each binding targets the path "Table.Column" inside the data set. For example, a
            // TableName of "T" gives "T.ModuleReason", so column names must match the table
            // exactly.
            txtModuleReason.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "ModuleReason");
            txtReasonVNU.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "ReasonVNU");
            txtReasonENG.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "ReasonENG");
            txtColorDisplay.ColorEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "ColorDisplay");
            cmbHRReasonTypeID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "HRReasonTypeID");
            cmbHRUnitReasonTypeID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "HRUnitReasonTypeID");
            cmbUnitMeasurement.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "HRUnitMeasurementTypeID");
            ckIsPaidLeave.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "IsPaidLeave");
            // The carry-over box is bound to IsRecycle; its checked state decides whether the
            // max-days field is enabled.
            ckQuataYear.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "IsRecycle");
            nudMaximum.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "MaxDayOfYear");
            nudOrderNo.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "OrderNo");
            nudQuataYear.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "NumQuataYear");
            nudQuataMonth.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "NumQuataMonth");
            nudDayOfSeniority.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "NumDayOfSeniority");
            nudChargeAfterNumYear.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "NumChargeAfterNumYear");
            cbIsCalOnSundayAndHoliday.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "IsCalOnSundayAndHoliday");
            chkSlientRemind.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "SlientRemind");
        }

        /// <summary>
        /// 04.01.2011 - Hàm thực hiện thiết lập các điều kiện cho các control
        /// </summary>
        public override void SetControls()
        {
            // Each maximum input length is taken from the column's field info, so it follows the
            // table definition.
            txtModuleReason.SetTextLength(DataObject.GetFieldInfo("ModuleReason"));
            txtReasonVNU.SetTextLength(DataObject.GetFieldInfo("ReasonVNU"));
            txtReasonENG.SetTextLength(DataObject.GetFieldInfo("ReasonENG"));

            // Each combo gets its own lookup list, and its bound EditValue is expected to match an
            // id in that list.
            cmbHRReasonTypeID.Set(Hr_Reason_Type.GetHrReasonType(GARRERIAMain));
            cmbHRUnitReasonTypeID.Set(Hr_Unit_Reason_Type.GetHrUnitReasonType(GARRERIAMain));
            cmbUnitMeasurement.Set(Hr_Reason_Type.GetUnitMeasurement(GARRERIAMain));
            // Order number takes whole numbers only. Quota per year, days per seniority and
            // charge-after years allow one decimal, e.g. 12.5. Max days and monthly quota keep the
            // control default.
            nudOrderNo.SetDecimalPlace(0);
            nudQuataYear.SetDecimalPlace(1);
            nudDayOfSeniority.SetDecimalPlace(1);
            nudChargeAfterNumYear.SetDecimalPlace(1);

            FocusControl = txtModuleReason;
        }

        /// <summary>
        /// 04.01.2011 Hàm thực hiện thiết lập layout cho đối tượng chính (đối tượng được quản lý hiện tại)
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, then Save-and-new is shown for new records and
            // hidden for existing ones.
            base.LoadLayout(ftsmain);

            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// 04.01.2011 Hàm thực hiên việc cập nhập dữ liệu trên form khi mode và status thay đổi
        /// </summary>
        public override void UpdateInfo()
        {
            // The reason code can be edited only while the record is new, so an existing record's
            // code cannot be changed from this form.
            base.UpdateInfo();
            if (!FlagNew)
                txtModuleReason.Enabled = false;
            else
                txtModuleReason.Enabled = true;
        }

        #endregion

        #region "Common function"

        /// <summary>
        /// 08.01.2011 - Hàm trả về loại form edit detail với một tablename cho trước (ứng với đối tượng không phải là đối tượng chính)
        /// </summary>
        /// <param name="tablename">string</param>
        /// <returns>Type</returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a related table name to its edit form type using the HRM lookup.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// 08.01.2011 - Hàm trả về loại form list với một tablename cho trước (ứng với đối tượng không phải là đối tượng chính)
        /// </summary>
        /// <param name="tablename">string</param>
        /// <returns>Type</returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            // Maps a related table name to its list form type using the shared lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }


        #endregion

        /// <summary>
        /// Wired to ckQuataYear.CheckedChanged despite its name. Checking the box enables the
        /// max-days field but does not restore an earlier value.
        /// </summary>
        private void chkCalOvertime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ckQuataYear.CheckBox.Checked)
            {
                nudMaximum.Enabled = true;
            }
            else
            {
                // The text is cleared before the field is disabled, so an unchecked box never
                // shows a leftover maximum.
                nudMaximum.NumericTextBox.ResetText();
                nudMaximum.Enabled = false;
            }
        }

        private void cmbHRReasonTypeID_ComboChange(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer component container, then lets the base form dispose its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two stacked panels: general reason data at the top, 246 pixels high, and quota
        /// settings below it at y 254. Every numeric field is limited to the range 0 to 999.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContainer = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.pnlGeneral = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.chkSlientRemind = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtModuleReason = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtReasonVNU = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtReasonENG = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtReasonDesc = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtReasonNote = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmbHRUnitReasonTypeID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmbHRReasonTypeID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtColorDisplay = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.cbIsCalOnSundayAndHoliday = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.pnlQuota = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.nudChargeAfterNumYear = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.nudDayOfSeniority = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ckQuataYear = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.lblQuota = new GARRERIA.Base.Controls.GARRERIALabel();
            this.nudQuataYear = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.nudMaximum = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ckIsPaidLeave = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.nudQuataMonth = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.nudOrderNo = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cmbUnitMeasurement = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGeneral)).BeginInit();
            this.pnlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuota)).BeginInit();
            this.pnlQuota.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolbar.Size = new System.Drawing.Size(704, 40);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.pnlContainer);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(704, 400);
            // 
            // pnlContainer
            // 
            this.pnlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnlContainer.Appearance.Options.UseBackColor = true;
            this.pnlContainer.BorderColor = System.Drawing.Color.Empty;
            this.pnlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlContainer.Controls.Add(this.pnlGeneral);
            this.pnlContainer.Controls.Add(this.pnlQuota);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Margin = new System.Windows.Forms.Padding(4);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.NoBorderColor = false;
            this.pnlContainer.ShowCaption = false;
            this.pnlContainer.Size = new System.Drawing.Size(704, 400);
            this.pnlContainer.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlContainer.TabIndex = 0;
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnlGeneral.Appearance.Options.UseBackColor = true;
            this.pnlGeneral.BlankWidth = 8;
            this.pnlGeneral.BorderColor = System.Drawing.Color.Empty;
            this.pnlGeneral.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGeneral.Controls.Add(this.chkSlientRemind);
            this.pnlGeneral.Controls.Add(this.txtModuleReason);
            this.pnlGeneral.Controls.Add(this.txtReasonVNU);
            this.pnlGeneral.Controls.Add(this.txtReasonENG);
            this.pnlGeneral.Controls.Add(this.txtReasonDesc);
            this.pnlGeneral.Controls.Add(this.txtReasonNote);
            this.pnlGeneral.Controls.Add(this.cmbHRUnitReasonTypeID);
            this.pnlGeneral.Controls.Add(this.cmbHRReasonTypeID);
            this.pnlGeneral.Controls.Add(this.txtColorDisplay);
            this.pnlGeneral.Controls.Add(this.cbIsCalOnSundayAndHoliday);
            this.pnlGeneral.Location = new System.Drawing.Point(4, 4);
            this.pnlGeneral.Margin = new System.Windows.Forms.Padding(4);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.NoBorderColor = false;
            this.pnlGeneral.ShowCaption = false;
            this.pnlGeneral.Size = new System.Drawing.Size(696, 246);
            this.pnlGeneral.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlGeneral.TabIndex = 0;
            // 
            // chkSlientRemind
            // 
            this.chkSlientRemind.BackColor = System.Drawing.Color.Transparent;
            this.chkSlientRemind.HelpText = "";
            this.chkSlientRemind.LabelLenght = 130;
            this.chkSlientRemind.LabelText = "Silent reminder";
            this.chkSlientRemind.Location = new System.Drawing.Point(360, 216);
            this.chkSlientRemind.Margin = new System.Windows.Forms.Padding(4);
            this.chkSlientRemind.Name = "chkSlientRemind";
            this.chkSlientRemind.Size = new System.Drawing.Size(330, 24);
            this.chkSlientRemind.TabIndex = 9;
            this.chkSlientRemind.Text = "Silent reminder";
            // 
            // txtModuleReason
            // 
            this.txtModuleReason.BackColor = System.Drawing.Color.Transparent;
            this.txtModuleReason.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtModuleReason.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtModuleReason.HelpText = "";
            this.txtModuleReason.LabelLength = 130;
            this.txtModuleReason.LabelText = "Reason code";
            this.txtModuleReason.Location = new System.Drawing.Point(8, 8);
            this.txtModuleReason.Margin = new System.Windows.Forms.Padding(4);
            this.txtModuleReason.Name = "txtModuleReason";
            this.txtModuleReason.Size = new System.Drawing.Size(330, 24);
            this.txtModuleReason.TabIndex = 0;
            this.txtModuleReason.Text = "Reason code";
            // 
            // txtReasonVNU
            // 
            this.txtReasonVNU.BackColor = System.Drawing.Color.Transparent;
            this.txtReasonVNU.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtReasonVNU.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtReasonVNU.HelpText = "";
            this.txtReasonVNU.LabelLength = 130;
            this.txtReasonVNU.LabelText = "Reason (Vietnamese)";
            this.txtReasonVNU.Location = new System.Drawing.Point(8, 34);
            this.txtReasonVNU.Margin = new System.Windows.Forms.Padding(4);
            this.txtReasonVNU.Name = "txtReasonVNU";
            this.txtReasonVNU.Size = new System.Drawing.Size(682, 24);
            this.txtReasonVNU.TabIndex = 1;
            this.txtReasonVNU.Text = "Reason (Vietnamese)";
            // 
            // txtReasonENG
            // 
            this.txtReasonENG.BackColor = System.Drawing.Color.Transparent;
            this.txtReasonENG.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtReasonENG.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtReasonENG.HelpText = "";
            this.txtReasonENG.LabelLength = 130;
            this.txtReasonENG.LabelText = "Reason (English)";
            this.txtReasonENG.Location = new System.Drawing.Point(8, 60);
            this.txtReasonENG.Margin = new System.Windows.Forms.Padding(4);
            this.txtReasonENG.Name = "txtReasonENG";
            this.txtReasonENG.Size = new System.Drawing.Size(682, 24);
            this.txtReasonENG.TabIndex = 2;
            this.txtReasonENG.Text = "Reason (English)";
            // 
            // txtReasonDesc
            // 
            this.txtReasonDesc.BackColor = System.Drawing.Color.Transparent;
            this.txtReasonDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtReasonDesc.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtReasonDesc.HelpText = "";
            this.txtReasonDesc.LabelLength = 130;
            this.txtReasonDesc.LabelText = "Description";
            this.txtReasonDesc.Location = new System.Drawing.Point(8, 86);
            this.txtReasonDesc.Margin = new System.Windows.Forms.Padding(4);
            this.txtReasonDesc.Name = "txtReasonDesc";
            this.txtReasonDesc.Size = new System.Drawing.Size(682, 24);
            this.txtReasonDesc.TabIndex = 3;
            this.txtReasonDesc.Text = "Description";
            // 
            // txtReasonNote
            // 
            this.txtReasonNote.BackColor = System.Drawing.Color.Transparent;
            this.txtReasonNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtReasonNote.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtReasonNote.HelpText = "";
            this.txtReasonNote.LabelLength = 130;
            this.txtReasonNote.LabelText = "Note";
            this.txtReasonNote.Location = new System.Drawing.Point(8, 112);
            this.txtReasonNote.Margin = new System.Windows.Forms.Padding(4);
            this.txtReasonNote.Name = "txtReasonNote";
            this.txtReasonNote.Size = new System.Drawing.Size(682, 24);
            this.txtReasonNote.TabIndex = 4;
            this.txtReasonNote.Text = "Note";
            // 
            // cmbHRUnitReasonTypeID
            // 
            this.cmbHRUnitReasonTypeID.BackColor = System.Drawing.Color.Transparent;
            this.cmbHRUnitReasonTypeID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbHRUnitReasonTypeID.HelpText = "";
            this.cmbHRUnitReasonTypeID.IsChanged = false;
            this.cmbHRUnitReasonTypeID.LabelLength = 130;
            this.cmbHRUnitReasonTypeID.LabelText = "Unit reason type";
            this.cmbHRUnitReasonTypeID.Location = new System.Drawing.Point(8, 164);
            this.cmbHRUnitReasonTypeID.Margin = new System.Windows.Forms.Padding(4);
            this.cmbHRUnitReasonTypeID.Name = "cmbHRUnitReasonTypeID";
            this.cmbHRUnitReasonTypeID.Size = new System.Drawing.Size(330, 24);
            this.cmbHRUnitReasonTypeID.TabIndex = 6;
            this.cmbHRUnitReasonTypeID.Text = "Unit reason type";
            // 
            // cmbHRReasonTypeID
            // 
            this.cmbHRReasonTypeID.BackColor = System.Drawing.Color.Transparent;
            this.cmbHRReasonTypeID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbHRReasonTypeID.HelpText = "";
            this.cmbHRReasonTypeID.IsChanged = false;
            this.cmbHRReasonTypeID.LabelLength = 130;
            this.cmbHRReasonTypeID.LabelText = "Reason type";
            this.cmbHRReasonTypeID.Location = new System.Drawing.Point(8, 138);
            this.cmbHRReasonTypeID.Margin = new System.Windows.Forms.Padding(4);
            this.cmbHRReasonTypeID.Name = "cmbHRReasonTypeID";
            this.cmbHRReasonTypeID.Size = new System.Drawing.Size(330, 24);
            this.cmbHRReasonTypeID.TabIndex = 5;
            this.cmbHRReasonTypeID.Text = "Reason type";
            this.cmbHRReasonTypeID.ComboChange += new System.EventHandler(this.cmbHRReasonTypeID_ComboChange);
            // 
            // txtColorDisplay
            // 
            this.txtColorDisplay.BackColor = System.Drawing.Color.Transparent;
            this.txtColorDisplay.IsChanged = false;
            this.txtColorDisplay.LabelLength = 130;
            this.txtColorDisplay.LabelText = "Display color";
            this.txtColorDisplay.Location = new System.Drawing.Point(8, 190);
            this.txtColorDisplay.Margin = new System.Windows.Forms.Padding(4);
            this.txtColorDisplay.Name = "txtColorDisplay";
            this.txtColorDisplay.Size = new System.Drawing.Size(330, 24);
            this.txtColorDisplay.TabIndex = 7;
            this.txtColorDisplay.Text = "Display color";
            // 
            // cbIsCalOnSundayAndHoliday
            // 
            this.cbIsCalOnSundayAndHoliday.BackColor = System.Drawing.Color.Transparent;
            this.cbIsCalOnSundayAndHoliday.HelpText = "";
            this.cbIsCalOnSundayAndHoliday.LabelLenght = 130;
            this.cbIsCalOnSundayAndHoliday.LabelText = "Count Sundays and holidays";
            this.cbIsCalOnSundayAndHoliday.Location = new System.Drawing.Point(8, 216);
            this.cbIsCalOnSundayAndHoliday.Margin = new System.Windows.Forms.Padding(4);
            this.cbIsCalOnSundayAndHoliday.Name = "cbIsCalOnSundayAndHoliday";
            this.cbIsCalOnSundayAndHoliday.Size = new System.Drawing.Size(330, 24);
            this.cbIsCalOnSundayAndHoliday.TabIndex = 8;
            this.cbIsCalOnSundayAndHoliday.Text = "Count Sundays and holidays";
            // 
            // pnlQuota
            // 
            this.pnlQuota.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnlQuota.Appearance.Options.UseBackColor = true;
            this.pnlQuota.BlankWidth = 8;
            this.pnlQuota.BorderColor = System.Drawing.Color.Empty;
            this.pnlQuota.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlQuota.Controls.Add(this.cmbUnitMeasurement);
            this.pnlQuota.Controls.Add(this.nudChargeAfterNumYear);
            this.pnlQuota.Controls.Add(this.nudDayOfSeniority);
            this.pnlQuota.Controls.Add(this.ckQuataYear);
            this.pnlQuota.Controls.Add(this.lblQuota);
            this.pnlQuota.Controls.Add(this.nudQuataYear);
            this.pnlQuota.Controls.Add(this.nudMaximum);
            this.pnlQuota.Controls.Add(this.ckIsPaidLeave);
            this.pnlQuota.Controls.Add(this.nudQuataMonth);
            this.pnlQuota.Controls.Add(this.nudOrderNo);
            this.pnlQuota.Location = new System.Drawing.Point(4, 254);
            this.pnlQuota.Margin = new System.Windows.Forms.Padding(4);
            this.pnlQuota.Name = "pnlQuota";
            this.pnlQuota.NoBorderColor = false;
            this.pnlQuota.ShowCaption = false;
            this.pnlQuota.Size = new System.Drawing.Size(696, 140);
            this.pnlQuota.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlQuota.TabIndex = 1;
            // 
            // nudChargeAfterNumYear
            // 
            this.nudChargeAfterNumYear.BackColor = System.Drawing.Color.Transparent;
            this.nudChargeAfterNumYear.HelpText = "";
            this.nudChargeAfterNumYear.IsChanged = false;
            this.nudChargeAfterNumYear.LabelLength = 130;
            this.nudChargeAfterNumYear.LabelText = "Charge after (years)";
            this.nudChargeAfterNumYear.Location = new System.Drawing.Point(360, 112);
            this.nudChargeAfterNumYear.Margin = new System.Windows.Forms.Padding(4);
            this.nudChargeAfterNumYear.Max = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudChargeAfterNumYear.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudChargeAfterNumYear.Name = "nudChargeAfterNumYear";
            this.nudChargeAfterNumYear.Size = new System.Drawing.Size(330, 24);
            this.nudChargeAfterNumYear.TabIndex = 9;
            this.nudChargeAfterNumYear.Text = "Charge after (years)";
            // 
            // nudDayOfSeniority
            // 
            this.nudDayOfSeniority.BackColor = System.Drawing.Color.Transparent;
            this.nudDayOfSeniority.HelpText = "";
            this.nudDayOfSeniority.IsChanged = false;
            this.nudDayOfSeniority.LabelLength = 130;
            this.nudDayOfSeniority.LabelText = "Days per seniority";
            this.nudDayOfSeniority.Location = new System.Drawing.Point(8, 112);
            this.nudDayOfSeniority.Margin = new System.Windows.Forms.Padding(4);
            this.nudDayOfSeniority.Max = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudDayOfSeniority.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudDayOfSeniority.Name = "nudDayOfSeniority";
            this.nudDayOfSeniority.Size = new System.Drawing.Size(330, 24);
            this.nudDayOfSeniority.TabIndex = 8;
            this.nudDayOfSeniority.Text = "Days per seniority";
            // 
            // ckQuataYear
            // 
            this.ckQuataYear.BackColor = System.Drawing.Color.Transparent;
            this.ckQuataYear.HelpText = "";
            this.ckQuataYear.LabelLenght = 130;
            this.ckQuataYear.LabelText = "Carry over yearly";
            this.ckQuataYear.Location = new System.Drawing.Point(360, 34);
            this.ckQuataYear.Margin = new System.Windows.Forms.Padding(4);
            this.ckQuataYear.Name = "ckQuataYear";
            this.ckQuataYear.Size = new System.Drawing.Size(330, 24);
            this.ckQuataYear.TabIndex = 3;
            this.ckQuataYear.Text = "Carry over yearly";
            this.ckQuataYear.CheckedChanged += new System.EventHandler(this.chkCalOvertime_CheckedChanged);
            // 
            // lblQuota
            // 
            this.lblQuota.AutoSize = false;
            this.lblQuota.HelpText = "";
            this.lblQuota.Location = new System.Drawing.Point(360, 60);
            this.lblQuota.Margin = new System.Windows.Forms.Padding(4);
            this.lblQuota.Name = "lblQuota";
            this.lblQuota.Size = new System.Drawing.Size(330, 24);
            this.lblQuota.TabIndex = 5;
            this.lblQuota.Text = "(days)";
            this.lblQuota.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudQuataYear
            // 
            this.nudQuataYear.BackColor = System.Drawing.Color.Transparent;
            this.nudQuataYear.HelpText = "";
            this.nudQuataYear.IsChanged = false;
            this.nudQuataYear.LabelLength = 130;
            this.nudQuataYear.LabelText = "Quota per year";
            this.nudQuataYear.Location = new System.Drawing.Point(8, 86);
            this.nudQuataYear.Margin = new System.Windows.Forms.Padding(4);
            this.nudQuataYear.Max = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudQuataYear.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudQuataYear.Name = "nudQuataYear";
            this.nudQuataYear.Size = new System.Drawing.Size(330, 24);
            this.nudQuataYear.TabIndex = 6;
            this.nudQuataYear.Text = "Quota per year";
            // 
            // nudMaximum
            // 
            this.nudMaximum.BackColor = System.Drawing.Color.Transparent;
            this.nudMaximum.HelpText = "";
            this.nudMaximum.IsChanged = false;
            this.nudMaximum.LabelLength = 130;
            this.nudMaximum.LabelText = "Max days per year";
            this.nudMaximum.Location = new System.Drawing.Point(8, 60);
            this.nudMaximum.Margin = new System.Windows.Forms.Padding(4);
            this.nudMaximum.Max = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudMaximum.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudMaximum.Name = "nudMaximum";
            this.nudMaximum.Size = new System.Drawing.Size(330, 24);
            this.nudMaximum.TabIndex = 4;
            this.nudMaximum.Text = "Max days per year";
            // 
            // ckIsPaidLeave
            // 
            this.ckIsPaidLeave.BackColor = System.Drawing.Color.Transparent;
            this.ckIsPaidLeave.HelpText = "";
            this.ckIsPaidLeave.LabelLenght = 130;
            this.ckIsPaidLeave.LabelText = "Paid leave";
            this.ckIsPaidLeave.Location = new System.Drawing.Point(8, 34);
            this.ckIsPaidLeave.Margin = new System.Windows.Forms.Padding(4);
            this.ckIsPaidLeave.Name = "ckIsPaidLeave";
            this.ckIsPaidLeave.Size = new System.Drawing.Size(330, 24);
            this.ckIsPaidLeave.TabIndex = 2;
            this.ckIsPaidLeave.Text = "Paid leave";
            // 
            // nudQuataMonth
            // 
            this.nudQuataMonth.BackColor = System.Drawing.Color.Transparent;
            this.nudQuataMonth.HelpText = "";
            this.nudQuataMonth.IsChanged = false;
            this.nudQuataMonth.LabelLength = 130;
            this.nudQuataMonth.LabelText = "Quota per month";
            this.nudQuataMonth.Location = new System.Drawing.Point(360, 86);
            this.nudQuataMonth.Margin = new System.Windows.Forms.Padding(4);
            this.nudQuataMonth.Max = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudQuataMonth.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudQuataMonth.Name = "nudQuataMonth";
            this.nudQuataMonth.Size = new System.Drawing.Size(330, 24);
            this.nudQuataMonth.TabIndex = 7;
            this.nudQuataMonth.Text = "Quota per month";
            // 
            // nudOrderNo
            // 
            this.nudOrderNo.BackColor = System.Drawing.Color.Transparent;
            this.nudOrderNo.HelpText = "";
            this.nudOrderNo.IsChanged = false;
            this.nudOrderNo.LabelLength = 130;
            this.nudOrderNo.LabelText = "Order no.";
            this.nudOrderNo.Location = new System.Drawing.Point(360, 8);
            this.nudOrderNo.Margin = new System.Windows.Forms.Padding(4);
            this.nudOrderNo.Max = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudOrderNo.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudOrderNo.Name = "nudOrderNo";
            this.nudOrderNo.Size = new System.Drawing.Size(330, 24);
            this.nudOrderNo.TabIndex = 1;
            this.nudOrderNo.Text = "Order no.";
            // 
            // cmbUnitMeasurement
            // 
            this.cmbUnitMeasurement.BackColor = System.Drawing.Color.Transparent;
            this.cmbUnitMeasurement.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbUnitMeasurement.HelpText = "";
            this.cmbUnitMeasurement.IsChanged = false;
            this.cmbUnitMeasurement.LabelLength = 130;
            this.cmbUnitMeasurement.LabelText = "Unit of measure";
            this.cmbUnitMeasurement.Location = new System.Drawing.Point(8, 8);
            this.cmbUnitMeasurement.Margin = new System.Windows.Forms.Padding(4);
            this.cmbUnitMeasurement.Name = "cmbUnitMeasurement";
            this.cmbUnitMeasurement.Size = new System.Drawing.Size(330, 24);
            this.cmbUnitMeasurement.TabIndex = 0;
            this.cmbUnitMeasurement.Text = "Unit of measure";
            // 
            // FrmDm_Leave_Reason_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 440);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmDm_Leave_Reason_EditDetail";
            this.Text = "FrmDm_Leave_Reason_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlGeneral)).EndInit();
            this.pnlGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuota)).EndInit();
            this.pnlQuota.ResumeLayout(false);
            this.pnlQuota.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

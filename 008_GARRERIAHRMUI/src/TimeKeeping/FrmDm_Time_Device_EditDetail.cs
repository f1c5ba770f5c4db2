/*
 * A WinForms/DevExpress edit form for one time-keeping device record, built on FrmDataEditDetail.
 * LoadData creates a Dm_Time_Device business object, and BinControls ties the editors to columns
 * of its DataSet table. SetControls fills the combos and applies masks, text lengths and defaults.
 * The constructor runs layout, binding and control setup in that order, then starts a blank record
 * or loads the one for the given id. The layout overrides then enable toolbar buttons and fields
 * according to FlagNew and to values from IntConstants.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// <para class="claschuvu">
    /// Chức năng:       Đăng ký thiết bị chấm công
    /// Dùng cho Form:   FrmDm_Time_Device_EditDetail
    /// </para>
    /// </summary>
    public partial class FrmDm_Time_Device_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        DevExpress.Utils.WaitDialogForm WaitDialog;
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned in LoadData.
        /// </summary>
        Dm_Time_Device DeviceBusiness;
        private System.ComponentModel.IContainer Components;
        private string SystemVarValue = string.Empty;

        /// <summary>
        /// Desciption    : Hàm khởi tạo
        /// </summary>
        public FrmDm_Time_Device_EditDetail()
        {
            // Only builds the controls; no data object, binding, layout or record setup happens on
            // this path.
            InitializeComponentGARRERIA();
        }

        /// <summary>
        /// Desciption    : Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain">Thuộc lớp main.</param>
        /// <param name="frm">Thuộc lớp FrmDataList.</param>
        /// <param name="isnew">True nếu là thêm mới, false nếu là sửa.</param>
        /// <param name="SaveandClose">True là chỉ lưu và đóng.</param>
        /// <param name="id">ID.</param>
        public FrmDm_Time_Device_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            SystemVarValue = string.Empty;
            // FlagNew, FrmParent and IdValue are set first because the layout overrides and the
            // load step below read them.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            // The steps after this run in a fixed order: BinControls needs DataObject (assigned in
            // LoadData) and adds bindings, and SetControls then configures the bound editors.
            InitializeComponentGARRERIA();
            //khởi tạo các control mầu mè trên tool trong lớp cha
            base.LoadLayout();
            //Trực quan hóa giao diện
            LayoutItems();
            //Gán Control vào db         
            this.BinControls();
            //Bổ sung các thuộc tính của các control
            this.SetControls();
            //set nút lưu và tạo mới
            this.toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(304196);
            //Nếu hàm tạo là thêm
            if (isnew)
            {
                //mở trắng form
                NewRecord();
            }
            else //Hàm tạo là sửa
            {
                //tìm và binding id vào form
                this.DataObject.LoadDataByID(this.IdValue);
            }
            // The extra action button is shown only when the IntConstants value is nonzero.
            this.ExtraActionButton.Visible = IntConstants.Get(304200) != 0;
        }
        /// <summary>
        /// Desciption    : Gán liên kết với đối tượng xử lý
        /// </summary>
        public override void LoadData()
        {
            //Gán object xử lý
            this.DataObject = new Dm_Time_Device(this.GARRERIAMain, IntConstants.Get(302328) != 0);
            // Casts the object just created, so the typed field and DataObject always refer to the
            // same instance after this method.
            DeviceBusiness = ((Dm_Time_Device)this.DataObject);
            // Reads the "TermID" system variable as text into SystemVarValue.
            SystemVarValue = this.GARRERIAMain.SystemVars.GetSystemVar("TermID").ToString();
        }

        /// <summary>
        /// Desciption    : Gán các control của chương trình vào DataSet dùng để xử lý 
        /// </summary>
        public override void BinControls()
        {
            // Each binding uses a "TableName.Column" data member on the DataSet, so the editor
            // shows and writes back that column of the table's current row; the controls receive
            // data once NewRecord or LoadDataByID fills the row.
            PrimaryUpDown.UpDown.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Com_ID");
            DeviceCodeText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Com_Name");
            SortUpDown.UpDown.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Port");
            SpeedCombo.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Speed_COM_ID");
            ConnectTypeCombo.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Connect_Type_ID");
            EnabledCheck.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Is_Active");
            DeviceNameText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Ip");
            MaskedAddressText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_MacAddress");
            numPort.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Time_Out");
            SerialText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Password");
            LocationText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Sim");
            AddressText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Name");
            ThirdText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Location");
            NetworkText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Serial");
            PortText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Supplier");
            DeviceTypeCombo.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Type_ID");
            SdkTypeCombo.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SDK_Type");
            ServiceCheck.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Connect_Remote_Soft");
            DecimalNumeric.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Version");
            ActiveCheck.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Is_Get_Vein");
            OptionCheck.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Is_Default");
            ThirdCheck.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Is_Sync");
            LookupCombo.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Work_Branch");
            NoteText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Note");
            ModelText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Model");
            ContactText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Contact");
            OwnerText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Device_Owner");
        }

        /// <summary>
        /// Desciption    : Bổ sung các thuộc tính của các control
        /// </summary>
        public override void SetControls()
        {
            // The mask type comes from IntConstants; the pattern below accepts six pairs of hex
            // digits separated by '-' or ':', e.g. "00-1A-2B-3C-4D-5E".
            MaskedAddressText.Textbox.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)IntConstants.Get(302332);
            MaskedAddressText.Textbox.Properties.Mask.EditMask = "([0-9A-Fa-f]{2}[-:]){5}[0-9A-Fa-f]{2}";
            // SpeedCombo and ConnectTypeCombo get their item lists from the business list classes,
            // which take GARRERIAMain as input.
            SpeedCombo.Set(Dm_Speed_Com_List.GetSpeedCom(this.GARRERIAMain));
            ConnectTypeCombo.Set(Dm_Connect_Type_List.GetConnectType(this.GARRERIAMain));
            // Each SetTextLength takes the column's field info from the business object, which
            // sets the editor's text length for that column.
            DeviceCodeText.SetTextLength(this.DataObject.GetFieldInfo(Dm_Time_Device.FN.Com_Name));
            DeviceNameText.SetTextLength(this.DataObject.GetFieldInfo(Dm_Time_Device.FN.Device_Ip));
            MaskedAddressText.SetTextLength(this.DataObject.GetFieldInfo(Dm_Time_Device.FN.Device_MacAddress));
            SerialText.SetTextLength(this.DataObject.GetFieldInfo(Dm_Time_Device.FN.Device_Password));
            LocationText.SetTextLength(this.DataObject.GetFieldInfo(Dm_Time_Device.FN.Device_Sim));
            AddressText.SetTextLength(this.DataObject.GetFieldInfo(Dm_Time_Device.FN.Device_Name));
            ThirdText.SetTextLength(this.DataObject.GetFieldInfo(Dm_Time_Device.FN.Device_Location));
            DeviceTypeCombo.Set(Device_Type.GetDeviceType(this.GARRERIAMain));
            SdkTypeCombo.Set(Device_Sdk_Type.GetSDKDeviceType(this.GARRERIAMain));
            // PrimaryUpDown, bound to Com_ID, becomes the control that receives focus.
            this.FocusControl = PrimaryUpDown;
            // Sets a default on a bound check box; in the constructor this runs before NewRecord
            // or LoadDataByID, so the row loaded afterwards can replace it.
            OptionCheck.CheckBox.EditValue = IntConstants.Get(302336) != 0;
            DecimalNumeric.SetDecimalPlace(IntConstants.Get(302340));
            // TimeoutNumeric has no binding in BinControls, so this value and its enabled state
            // apply only to the control itself.
            TimeoutNumeric.NumericTextBox.EditValue = IntConstants.Get(302344);
            TimeoutNumeric.Enabled = IntConstants.Get(302348) != 0;
            // The lookup is given the business class name as a string, the DataSet, Time_Card_ID
            // as the value column and Time_Card_No as the display column; the combo type and the
            // final flag come from IntConstants.
            LookupCombo.Set(this.GARRERIAMain, "GARRERIA.HRMBusiness.TimeKeeping.Dm_Time_Card", this.DataObject.DataSet, "Time_Card_ID", "Time_Card_No", (GARRERIA.Base.Controls.ComboComType)IntConstants.Get(302352), IntConstants.Get(302356) != 0);
        }
        #region "Thuộc tính layout"

        /// <summary>
        /// Desciption    : Change skin
        /// </summary>
        /// <param name="ftsmain">main</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first; the lines below then change the toolbar and
            // individual fields.
            base.LoadLayout(ftsmain);
            // The branch depends on FlagNew, so it tells new from edit correctly only when this
            // runs after the constructor has assigned FlagNew.
            if (FlagNew == false)
            {
                // Edit mode: the Save-and-New visibility comes from one IntConstants value.
                this.toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(302364);
            }
            else
            {
                // New mode: the same setting comes from a different IntConstants value.
                this.toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(302360);
            }
            // Ô nhập liệu AddressText
            this.AddressText.Textbox.Enabled = IntConstants.Get(302368) != 0;
            // Ô nhập liệu LocationText
            this.LocationText.Textbox.Enabled = IntConstants.Get(302372) != 0;
            // Ô nhập liệu ThirdText
            this.ThirdText.Textbox.Enabled = IntConstants.Get(302376) != 0;
            // Ô nhập liệu NetworkText
            this.NetworkText.Textbox.Enabled = IntConstants.Get(302380) != 0;
            // Ô nhập liệu SerialText
            this.SerialText.Enabled = IntConstants.Get(302384) != 0;
            // Ô nhập liệu PortText
            this.PortText.Textbox.Enabled = IntConstants.Get(302388) != 0;
            // Ô chọn ServiceCheck
            this.ServiceCheck.CheckBox.Enabled = IntConstants.Get(302392) != 0;
        }

        /// <summary>
        /// Cập nhật thông tin trên form
        /// </summary>
        public override void UpdateInfo()
        {
            // After the base refresh, PrimaryUpDown (bound to Com_ID) is enabled or disabled
            // according to whether the record is new.
            base.UpdateInfo();
            if (FlagNew == false)
            {
                // Existing record: the IntConstants value decides whether Com_ID can be edited.
                this.PrimaryUpDown.Enabled = IntConstants.Get(302396) != 0;
            }
            else
            {
                // New record: a separate IntConstants value decides the same thing.
                this.PrimaryUpDown.Enabled = IntConstants.Get(302400) != 0;
            }
        }

        #endregion
    }
}

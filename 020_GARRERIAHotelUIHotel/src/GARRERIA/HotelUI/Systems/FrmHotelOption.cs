/*
 * Shows and edits hotel-wide settings kept in GARRERIAMain.SystemVars: which payment methods,
 * room-charge services and VAT taxes to use, plus room-map size, bill names, closing time and a
 * few flags. The main constructor builds the controls, then SetControls loads four organization
 * tables into one shared DataSet and binds every combo to one of them. LoadValues then copies each
 * stored system variable into its editor. The OK button writes every editor back through SetValues
 * and closes the form; Cancel closes without writing anything.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HotelUI.Systems
{
    /// <summary>
    /// Modal options form built on FrmBaseForm, which supplies GARRERIAMain, the bottom button bar
    /// (groupBox) and toolTipController used below.
    /// </summary>
    public class FrmHotelOption : FrmBaseForm
    {
        /// <summary>
        /// Disposed in Dispose only when not null; InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIAButton cmdOK;
        private GARRERIAButton cmdCancel;
        private GARRERIAShadowPanel palMain;
        private GARRERIAGroupBox grpPayment_Method;
        private GARRERIAComboCom cboPayment_Method_Debit;
        private GARRERIAComboCom cboPayment_Method_Cash;
        private GARRERIAComboCom cboPayment_Method_Deposit;
        private GARRERIAComboCom cboPayment_Method_Deposit_Return;
        /// <summary>
        /// The four room-charge services (daily, hourly, early check-in, late check-out) each pair
        /// with a VAT-tax combo; both halves are saved under keys that differ only by the
        /// _VAT_TAX_ID suffix.
        /// </summary>
        private GARRERIAGroupBox grpService_Id_Charge;
        private GARRERIAComboCom cboService_Id_Charge_Check_Out_After_Vat_Tax_Id;
        private GARRERIAComboCom cboService_Id_Charge_Check_Out_After;
        private GARRERIAComboCom cboService_Id_Charge_Check_In_Before_Vat_Tax_Id;
        private GARRERIAComboCom cboService_Id_Charge_Check_In_Before;
        private GARRERIAComboCom cboService_Id_Charge_Hourly_Vat_Tax_Id;
        private GARRERIAComboCom cboService_Id_Charge_Hourly;
        private GARRERIAComboCom cboService_Id_Charge_Room_Vat_Tax_Id;
        private GARRERIAComboCom cboService_Id_Charge_Room;
        private GARRERIAGroupBox grpOther;
        private GARRERIAComboCom cboDefault_Guest_Class_Id;
        private GARRERIATextCom txtSplit_No_Name_Zero;
        private GARRERIATextCom txtSplit_No_Name_Default;
        private GARRERIACheckCom chkMap_Design;
        private GARRERIANumericCom numRoom_Row_Count;
        private GARRERIANumericCom numRoom_Column_Count;
        private GARRERIANumericCom numRound_Minute_To_Hour;
        private GARRERIAComboCom cboService_Phone_Id;
        private GARRERIAComboCom cboService_Laundary_Id;
        private GARRERIAComboCom cboService_Minibar_Id;
        private GARRERIAComboCom cboService_Phone_Id_Vat_Tax_Id;
        private GARRERIAComboCom cboService_Restaurant_Id;
        /// <summary>
        /// Hour and minute are separate editors, loaded from HT_CLOSE_HOUR and HT_CLOSE_MINUTE and
        /// saved back as strings.
        /// </summary>
        private GARRERIAHourMinuteCom hmClose;
        private GARRERIAComboCom cboPayment_Method_Transfer;
        private GARRERIACheckCom chkUse_Ht_Rate;
        /// <summary>
        /// Per its tooltip, checked means a double click uses the room by day and unchecked means
        /// by hour.
        /// </summary>
        private GARRERIACheckCom chkDoubleClickByDaily;

        /// <summary>
        /// Parameterless constructor for the designer. It has no GARRERIAMain, so it skips loading
        /// lists and values.
        /// </summary>
        public FrmHotelOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor; the order matters because LoadValues assigns ids into combos that
        /// SetControls must already have bound, and the security check runs only after the form is
        /// fully filled.
        /// </summary>
        public FrmHotelOption(GARRERIAMain garreriaMain)
            : base(garreriaMain, true)
        {
            InitializeComponent();
            LoadLayout();
            SetControls();
            LoadValues();

            // Checks the HT_OPTION function with ExecuteAction; any exception from the earlier
            // steps escapes the constructor before this line runs.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_OPTION, DataAction.ExecuteAction);
        }

        /// <summary>
        /// Binds every combo to a lookup table; it reads nothing from SystemVars, so it must run
        /// before LoadValues selects the stored ids.
        /// </summary>
        private void SetControls()
        {
            // One DataSet holds all four tables, so combos that show the same table (for example
            // the five payment-method combos) share the same DataTable instead of loading it
            // again.
            DataSet ds = new DataSet();
            this.GARRERIAMain.TableManager.LoadOrganizationTable(ds, "DM_PAYMENT_METHOD");
            this.GARRERIAMain.TableManager.LoadOrganizationTable(ds, "DM_SERVICE");
            this.GARRERIAMain.TableManager.LoadOrganizationTable(ds, "DM_VAT_TAX");
            this.GARRERIAMain.TableManager.LoadOrganizationTable(ds, "DM_GUEST_CLASS");

            // Each payment-method combo keeps PAYMENT_METHOD_ID as its value and shows
            // PAYMENT_METHOD_NAME, so EditValue is the id that SetValues later stores.
            this.cboPayment_Method_Cash.Set(this.GARRERIAMain, "DM_PAYMENT_METHOD", ds, "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME", ComboComType.NameOnly, false);
            this.cboPayment_Method_Debit.Set(this.GARRERIAMain, "DM_PAYMENT_METHOD", ds, "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME", ComboComType.NameOnly, false);
            this.cboPayment_Method_Deposit.Set(this.GARRERIAMain, "DM_PAYMENT_METHOD", ds, "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME", ComboComType.NameOnly, false);
            this.cboPayment_Method_Deposit_Return.Set(this.GARRERIAMain, "DM_PAYMENT_METHOD", ds, "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME", ComboComType.NameOnly, false);
            this.cboPayment_Method_Transfer.Set(this.GARRERIAMain, "DM_PAYMENT_METHOD", ds, "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME", ComboComType.NameOnly, false);

            // Room-charge services use the same DM_SERVICE table as the restaurant, minibar,
            // laundry and phone combos further down.
            this.cboService_Id_Charge_Room.Set(this.GARRERIAMain, "DM_SERVICE", ds, "SERVICE_ID", "SERVICE_NAME", ComboComType.NameOnly, false);
            this.cboService_Id_Charge_Hourly.Set(this.GARRERIAMain, "DM_SERVICE", ds, "SERVICE_ID", "SERVICE_NAME", ComboComType.NameOnly, false);
            this.cboService_Id_Charge_Check_In_Before.Set(this.GARRERIAMain, "DM_SERVICE", ds, "SERVICE_ID", "SERVICE_NAME", ComboComType.NameOnly, false);
            this.cboService_Id_Charge_Check_Out_After.Set(this.GARRERIAMain, "DM_SERVICE", ds, "SERVICE_ID", "SERVICE_NAME", ComboComType.NameOnly, false);

            // Tax combos keep VAT_TAX_ID, so the matching _VAT_TAX_ID system variables hold tax
            // ids, not rates.
            this.cboService_Id_Charge_Room_Vat_Tax_Id.Set(this.GARRERIAMain, "DM_VAT_TAX", ds, "VAT_TAX_ID", "VAT_TAX_NAME", ComboComType.NameOnly, false);
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.Set(this.GARRERIAMain, "DM_VAT_TAX", ds, "VAT_TAX_ID", "VAT_TAX_NAME", ComboComType.NameOnly, false);
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.Set(this.GARRERIAMain, "DM_VAT_TAX", ds, "VAT_TAX_ID", "VAT_TAX_NAME", ComboComType.NameOnly, false);
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.Set(this.GARRERIAMain, "DM_VAT_TAX", ds, "VAT_TAX_ID", "VAT_TAX_NAME", ComboComType.NameOnly, false);

            this.cboDefault_Guest_Class_Id.Set(this.GARRERIAMain, "DM_GUEST_CLASS", ds, "GUEST_CLASS_ID", "GUEST_CLASS_NAME", ComboComType.NameOnly, false);

            this.cboService_Restaurant_Id.Set(this.GARRERIAMain, "DM_SERVICE", ds, "SERVICE_ID", "SERVICE_NAME", ComboComType.NameOnly, false);
            this.cboService_Minibar_Id.Set(this.GARRERIAMain, "DM_SERVICE", ds, "SERVICE_ID", "SERVICE_NAME", ComboComType.NameOnly, false);
            this.cboService_Laundary_Id.Set(this.GARRERIAMain, "DM_SERVICE", ds, "SERVICE_ID", "SERVICE_NAME", ComboComType.NameOnly, false);
            this.cboService_Phone_Id.Set(this.GARRERIAMain, "DM_SERVICE", ds, "SERVICE_ID", "SERVICE_NAME", ComboComType.NameOnly, false);
            this.cboService_Phone_Id_Vat_Tax_Id.Set(this.GARRERIAMain, "DM_VAT_TAX", ds, "VAT_TAX_ID", "VAT_TAX_NAME", ComboComType.NameOnly, false);
        }

        /// <summary>
        /// Copies each system variable into its editor; the key names here must match those written
        /// in SetValues or a saved setting will not come back on the next open.
        /// </summary>
        private void LoadValues()
        {
            // Combo values are assigned as returned, with no cast, so whatever type SystemVars
            // holds is passed straight to EditValue.
            this.cboPayment_Method_Cash.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH");
            this.cboPayment_Method_Deposit.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT");
            this.cboPayment_Method_Debit.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT");
            this.cboPayment_Method_Deposit_Return.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN");
            this.cboPayment_Method_Transfer.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_TRANSFER");

            this.cboService_Id_Charge_Room.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM");
            this.cboService_Id_Charge_Room_Vat_Tax_Id.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM_VAT_TAX_ID");
            this.cboService_Id_Charge_Check_In_Before.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_IN_BEFORE");
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_IN_BEFORE_VAT_TAX_ID");
            this.cboService_Id_Charge_Hourly.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_HOURLY");
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_HOURLY_VAT_TAX_ID");
            this.cboService_Id_Charge_Check_Out_After.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_OUT_AFTER");
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_OUT_AFTER_VAT_TAX_ID");
            // Unlike combos, numeric editors cast the stored value to int, so the key must hold an
            // int-typed value or the cast throws out of the constructor.
            this.numRound_Minute_To_Hour.NumericTextBox.EditValue = (int)this.GARRERIAMain.SystemVars.GetSystemVar("ROUND_MINUTE_TO_HOUR");

            this.cboDefault_Guest_Class_Id.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("DEFAULT_GUEST_CLASS_ID");

            // Bill-name texts are loaded without conversion and saved back with ToString.
            this.txtSplit_No_Name_Default.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_DEFAULT");
            this.txtSplit_No_Name_Zero.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_ZERO");

            // Check boxes cast to bool the same way, so MAP_DESIGN, USE_HT_RATE and
            // DOUBLE_CLICK_BY_DAILY must hold bool values.
            this.chkMap_Design.CheckBox.Checked = (bool)this.GARRERIAMain.SystemVars.GetSystemVar("MAP_DESIGN");
            this.numRoom_Column_Count.NumericTextBox.EditValue = (int)this.GARRERIAMain.SystemVars.GetSystemVar("ROOM_COLUMN_COUNT");
            this.numRoom_Row_Count.NumericTextBox.EditValue = (int)this.GARRERIAMain.SystemVars.GetSystemVar("ROOM_ROW_COUNT");

            this.cboService_Restaurant_Id.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_RESTAURANT_ID");
            this.cboService_Minibar_Id.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_MINIBAR_ID");
            this.cboService_Laundary_Id.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_LAUNDARY_ID");
            this.cboService_Phone_Id.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_PHONE_ID");
            this.cboService_Phone_Id_Vat_Tax_Id.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_PHONE_ID_VAT_TAX_ID");

            this.hmClose.Hour.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("HT_CLOSE_HOUR");
            this.hmClose.Minute.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar("HT_CLOSE_MINUTE");

            this.chkUse_Ht_Rate.CheckBox.Checked = (bool)this.GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE");

            this.chkDoubleClickByDaily.CheckBox.Checked = (bool)this.GARRERIAMain.SystemVars.GetSystemVar("DOUBLE_CLICK_BY_DAILY");
        }

        /// <summary>
        /// Writes each editor back to SystemVars in the same key order as LoadValues; calls run one
        /// by one, so if one throws, the keys written before it stay written and the rest keep
        /// their old values.
        /// </summary>
        private void SetValues()
        {
            // Combo ids are stored as strings with SetSystemVarString whatever the id column type
            // is, and ToString requires EditValue to be set.
            this.GARRERIAMain.SystemVars.SetSystemVarString("PAYMENT_METHOD_CASH", this.cboPayment_Method_Cash.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("PAYMENT_METHOD_DEPOSIT", this.cboPayment_Method_Deposit.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("PAYMENT_METHOD_DEBIT", this.cboPayment_Method_Debit.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("PAYMENT_METHOD_DEPOSIT_RETURN", this.cboPayment_Method_Deposit_Return.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("PAYMENT_METHOD_TRANSFER", this.cboPayment_Method_Transfer.ComboBox.EditValue.ToString());

            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_ID_CHARGE_ROOM", this.cboService_Id_Charge_Room.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_ID_CHARGE_ROOM_VAT_TAX_ID", this.cboService_Id_Charge_Room_Vat_Tax_Id.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_ID_CHARGE_CHECK_IN_BEFORE", this.cboService_Id_Charge_Check_In_Before.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_ID_CHARGE_CHECK_IN_BEFORE_VAT_TAX_ID", this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_ID_CHARGE_HOURLY", this.cboService_Id_Charge_Hourly.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_ID_CHARGE_HOURLY_VAT_TAX_ID", this.cboService_Id_Charge_Hourly_Vat_Tax_Id.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_ID_CHARGE_CHECK_OUT_AFTER", this.cboService_Id_Charge_Check_Out_After.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_ID_CHARGE_CHECK_OUT_AFTER_VAT_TAX_ID", this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.ComboBox.EditValue.ToString());
            // Convert.ToInt32 turns a null object into 0 and rounds a fractional decimal to the
            // nearest even integer, so 2.5 is stored as 2 and 3.5 as 4.
            this.GARRERIAMain.SystemVars.SetSystemVarInt("ROUND_MINUTE_TO_HOUR", Convert.ToInt32(this.numRound_Minute_To_Hour.NumericTextBox.EditValue));

            this.GARRERIAMain.SystemVars.SetSystemVarString("DEFAULT_GUEST_CLASS_ID", this.cboDefault_Guest_Class_Id.ComboBox.EditValue.ToString());

            this.GARRERIAMain.SystemVars.SetSystemVarString("SPLIT_NO_NAME_DEFAULT", this.txtSplit_No_Name_Default.Textbox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SPLIT_NO_NAME_ZERO", this.txtSplit_No_Name_Zero.Textbox.EditValue.ToString());

            // Flags go through SetSystemVarBool and counts through SetSystemVarInt, matching the
            // bool and int casts in LoadValues.
            this.GARRERIAMain.SystemVars.SetSystemVarBool("MAP_DESIGN", this.chkMap_Design.CheckBox.Checked);
            this.GARRERIAMain.SystemVars.SetSystemVarInt("ROOM_COLUMN_COUNT", Convert.ToInt32(this.numRoom_Column_Count.NumericTextBox.EditValue));
            this.GARRERIAMain.SystemVars.SetSystemVarInt("ROOM_ROW_COUNT", Convert.ToInt32(this.numRoom_Row_Count.NumericTextBox.EditValue));

            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_RESTAURANT_ID", this.cboService_Restaurant_Id.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_MINIBAR_ID", this.cboService_Minibar_Id.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_LAUNDARY_ID", this.cboService_Laundary_Id.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_PHONE_ID", this.cboService_Phone_Id.ComboBox.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("SERVICE_PHONE_ID_VAT_TAX_ID", this.cboService_Phone_Id_Vat_Tax_Id.ComboBox.EditValue.ToString());

            // Closing hour and minute are stored as strings, not ints, so readers of HT_CLOSE_HOUR
            // and HT_CLOSE_MINUTE get text.
            this.GARRERIAMain.SystemVars.SetSystemVarString("HT_CLOSE_HOUR", this.hmClose.Hour.EditValue.ToString());
            this.GARRERIAMain.SystemVars.SetSystemVarString("HT_CLOSE_MINUTE", this.hmClose.Minute.EditValue.ToString());

            this.GARRERIAMain.SystemVars.SetSystemVarBool("USE_HT_RATE", this.chkUse_Ht_Rate.CheckBox.Checked);

            this.GARRERIAMain.SystemVars.SetSystemVarBool("DOUBLE_CLICK_BY_DAILY", this.chkDoubleClickByDaily.CheckBox.Checked);
        }

        /// <summary>
        /// Save button handler: the form closes only when every value was written.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                SetValues();

                // Reached only if SetValues finished without throwing; otherwise the form stays
                // open with the user's edits.
                this.Close();
            }
            catch (Exception ex)
            {
                // Hands the exception to the application's exception manager instead of letting it
                // escape the click handler.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Closes without calling SetValues, so nothing typed since opening is written to
        /// SystemVars.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Component Designer generated code
        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true,
        /// and base.Dispose always runs to release the inherited form resources.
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
        /// Builds the layout: three group boxes stacked in palMain (payment methods at top, room
        /// charges in the middle, other settings at the bottom), each laid out in two columns at x
        /// 7 and 274. Save and Cancel sit in the inherited groupBox docked at the bottom. Each
        /// BeginInit and SuspendLayout call at the start is matched by an EndInit and ResumeLayout
        /// at the end, so property changes do not trigger layout passes one at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.palMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.grpOther = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cboService_Restaurant_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboService_Phone_Id_Vat_Tax_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboService_Phone_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboService_Laundary_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboService_Minibar_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.numRoom_Row_Count = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numRoom_Column_Count = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.chkMap_Design = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtSplit_No_Name_Zero = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtSplit_No_Name_Default = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboDefault_Guest_Class_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.grpService_Id_Charge = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.chkUse_Ht_Rate = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.hmClose = new GARRERIA.Base.Controls.GARRERIAHourMinuteCom();
            this.numRound_Minute_To_Hour = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboService_Id_Charge_Check_Out_After = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboService_Id_Charge_Check_In_Before = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboService_Id_Charge_Hourly = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboService_Id_Charge_Room_Vat_Tax_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboService_Id_Charge_Room = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.grpPayment_Method = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cboPayment_Method_Transfer = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPayment_Method_Deposit_Return = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPayment_Method_Deposit = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPayment_Method_Debit = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPayment_Method_Cash = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkDoubleClickByDaily = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpOther)).BeginInit();
            this.grpOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpService_Id_Charge)).BeginInit();
            this.grpService_Id_Charge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPayment_Method)).BeginInit();
            this.grpPayment_Method.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.cmdOK);
            this.groupBox.Controls.Add(this.cmdCancel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox.Location = new System.Drawing.Point(0, 474);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(556, 35);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.HelpText = "";
            this.cmdOK.Location = new System.Drawing.Point(186, 6);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "Lưu";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.HelpText = "";
            this.cmdCancel.Location = new System.Drawing.Point(295, 6);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Bỏ qua";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderColor = System.Drawing.Color.Empty;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.grpOther);
            this.palMain.Controls.Add(this.grpService_Id_Charge);
            this.palMain.Controls.Add(this.grpPayment_Method);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Name = "palMain";
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(556, 509);
            this.palMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palMain.TabIndex = 2;
            // 
            // grpOther
            // 
            this.grpOther.Controls.Add(this.cboService_Restaurant_Id);
            this.grpOther.Controls.Add(this.cboService_Phone_Id_Vat_Tax_Id);
            this.grpOther.Controls.Add(this.cboService_Phone_Id);
            this.grpOther.Controls.Add(this.cboService_Laundary_Id);
            this.grpOther.Controls.Add(this.cboService_Minibar_Id);
            this.grpOther.Controls.Add(this.numRoom_Row_Count);
            this.grpOther.Controls.Add(this.numRoom_Column_Count);
            this.grpOther.Controls.Add(this.chkDoubleClickByDaily);
            this.grpOther.Controls.Add(this.chkMap_Design);
            this.grpOther.Controls.Add(this.txtSplit_No_Name_Zero);
            this.grpOther.Controls.Add(this.txtSplit_No_Name_Default);
            this.grpOther.Controls.Add(this.cboDefault_Guest_Class_Id);
            this.grpOther.Location = new System.Drawing.Point(6, 284);
            this.grpOther.Name = "grpOther";
            this.grpOther.Size = new System.Drawing.Size(542, 182);
            this.grpOther.TabIndex = 2;
            this.grpOther.Text = "Khác";
            // 
            // cboService_Restaurant_Id
            // 
            this.cboService_Restaurant_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Restaurant_Id.HelpText = "";
            this.cboService_Restaurant_Id.IsChanged = false;
            this.cboService_Restaurant_Id.LabelLength = 100;
            this.cboService_Restaurant_Id.LabelText = "Dịch vụ restaurant";
            this.cboService_Restaurant_Id.Location = new System.Drawing.Point(274, 51);
            this.cboService_Restaurant_Id.Name = "cboService_Restaurant_Id";
            this.cboService_Restaurant_Id.Size = new System.Drawing.Size(261, 20);
            this.cboService_Restaurant_Id.TabIndex = 39;
            this.cboService_Restaurant_Id.Text = "Dịch vụ restaurant";
            // 
            // cboService_Phone_Id_Vat_Tax_Id
            // 
            this.cboService_Phone_Id_Vat_Tax_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Phone_Id_Vat_Tax_Id.HelpText = "";
            this.cboService_Phone_Id_Vat_Tax_Id.IsChanged = false;
            this.cboService_Phone_Id_Vat_Tax_Id.LabelLength = 100;
            this.cboService_Phone_Id_Vat_Tax_Id.LabelText = "Thuế điện thoại";
            this.cboService_Phone_Id_Vat_Tax_Id.Location = new System.Drawing.Point(274, 155);
            this.cboService_Phone_Id_Vat_Tax_Id.Name = "cboService_Phone_Id_Vat_Tax_Id";
            this.cboService_Phone_Id_Vat_Tax_Id.Size = new System.Drawing.Size(261, 20);
            this.cboService_Phone_Id_Vat_Tax_Id.TabIndex = 38;
            this.cboService_Phone_Id_Vat_Tax_Id.Text = "Thuế điện thoại";
            // 
            // cboService_Phone_Id
            // 
            this.cboService_Phone_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Phone_Id.HelpText = "";
            this.cboService_Phone_Id.IsChanged = false;
            this.cboService_Phone_Id.LabelLength = 100;
            this.cboService_Phone_Id.LabelText = "Dịch vụ điện thoại";
            this.cboService_Phone_Id.Location = new System.Drawing.Point(274, 129);
            this.cboService_Phone_Id.Name = "cboService_Phone_Id";
            this.cboService_Phone_Id.Size = new System.Drawing.Size(261, 20);
            this.cboService_Phone_Id.TabIndex = 37;
            this.cboService_Phone_Id.Text = "Dịch vụ điện thoại";
            // 
            // cboService_Laundary_Id
            // 
            this.cboService_Laundary_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Laundary_Id.HelpText = "";
            this.cboService_Laundary_Id.IsChanged = false;
            this.cboService_Laundary_Id.LabelLength = 100;
            this.cboService_Laundary_Id.LabelText = "Dịch vụ giặt là";
            this.cboService_Laundary_Id.Location = new System.Drawing.Point(274, 103);
            this.cboService_Laundary_Id.Name = "cboService_Laundary_Id";
            this.cboService_Laundary_Id.Size = new System.Drawing.Size(261, 20);
            this.cboService_Laundary_Id.TabIndex = 36;
            this.cboService_Laundary_Id.Text = "Dịch vụ giặt là";
            // 
            // cboService_Minibar_Id
            // 
            this.cboService_Minibar_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Minibar_Id.HelpText = "";
            this.cboService_Minibar_Id.IsChanged = false;
            this.cboService_Minibar_Id.LabelLength = 100;
            this.cboService_Minibar_Id.LabelText = "Dịch vụ minibar";
            this.cboService_Minibar_Id.Location = new System.Drawing.Point(274, 77);
            this.cboService_Minibar_Id.Name = "cboService_Minibar_Id";
            this.cboService_Minibar_Id.Size = new System.Drawing.Size(261, 20);
            this.cboService_Minibar_Id.TabIndex = 35;
            this.cboService_Minibar_Id.Text = "Dịch vụ minibar";
            // 
            // numRoom_Row_Count
            // 
            this.numRoom_Row_Count.BackColor = System.Drawing.Color.Transparent;
            this.numRoom_Row_Count.HelpText = "";
            this.numRoom_Row_Count.IsChanged = false;
            this.numRoom_Row_Count.LabelLength = 100;
            this.numRoom_Row_Count.LabelText = "Số hàng";
            this.numRoom_Row_Count.Location = new System.Drawing.Point(7, 130);
            this.numRoom_Row_Count.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRoom_Row_Count.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRoom_Row_Count.Name = "numRoom_Row_Count";
            this.numRoom_Row_Count.Size = new System.Drawing.Size(160, 20);
            this.numRoom_Row_Count.TabIndex = 34;
            this.numRoom_Row_Count.Text = "Số hàng";
            // 
            // numRoom_Column_Count
            // 
            this.numRoom_Column_Count.BackColor = System.Drawing.Color.Transparent;
            this.numRoom_Column_Count.HelpText = "";
            this.numRoom_Column_Count.IsChanged = false;
            this.numRoom_Column_Count.LabelLength = 100;
            this.numRoom_Column_Count.LabelText = "Số cột";
            this.numRoom_Column_Count.Location = new System.Drawing.Point(7, 104);
            this.numRoom_Column_Count.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRoom_Column_Count.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRoom_Column_Count.Name = "numRoom_Column_Count";
            this.numRoom_Column_Count.Size = new System.Drawing.Size(160, 20);
            this.numRoom_Column_Count.TabIndex = 33;
            this.numRoom_Column_Count.Text = "Số cột";
            // 
            // chkMap_Design
            // 
            this.chkMap_Design.BackColor = System.Drawing.Color.Transparent;
            this.chkMap_Design.HelpText = "";
            this.chkMap_Design.LabelLenght = 98;
            this.chkMap_Design.LabelText = "Thiết kế phòng";
            this.chkMap_Design.Location = new System.Drawing.Point(7, 77);
            this.chkMap_Design.Name = "chkMap_Design";
            this.chkMap_Design.Size = new System.Drawing.Size(118, 21);
            this.chkMap_Design.TabIndex = 32;
            this.chkMap_Design.Text = "Thiết kế phòng";
            // 
            // txtSplit_No_Name_Zero
            // 
            this.txtSplit_No_Name_Zero.BackColor = System.Drawing.Color.Transparent;
            this.txtSplit_No_Name_Zero.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSplit_No_Name_Zero.HelpText = "";
            this.txtSplit_No_Name_Zero.LabelLength = 100;
            this.txtSplit_No_Name_Zero.LabelText = "Tên hóa đơn đoàn";
            this.txtSplit_No_Name_Zero.Location = new System.Drawing.Point(274, 25);
            this.txtSplit_No_Name_Zero.Name = "txtSplit_No_Name_Zero";
            this.txtSplit_No_Name_Zero.Size = new System.Drawing.Size(261, 20);
            this.txtSplit_No_Name_Zero.TabIndex = 5;
            this.txtSplit_No_Name_Zero.Text = "Tên hóa đơn đoàn";
            // 
            // txtSplit_No_Name_Default
            // 
            this.txtSplit_No_Name_Default.BackColor = System.Drawing.Color.Transparent;
            this.txtSplit_No_Name_Default.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSplit_No_Name_Default.HelpText = "";
            this.txtSplit_No_Name_Default.LabelLength = 100;
            this.txtSplit_No_Name_Default.LabelText = "Tên hóa đơn phòng";
            this.txtSplit_No_Name_Default.Location = new System.Drawing.Point(7, 51);
            this.txtSplit_No_Name_Default.Name = "txtSplit_No_Name_Default";
            this.txtSplit_No_Name_Default.Size = new System.Drawing.Size(261, 20);
            this.txtSplit_No_Name_Default.TabIndex = 4;
            this.txtSplit_No_Name_Default.Text = "Tên hóa đơn phòng";
            // 
            // cboDefault_Guest_Class_Id
            // 
            this.cboDefault_Guest_Class_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboDefault_Guest_Class_Id.HelpText = "";
            this.cboDefault_Guest_Class_Id.IsChanged = false;
            this.cboDefault_Guest_Class_Id.LabelLength = 100;
            this.cboDefault_Guest_Class_Id.LabelText = "Nhóm khách mặc định";
            this.cboDefault_Guest_Class_Id.Location = new System.Drawing.Point(7, 25);
            this.cboDefault_Guest_Class_Id.Name = "cboDefault_Guest_Class_Id";
            this.cboDefault_Guest_Class_Id.Size = new System.Drawing.Size(261, 20);
            this.cboDefault_Guest_Class_Id.TabIndex = 3;
            this.cboDefault_Guest_Class_Id.Text = "Nhóm khách mặc định";
            // 
            // grpService_Id_Charge
            // 
            this.grpService_Id_Charge.Controls.Add(this.chkUse_Ht_Rate);
            this.grpService_Id_Charge.Controls.Add(this.hmClose);
            this.grpService_Id_Charge.Controls.Add(this.numRound_Minute_To_Hour);
            this.grpService_Id_Charge.Controls.Add(this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id);
            this.grpService_Id_Charge.Controls.Add(this.cboService_Id_Charge_Check_Out_After);
            this.grpService_Id_Charge.Controls.Add(this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id);
            this.grpService_Id_Charge.Controls.Add(this.cboService_Id_Charge_Check_In_Before);
            this.grpService_Id_Charge.Controls.Add(this.cboService_Id_Charge_Hourly_Vat_Tax_Id);
            this.grpService_Id_Charge.Controls.Add(this.cboService_Id_Charge_Hourly);
            this.grpService_Id_Charge.Controls.Add(this.cboService_Id_Charge_Room_Vat_Tax_Id);
            this.grpService_Id_Charge.Controls.Add(this.cboService_Id_Charge_Room);
            this.grpService_Id_Charge.Location = new System.Drawing.Point(6, 120);
            this.grpService_Id_Charge.Name = "grpService_Id_Charge";
            this.grpService_Id_Charge.Size = new System.Drawing.Size(542, 156);
            this.grpService_Id_Charge.TabIndex = 1;
            this.grpService_Id_Charge.Text = "Tiền phòng";
            // 
            // chkUse_Ht_Rate
            // 
            this.chkUse_Ht_Rate.BackColor = System.Drawing.Color.Transparent;
            this.chkUse_Ht_Rate.HelpText = "";
            this.chkUse_Ht_Rate.LabelLenght = 75;
            this.chkUse_Ht_Rate.LabelText = "Theo bảng giá";
            this.chkUse_Ht_Rate.Location = new System.Drawing.Point(173, 129);
            this.chkUse_Ht_Rate.Name = "chkUse_Ht_Rate";
            this.chkUse_Ht_Rate.Size = new System.Drawing.Size(95, 21);
            this.chkUse_Ht_Rate.TabIndex = 36;
            this.chkUse_Ht_Rate.Text = "Theo bảng giá";
            // 
            // hmClose
            // 
            this.hmClose.BackColor = System.Drawing.Color.Transparent;
            this.hmClose.HelpText = "";
            this.hmClose.LabelLength = 100;
            this.hmClose.LabelText = "Giờ chốt";
            this.hmClose.Location = new System.Drawing.Point(274, 129);
            this.hmClose.Name = "hmClose";
            this.hmClose.Size = new System.Drawing.Size(177, 20);
            this.hmClose.TabIndex = 35;
            this.hmClose.Text = "Giờ chốt";
            // 
            // numRound_Minute_To_Hour
            // 
            this.numRound_Minute_To_Hour.BackColor = System.Drawing.Color.Transparent;
            this.numRound_Minute_To_Hour.HelpText = "";
            this.numRound_Minute_To_Hour.IsChanged = false;
            this.numRound_Minute_To_Hour.LabelLength = 100;
            this.numRound_Minute_To_Hour.LabelText = "Phút làm tròn giờ";
            this.numRound_Minute_To_Hour.Location = new System.Drawing.Point(7, 129);
            this.numRound_Minute_To_Hour.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRound_Minute_To_Hour.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRound_Minute_To_Hour.Name = "numRound_Minute_To_Hour";
            this.numRound_Minute_To_Hour.Size = new System.Drawing.Size(160, 20);
            this.numRound_Minute_To_Hour.TabIndex = 34;
            this.numRound_Minute_To_Hour.Text = "Phút làm tròn giờ";
            // 
            // cboService_Id_Charge_Check_Out_After_Vat_Tax_Id
            // 
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.HelpText = "";
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.IsChanged = false;
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.LabelLength = 100;
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.LabelText = "Thuế ra muộn";
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.Location = new System.Drawing.Point(274, 103);
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.Name = "cboService_Id_Charge_Check_Out_After_Vat_Tax_Id";
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.Size = new System.Drawing.Size(261, 20);
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.TabIndex = 9;
            this.cboService_Id_Charge_Check_Out_After_Vat_Tax_Id.Text = "Thuế ra muộn";
            // 
            // cboService_Id_Charge_Check_Out_After
            // 
            this.cboService_Id_Charge_Check_Out_After.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Id_Charge_Check_Out_After.HelpText = "";
            this.cboService_Id_Charge_Check_Out_After.IsChanged = false;
            this.cboService_Id_Charge_Check_Out_After.LabelLength = 100;
            this.cboService_Id_Charge_Check_Out_After.LabelText = "Ra muộn";
            this.cboService_Id_Charge_Check_Out_After.Location = new System.Drawing.Point(274, 77);
            this.cboService_Id_Charge_Check_Out_After.Name = "cboService_Id_Charge_Check_Out_After";
            this.cboService_Id_Charge_Check_Out_After.Size = new System.Drawing.Size(261, 20);
            this.cboService_Id_Charge_Check_Out_After.TabIndex = 8;
            this.cboService_Id_Charge_Check_Out_After.Text = "Ra muộn";
            // 
            // cboService_Id_Charge_Check_In_Before_Vat_Tax_Id
            // 
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.HelpText = "";
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.IsChanged = false;
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.LabelLength = 100;
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.LabelText = "Thuế vào sớm";
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.Location = new System.Drawing.Point(274, 51);
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.Name = "cboService_Id_Charge_Check_In_Before_Vat_Tax_Id";
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.Size = new System.Drawing.Size(261, 20);
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.TabIndex = 7;
            this.cboService_Id_Charge_Check_In_Before_Vat_Tax_Id.Text = "Thuế vào sớm";
            // 
            // cboService_Id_Charge_Check_In_Before
            // 
            this.cboService_Id_Charge_Check_In_Before.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Id_Charge_Check_In_Before.HelpText = "";
            this.cboService_Id_Charge_Check_In_Before.IsChanged = false;
            this.cboService_Id_Charge_Check_In_Before.LabelLength = 100;
            this.cboService_Id_Charge_Check_In_Before.LabelText = "Vào sớm";
            this.cboService_Id_Charge_Check_In_Before.Location = new System.Drawing.Point(274, 25);
            this.cboService_Id_Charge_Check_In_Before.Name = "cboService_Id_Charge_Check_In_Before";
            this.cboService_Id_Charge_Check_In_Before.Size = new System.Drawing.Size(261, 20);
            this.cboService_Id_Charge_Check_In_Before.TabIndex = 6;
            this.cboService_Id_Charge_Check_In_Before.Text = "Vào sớm";
            // 
            // cboService_Id_Charge_Hourly_Vat_Tax_Id
            // 
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.HelpText = "";
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.IsChanged = false;
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.LabelLength = 100;
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.LabelText = "Thuế giờ";
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.Location = new System.Drawing.Point(7, 103);
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.Name = "cboService_Id_Charge_Hourly_Vat_Tax_Id";
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.Size = new System.Drawing.Size(261, 20);
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.TabIndex = 5;
            this.cboService_Id_Charge_Hourly_Vat_Tax_Id.Text = "Thuế giờ";
            // 
            // cboService_Id_Charge_Hourly
            // 
            this.cboService_Id_Charge_Hourly.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Id_Charge_Hourly.HelpText = "";
            this.cboService_Id_Charge_Hourly.IsChanged = false;
            this.cboService_Id_Charge_Hourly.LabelLength = 100;
            this.cboService_Id_Charge_Hourly.LabelText = "Theo giờ";
            this.cboService_Id_Charge_Hourly.Location = new System.Drawing.Point(7, 77);
            this.cboService_Id_Charge_Hourly.Name = "cboService_Id_Charge_Hourly";
            this.cboService_Id_Charge_Hourly.Size = new System.Drawing.Size(261, 20);
            this.cboService_Id_Charge_Hourly.TabIndex = 4;
            this.cboService_Id_Charge_Hourly.Text = "Theo giờ";
            // 
            // cboService_Id_Charge_Room_Vat_Tax_Id
            // 
            this.cboService_Id_Charge_Room_Vat_Tax_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Id_Charge_Room_Vat_Tax_Id.HelpText = "";
            this.cboService_Id_Charge_Room_Vat_Tax_Id.IsChanged = false;
            this.cboService_Id_Charge_Room_Vat_Tax_Id.LabelLength = 100;
            this.cboService_Id_Charge_Room_Vat_Tax_Id.LabelText = "Thuế ngày";
            this.cboService_Id_Charge_Room_Vat_Tax_Id.Location = new System.Drawing.Point(7, 51);
            this.cboService_Id_Charge_Room_Vat_Tax_Id.Name = "cboService_Id_Charge_Room_Vat_Tax_Id";
            this.cboService_Id_Charge_Room_Vat_Tax_Id.Size = new System.Drawing.Size(261, 20);
            this.cboService_Id_Charge_Room_Vat_Tax_Id.TabIndex = 3;
            this.cboService_Id_Charge_Room_Vat_Tax_Id.Text = "Thuế ngày";
            // 
            // cboService_Id_Charge_Room
            // 
            this.cboService_Id_Charge_Room.BackColor = System.Drawing.Color.Transparent;
            this.cboService_Id_Charge_Room.HelpText = "";
            this.cboService_Id_Charge_Room.IsChanged = false;
            this.cboService_Id_Charge_Room.LabelLength = 100;
            this.cboService_Id_Charge_Room.LabelText = "Theo ngày";
            this.cboService_Id_Charge_Room.Location = new System.Drawing.Point(7, 25);
            this.cboService_Id_Charge_Room.Name = "cboService_Id_Charge_Room";
            this.cboService_Id_Charge_Room.Size = new System.Drawing.Size(261, 20);
            this.cboService_Id_Charge_Room.TabIndex = 2;
            this.cboService_Id_Charge_Room.Text = "Theo ngày";
            // 
            // grpPayment_Method
            // 
            this.grpPayment_Method.Controls.Add(this.cboPayment_Method_Transfer);
            this.grpPayment_Method.Controls.Add(this.cboPayment_Method_Deposit_Return);
            this.grpPayment_Method.Controls.Add(this.cboPayment_Method_Deposit);
            this.grpPayment_Method.Controls.Add(this.cboPayment_Method_Debit);
            this.grpPayment_Method.Controls.Add(this.cboPayment_Method_Cash);
            this.grpPayment_Method.Location = new System.Drawing.Point(6, 6);
            this.grpPayment_Method.Name = "grpPayment_Method";
            this.grpPayment_Method.Size = new System.Drawing.Size(542, 107);
            this.grpPayment_Method.TabIndex = 0;
            this.grpPayment_Method.Text = "Phương thức thanh toán";
            // 
            // cboPayment_Method_Transfer
            // 
            this.cboPayment_Method_Transfer.BackColor = System.Drawing.Color.Transparent;
            this.cboPayment_Method_Transfer.HelpText = "";
            this.cboPayment_Method_Transfer.IsChanged = false;
            this.cboPayment_Method_Transfer.LabelLength = 100;
            this.cboPayment_Method_Transfer.LabelText = "Chuyển khoản";
            this.cboPayment_Method_Transfer.Location = new System.Drawing.Point(7, 79);
            this.cboPayment_Method_Transfer.Name = "cboPayment_Method_Transfer";
            this.cboPayment_Method_Transfer.Size = new System.Drawing.Size(261, 20);
            this.cboPayment_Method_Transfer.TabIndex = 4;
            this.cboPayment_Method_Transfer.Text = "Chuyển khoản";
            // 
            // cboPayment_Method_Deposit_Return
            // 
            this.cboPayment_Method_Deposit_Return.BackColor = System.Drawing.Color.Transparent;
            this.cboPayment_Method_Deposit_Return.HelpText = "";
            this.cboPayment_Method_Deposit_Return.IsChanged = false;
            this.cboPayment_Method_Deposit_Return.LabelLength = 100;
            this.cboPayment_Method_Deposit_Return.LabelText = "Trả lại";
            this.cboPayment_Method_Deposit_Return.Location = new System.Drawing.Point(274, 53);
            this.cboPayment_Method_Deposit_Return.Name = "cboPayment_Method_Deposit_Return";
            this.cboPayment_Method_Deposit_Return.Size = new System.Drawing.Size(261, 20);
            this.cboPayment_Method_Deposit_Return.TabIndex = 3;
            this.cboPayment_Method_Deposit_Return.Text = "Trả lại";
            // 
            // cboPayment_Method_Deposit
            // 
            this.cboPayment_Method_Deposit.BackColor = System.Drawing.Color.Transparent;
            this.cboPayment_Method_Deposit.HelpText = "";
            this.cboPayment_Method_Deposit.IsChanged = false;
            this.cboPayment_Method_Deposit.LabelLength = 100;
            this.cboPayment_Method_Deposit.LabelText = "Bằng tạm ứng";
            this.cboPayment_Method_Deposit.Location = new System.Drawing.Point(274, 27);
            this.cboPayment_Method_Deposit.Name = "cboPayment_Method_Deposit";
            this.cboPayment_Method_Deposit.Size = new System.Drawing.Size(261, 20);
            this.cboPayment_Method_Deposit.TabIndex = 2;
            this.cboPayment_Method_Deposit.Text = "Bằng tạm ứng";
            // 
            // cboPayment_Method_Debit
            // 
            this.cboPayment_Method_Debit.BackColor = System.Drawing.Color.Transparent;
            this.cboPayment_Method_Debit.HelpText = "";
            this.cboPayment_Method_Debit.IsChanged = false;
            this.cboPayment_Method_Debit.LabelLength = 100;
            this.cboPayment_Method_Debit.LabelText = "Ghi nhận";
            this.cboPayment_Method_Debit.Location = new System.Drawing.Point(7, 53);
            this.cboPayment_Method_Debit.Name = "cboPayment_Method_Debit";
            this.cboPayment_Method_Debit.Size = new System.Drawing.Size(261, 20);
            this.cboPayment_Method_Debit.TabIndex = 1;
            this.cboPayment_Method_Debit.Text = "Ghi nhận";
            // 
            // cboPayment_Method_Cash
            // 
            this.cboPayment_Method_Cash.BackColor = System.Drawing.Color.Transparent;
            this.cboPayment_Method_Cash.HelpText = "";
            this.cboPayment_Method_Cash.IsChanged = false;
            this.cboPayment_Method_Cash.LabelLength = 100;
            this.cboPayment_Method_Cash.LabelText = "Bằng tiền";
            this.cboPayment_Method_Cash.Location = new System.Drawing.Point(7, 27);
            this.cboPayment_Method_Cash.Name = "cboPayment_Method_Cash";
            this.cboPayment_Method_Cash.Size = new System.Drawing.Size(261, 20);
            this.cboPayment_Method_Cash.TabIndex = 0;
            this.cboPayment_Method_Cash.Text = "Bằng tiền";
            // 
            // chkDoubleClickByDaily
            // 
            this.chkDoubleClickByDaily.BackColor = System.Drawing.Color.Transparent;
            this.chkDoubleClickByDaily.HelpText = "";
            this.chkDoubleClickByDaily.LabelLenght = 241;
            this.chkDoubleClickByDaily.LabelText = "Dbl click để sử dụng phòng theo ngày(check)/giờ";
            this.chkDoubleClickByDaily.Location = new System.Drawing.Point(7, 156);
            this.chkDoubleClickByDaily.Name = "chkDoubleClickByDaily";
            this.chkDoubleClickByDaily.Size = new System.Drawing.Size(261, 21);
            this.chkDoubleClickByDaily.TabIndex = 32;
            this.chkDoubleClickByDaily.Text = "Dbl click để sử dụng phòng theo ngày(check)/giờ";
            this.toolTipController.SetToolTip(this.chkDoubleClickByDaily, "Ngày (Checked)/ Giờ (Unchecked)");
            // 
            // FrmHotelOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 509);
            this.Controls.Add(this.palMain);
            this.Name = "FrmHotelOption";
            this.Text = "FrmHotelOption";
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpOther)).EndInit();
            this.grpOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpService_Id_Charge)).EndInit();
            this.grpService_Id_Charge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPayment_Method)).EndInit();
            this.grpPayment_Method.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Fills the controls of the HRM options form from the program's stored settings. Almost every
 * value is read from GARRERIAMain.SystemVars.GetSystemVar, using a key that StringTable.Get
 * returns for a numeric id, and is written into a control's EditValue or Checked property. On the
 * way, values are converted to bool, Int16 or Int32, trimmed, or passed through Functions.Decrypt.
 * A few controls are filled from other calls instead: Hr_Zalo_Oa,
 * Functions.GetListEmployeeNotCheckInOut, Hr_Employee_Info_View and ReadExePath. Two orders
 * matter. The employee code must be loaded before its name is looked up, and upDownEdit1 gets its
 * value before its MinValue is set from the same stored key.
 */
using System;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.Systems;
using GARRERIA.HRMUI.HR;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.HR;
using Microsoft.Office.Interop.Excel;
using MimeKit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Resources;
using zkemkeeper;

namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrmOption : FrmBaseForm
    {
        /// <summary>
        /// Loads every setting into its editor in one pass, with no try/catch. A conversion or
        /// null-dereference exception on any line stops the rest of the loading. Controls below
        /// that line then keep whatever values they already had. The method dereferences dozens of
        /// designer controls, so it can only run once those controls exist. Apart from the
        /// controls, its only visible side effect is writing GARRERIAMain.IsSaveLogData.
        /// </summary>
        private void LoadOptionValues()
        {
            // Numeric editors on these first lines receive the stored object as it is, with no
            // conversion. How a string or boxed number is interpreted is left to the
            // NumericTextBox editor.
            this.numericEdit36.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82085));
            this.numericEdit37.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82140));
            this.numericEdit35.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82201));
            // Text editors get the raw object from GetSystemVar. Because ToString is not called
            // here, a null stored value simply becomes a null EditValue instead of throwing.
            this.secondaryTextGroup.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82242));
            // Convert.ToBoolean(object) returns false for null and parses the strings "True" and
            // "False" without regard to case. A boxed number is true when non-zero. Any other
            // string, for example "1" or "yes", throws FormatException and ends the load at this
            // line.
            this.checkBox35.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82271)));
            // Combo editors get the stored object directly. No check is made here that the value
            // matches one of the combo's items.
            this.comboEdit17.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82318));
            this.primaryTextGroup.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123));
            this.textEdit21.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399));
            this.textEdit23.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36352));
            this.textEdit25.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36343));
            this.textEdit24.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414));
            this.textEdit22.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439));
            this.textEdit17.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82365));
            this.adminNameText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446));
            this.textEdit20.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82376));
            this.textEdit19.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82411));
            this.textEdit18.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82456));
            this.hostText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82487));
            this.numericEdit30.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82526));
            this.emailText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82565));
            this.textEdit51.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82594));
            this.fromMailText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82635));
            // The stored text is converted with ToString and then decoded by Functions.Decrypt, so
            // the editor shows the decrypted form. If GetSystemVar returns null for this key, the
            // ToString call throws NullReferenceException before Decrypt runs.
            this.loginPasswordBox.Textbox.EditValue = Functions.Decrypt(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82674)).ToString());
            this.checkBox20.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82715)));
            this.comboEdit28.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82766));
            this.checkBox42.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82813)));
            this.numericEdit29.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82890));
            this.textEdit10.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82945));
            this.recipientMailText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82968));
            this.ccText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83027));
            this.checkBox19.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83088)));
            // Calling ToString forces the EditValue to be a string rather than the stored object's
            // own type. It also makes a null stored value throw here, where a plain assignment
            // would not.
            this.ServiceUrlText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83137)).ToString();
            this.checkBox39.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83158)));
            this.checkBox62.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83205)));
            this.checkBox46.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83240)));
            this.checkBox24.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83301)));
            // This line must come before the next one. The next line copies the checkbox state,
            // not the raw setting, into the main object.
            this.checkBox37.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83334)));
            // Loading has a side effect outside the form: GARRERIAMain.IsSaveLogData is set at
            // load time, before the user saves anything. If the previous line throws, the flag
            // keeps its old value.
            this.GARRERIAMain.IsSaveLogData = this.checkBox37.CheckBox.Checked;
            this.checkBox54.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83377)));
            this.checkBox25.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83410)));
            this.checkBox31.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83445)));
            this.textEdit7.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83512));
            this.textEdit6.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83561));
            this.employeeCodeText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36402));
            this.textEdit5.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83612));
            this.textEdit43.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83659));
            this.checkBox23.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83714)));
            this.checkBox64.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83785)));
            this.checkBox63.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83842)));
            this.comboEdit2.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83905));
            this.comboEdit3.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(83968));
            this.comboEdit12.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84029));
            this.comboEdit5.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84090));
            this.comboEdit8.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84161));
            this.comboEdit11.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84224));
            this.comboEdit15.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84283));
            this.comboEdit21.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84338));
            this.comboEdit9.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84381));
            this.comboEdit7.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84444));
            // The ?? operator replaces a null result from GetSystemVar with
            // IntConstants.Get(27972) before Convert.ToInt32 runs. A missing value therefore
            // yields that constant instead of the 0 that Convert.ToInt32(null) would give. A
            // non-integer string still throws FormatException.
            this.numericEdit39.NumericTextBox.EditValue = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84503)) ?? IntConstants.Get(27972));
            this.comboEdit16.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84546));
            this.EmployeeQrText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84575));
            this.AssetQrText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84630));
            this.comboEdit20.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84681));
            this.comboEdit19.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84728));
            this.numericEdit23.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84789));
            this.numericEdit33.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84848));
            this.checkBox16.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84925)));
            this.checkBox21.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84982)));
            // Convert.ToInt16 turns null into 0 and parses strings such as "15" to 15. A stored
            // value outside -32768..32767, for example 40000, throws OverflowException. The same
            // rule applies to every Convert.ToInt16 line below.
            this.numericEdit25.NumericTextBox.EditValue = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85023)));
            this.numericEdit26.NumericTextBox.EditValue = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85082)));
            // The check-list popup receives the stored object unchanged. Turning it into checked
            // items is left to the PopupEdit control.
            this.checkListEdit8.PopupEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85137));
            this.numericEdit27.NumericTextBox.EditValue = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85196)));
            this.textEdit3.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85247));
            this.textEdit42.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85340));
            this.numericEdit24.NumericTextBox.EditValue = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85397)));
            this.numericEdit31.NumericTextBox.EditValue = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85442)));
            this.numericEdit28.NumericTextBox.EditValue = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85485)));
            this.comboEdit13.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85558));
            this.comboEdit10.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85601));
            this.checkListEdit5.PopupEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85650));
            this.checkBox17.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85711)));
            this.checkBox15.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85764)));
            this.checkBox28.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85841)));
            this.numericEdit22.NumericTextBox.EditValue = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85924)));
            this.checkBox22.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(85953)));
            this.checkBox41.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86006)));
            this.checkBox40.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86053)));
            this.checkBox44.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86102)));
            this.checkBox45.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86137)));
            this.numericEdit20.NumericTextBox.EditValue = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86172)));
            this.numericEdit21.NumericTextBox.EditValue = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86205)));
            // The numeric editor gets a string here, not a number. ToString also means a null
            // stored value throws.
            this.maskedNumericInput.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86236)).ToString();
            // The decrypted text is shown as the editor value, as on the other Functions.Decrypt
            // lines. A null stored value fails at ToString before Decrypt is called.
            this.backupPasswordBox.Textbox.EditValue = Functions.Decrypt(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86265)).ToString());
            // This memo is filled from Hr_Zalo_Oa.GetTokenZalo, called with GARRERIAMain, and not
            // from a SystemVars key. Any delay or exception in that call happens in the middle of
            // loading.
            this.memoEdit1.Memo.EditValue = Hr_Zalo_Oa.GetTokenZalo(this.GARRERIAMain);
            // This memo is also computed rather than read from a setting. It holds whatever
            // Functions.GetListEmployeeNotCheckInOut returns for GARRERIAMain at the moment the
            // form loads.
            this.memoEdit2.Memo.EditValue = Functions.GetListEmployeeNotCheckInOut(this.GARRERIAMain);
            this.checkBox34.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86298)));
            this.checkBox38.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86343)));
            this.checkBox47.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86398)));
            this.checkBox48.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86459)));
            // Both of the next editors show Functions.Decrypt output. Each stored value must be
            // non-null for its ToString call to succeed.
            this.extraPasswordBox.Textbox.EditValue = Functions.Decrypt(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86496)).ToString());
            this.extraSecretBox.Textbox.EditValue = Functions.Decrypt(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86539)).ToString());
            this.PrimaryCheck.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86582)));
            // These text values are converted with ToString, so they are shown as strings, and a
            // null for either key throws NullReferenceException.
            this.SharePathText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86603)).ToString();
            this.UserNameText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86618)).ToString();
            this.PassiveModeCheck.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86641)));
            this.PasswordText.Textbox.EditValue = Functions.Decrypt(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86686)).ToString());
            this.SecondaryCheck.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86711)));
            this.serverUrlText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86766));
            this.apiPathText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86819));
            this.adminPasswordBox.Textbox.EditValue = Functions.Decrypt(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86878)).ToString());
            this.ServerHostText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86933));
            this.DatabaseNameText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86958));
            this.DatabaseUserText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86979));
            this.DatabasePasswordText.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87008));
            this.DatabasePortText.Textbox.EditValue = Functions.Decrypt(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87037)).ToString());
            // Color editors receive the stored object unconverted. The ColorEdit control decides
            // how to read it as a color.
            this.colorEdit5.ColorEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87066));
            this.colorEdit4.ColorEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87091));
            this.colorEdit3.ColorEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87116));
            this.colorEdit2.ColorEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87141));
            this.colorEdit1.ColorEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87166));
            this.colorEdit6.ColorEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87191));
            this.colorEdit7.ColorEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87220));
            this.comboEdit22.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87245));
            this.comboEdit23.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87284));
            this.comboEdit24.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87323));
            this.comboEdit25.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87362));
            this.comboEdit26.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87401));
            this.checkBox59.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87440)));
            this.checkBox58.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87509)));
            this.checkBox57.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87566)));
            this.textEdit50.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87631)).ToString();
            this.textEdit49.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87674)).ToString();
            this.checkBox60.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87715)));
            this.checkBox61.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87774)));
            // The editors from here to devComboBoxEdit4 are set through their own EditValue, not
            // through a wrapper property. Each value is passed through ToString first, so each of
            // these keys needs a non-null stored value.
            this.PrimaryFontCombo.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87819)).ToString();
            // The value is turned into a string and then parsed by Convert.ToInt16(string). For
            // example, "12" becomes 12. An empty string throws FormatException.
            this.devSpinEdit1.EditValue = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87854)).ToString());
            this.PrimaryAlignCombo.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87889)).ToString();
            this.devColorEdit1.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87926)).ToString();
            this.devComboBoxEdit1.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(87963)).ToString();
            this.SecondaryFontCombo.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88000)).ToString();
            this.devSpinEdit2.EditValue = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88035)).ToString());
            this.SecondaryAlignCombo.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88070)).ToString();
            this.devColorEdit2.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88107)).ToString();
            this.devComboBoxEdit4.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88144)).ToString();
            // The combo and check-list assignments that follow copy the stored object directly, as
            // the earlier combo lines do.
            this.comboEdit14.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88181));
            this.comboEdit27.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88220));
            this.checkListEdit11.PopupEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88249));
            this.comboEdit1.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88288));
            this.checkListEdit2.PopupEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88315));
            this.checkListEdit1.PopupEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88348));
            this.numericEdit7.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88413));
            this.numericEdit3.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88454));
            this.numericEdit6.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88499));
            this.numericEdit34.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88542));
            this.numericEdit41.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88595));
            this.numericEdit40.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88634));
            // These checkboxes follow the same Convert.ToBoolean rules as above: null gives false,
            // and any string other than "True" or "False" throws.
            this.checkBox6.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88673)));
            this.checkBox2.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88736)));
            this.checkBox3.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88817)));
            this.numericEdit1.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88866));
            this.numericEdit2.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88923));
            this.numericEdit8.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(88994));
            this.checkBox4.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89083)));
            this.checkListEdit4.PopupEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89146));
            this.checkListEdit7.PopupEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89221));
            this.checkListEdit9.PopupEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89300));
            this.checkListEdit10.PopupEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89363));
            this.checkListEdit6.PopupEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89426));
            this.checkListEdit3.PopupEdit.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89485));
            this.checkBox27.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89548)));
            this.checkBox26.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89613)));
            this.numericEdit5.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89670));
            // The label depends on the employee code loaded into employeeCodeText earlier, so this
            // line must stay after it. The code's EditValue is converted with ToString, which
            // throws if that setting was null. The label shows whatever
            // Hr_Employee_Info_View.GetEmployee_Name returns for that code.
            this.employeeNameLabel.Text = Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, this.employeeCodeText.Textbox.EditValue.ToString());
            this.comboEdit4.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89707));
            this.checkBox18.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89754)));
            this.checkBox1.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89791)));
            this.checkBox36.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89840)));
            this.checkBox32.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89869)));
            // Trim removes leading and trailing whitespace from the stored text before display.
            // For example, " 8080 " is shown as "8080".
            this.textEdit1.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89924)).ToString().Trim();
            // A trimmed string, not a number, is placed in this numeric editor.
            this.numericEdit4.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89951)).ToString().Trim();
            this.textEdit2.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(89982)).ToString().Trim();
            this.numericEdit42.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90031));
            // The stored value for key 90086 becomes the up-down editor's current value. Two lines
            // below, the same key is read again to set the editor's minimum.
            this.upDownEdit1.UpDown.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90086));
            this.numericEdit38.NumericTextBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90133));
            // The same stored value becomes upDownEdit1's MinValue, after passing through
            // IntUnboxer.ToInt32 and IntToDecimal.ConvertToDecimal. For example, a stored 5 gives
            // EditValue 5 and MinValue 5, so the editor cannot be stepped below the value it was
            // loaded with.
            this.upDownEdit1.MinValue = IntToDecimal.ConvertToDecimal(IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90086))));
            // These numeric editors receive the result of IntUnboxer.ToInt32 on the stored object,
            // rather than the raw object used for other numeric editors.
            this.numericEdit9.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90200)));
            this.numericEdit10.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90225)));
            this.checkBox5.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90276)));
            this.checkBox9.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90317)));
            this.checkBox10.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90374)));
            this.checkBox12.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90427)));
            this.checkBox11.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90474)));
            this.checkBox13.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90501)));
            this.checkBox30.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90540)));
            this.textEdit4.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90585)).ToString();
            this.comboEdit6.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90626));
            this.numericEdit11.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90649)));
            // The up-down editors on these lines get the raw stored object. upDownEdit3 further
            // down is the one that goes through IntUnboxer.ToInt32 first.
            this.upDownEdit2.UpDown.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90690));
            this.upDownEdit4.UpDown.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90721));
            this.upDownEdit5.UpDown.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90760));
            this.upDownEdit6.UpDown.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90803));
            this.checkBox14.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90862)));
            this.upDownEdit3.UpDown.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90905)));
            this.checkBox8.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90956)));
            this.checkBox7.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91041)));
            this.textEdit26.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91096)).ToString().Trim();
            // The mode combo gets the stored value as a string. A null for this key throws at
            // ToString.
            this.ModeCombo.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91141)).ToString();
            this.ComboLockCheck.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91196)));
            this.checkBox49.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91243)));
            // The stored text is decrypted only when it ends with the suffix returned by
            // StringTable.Get(91331). Otherwise the editor is set to string.Empty, so a value
            // without that suffix is never shown. The key is read twice: once for the EndsWith
            // check and once for Decrypt.
            this.textEdit38.Textbox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91282)).ToString().EndsWith(StringTable.Get(91331)) ? Functions.Decrypt(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91282)).ToString()) : string.Empty;
            this.checkBox50.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91336)));
            this.upDownEdit8.UpDown.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91379));
            this.upDownEdit7.UpDown.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91432));
            // Each of these numeric editors is set from IntUnboxer.ToInt32 applied to its own
            // stored key.
            this.numericEdit17.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91491)));
            this.numericEdit18.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91538)));
            this.numericEdit19.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91595)));
            this.numericEdit16.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91652)));
            this.numericEdit15.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91731)));
            this.numericEdit14.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91796)));
            this.numericEdit13.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91845)));
            this.numericEdit12.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91896)));
            this.numericEdit44.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91951)));
            this.numericEdit43.NumericTextBox.EditValue = IntUnboxer.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91998)));
            // These checkboxes follow the same Convert.ToBoolean rules as the earlier ones.
            this.checkBox51.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(92045)));
            this.checkBox52.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(92098)));
            this.checkBox53.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(92131)));
            this.upDownEdit9.UpDown.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(92174));
            this.upDownEdit10.UpDown.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(92213));
            this.checkBox56.CheckBox.Checked = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(92256)));
            // The last editor is filled from this class's ReadExePath method instead of from a
            // SystemVars key. It runs only if every line above completed without throwing.
            this.ExePathText.Textbox.EditValue = ReadExePath();
        }
    }
}

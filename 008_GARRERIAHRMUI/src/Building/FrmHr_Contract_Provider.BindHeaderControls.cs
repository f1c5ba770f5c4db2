/*
 * Binds the contract-provider edit form's header controls to columns of the hr_contract_provider
 * table held by hr_contract_provider_manager. Each binding targets the DataSet that owns that
 * table and uses a data member made from the table name plus a column name looked up through
 * StringTable. Because every binding goes through the same DataSet and table, all controls follow
 * one shared current row, and moving that row's position refreshes every field at once. The
 * manager's table must already exist and belong to a DataSet before BindHeaderControls runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Building;
using Resources;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Contract_Provider : FrmBase2
    {
        #region ---------- Databinding ----------

        /// <summary>
        /// Override of the FrmBase2 hook, so it replaces any base binding logic rather than adding
        /// to it. It adds one binding per control and never clears existing ones. A second call on
        /// the same form would therefore try to bind each property again, which
        /// ControlBindingsCollection.Add rejects with an ArgumentException.
        /// </summary>
        public override void BindHeaderControls()
        {
            // The table name is read once and reused as the prefix of every data member. A member
            // written as table name, dot, column makes WinForms resolve the binding through that
            // table's currency manager inside the DataSet, rather than treating the DataSet as a
            // flat list.
            string alias = hr_contract_provider_manager.hr_contract_provider.TableName;
            // Each call passes the bound property name from StringTable.Get(535), the owning
            // DataSet as the data source, and the joined table-and-column path as the data member.
            // This three-argument overload leaves formatting disabled and sets no format string or
            // null value, so values go through plain type conversion. Every later line repeats
            // this pattern with a different inner control and column.
            this.maximumText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1178815)));
            // Only the picker's inner txtID box is bound, so the record stores whatever that ID
            // box holds. Anything else the picker shows is not written back through this binding.
            this.bankAccountPicker.txtID.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1178858)));
            this.minimumText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1178889)));
            this.commentsMemo.Memo.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1178918)));
            // Date pickers bind through their DateTime member. The column's stored value goes
            // through the same unformatted conversion as the text fields above.
            this.signedDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1178959)));
            // Numeric fields bind through the NumericTextBox inside each wrapper. The column's
            // value is converted to and from that box's bound property type when the row is read
            // or written.
            this.amountNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179000)));
            this.rateNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179029)));
            this.endDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179066)));
            this.discountNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179103)));
            this.quantityNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179132)));
            this.startDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179181)));
            this.limitText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179222)));
            // The term description and term code fields are bound separately. Editing one does not
            // update the other through this method.
            this.termDescriptionText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179263)));
            this.termCodeText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179304)));
            this.expiryDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179341)));
            this.weightNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179382)));
            this.effectiveDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179423)));
            this.documentText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179472)));
            this.exchangeText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179501)));
            this.renewalDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179536)));
            this.currencyText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179567)));
            this.postalCodeText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179602)));
            this.stateText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179647)));
            this.cityText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179694)));
            this.emailText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179741)));
            this.issueDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179772)));
            this.closingDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179811)));
            this.countryText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179844)));
            this.approvalDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179881)));
            this.reviewDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179910)));
            // Memo wrappers expose a Memo inner control, so comments and description bind there
            // instead of to a Textbox member.
            this.descriptionMemo.Memo.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179945)));
            this.searchText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1179986)));
            // The column key here comes from a much lower StringTable index than its neighbours.
            // Remarks, status, provider code and phone below do the same, so the column keys are
            // not one consecutive range of indexes.
            this.initialFocusText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(2976)));
            this.remarksText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1150000)));
            // Only the combo's bound property from StringTable.Get(535) is linked here. Its list
            // items and value mapping are not set by this method, so the stored column value must
            // match whatever the combo's items offer.
            this.statusCombo.ComboBox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1149111)));
            this.contractNoText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1180021)));
            this.taxAddressText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1180054)));
            this.providerNameText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1180079)));
            this.taxNoText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1180106)));
            this.contactText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1180127)));
            // Provider code, name, tax number and tax address are all plain text bindings on the
            // same row. Changes to any of them stay in the DataSet row until it is saved
            // elsewhere.
            this.providerCodeText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(960792)));
            this.contractTitleText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1180146)));
            this.addressText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(1180179)));
            // This is the last binding. The method adds bindings only and does not load data or
            // move the row position.
            this.phoneText.Textbox.DataBindings.Add(StringTable.Get(535), hr_contract_provider_manager.hr_contract_provider.DataSet, StringJoiner.Concat(alias, StringTable.Get(7710)));
        }
        #endregion
    }
}

/*
 * Connects the editors on the building provider form to one table of the DataSet held by
 * providerManager.hr_provider, using standard WinForms data binding. The single override reads the
 * table name once. It then adds one Binding per editor, each with the same property-name string
 * from StringTable, the DataSet as source, and a data member built by StringJoiner.Concat from
 * that table name and a per-field string. Each binding is attached to the inner editor of a
 * composite control (Textbox, DateTime, ComboBox, Memo, NumericTextBox, CheckBox or txtID), not to
 * the wrapper itself. Bindings that share one data source and table path also share one currency
 * manager in the form's BindingContext, so those editors show and edit the same current row
 * together.
 */
using GARRERIA.Base.Forms;
using Resources;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Provider : FrmBase2
    {
        /// <summary>
        /// Only registers bindings and returns nothing; values move later, when the binding context
        /// pushes row data into the controls or pulls edits back. Each control's DataBindings
        /// collection holds its Binding after Add. To change a field, remove or replace the
        /// existing binding on that control first. Add throws ArgumentException when a control
        /// already has a binding for the same property, so running this method a second time on the
        /// same controls fails on the first editor.
        /// </summary>
        public override void BindHeaderControls()
        {
            // Read once and reused for every data member below. If providerManager or hr_provider
            // is null, this line throws NullReferenceException before any binding exists. The
            // paths are fixed strings, so a table renamed after this call leaves them naming the
            // old table.
            String nameTable = this.providerManager.hr_provider.TableName;
			// Every line below follows this shape. The first argument is the control property to
			// bind, taken from StringTable entry 535 for all controls. The second is the DataSet
			// used as the data source. The third is the navigation path into it. Changing what
			// entry 535 returns changes the bound property on every editor at once.
			Binding biTran_No =  this.txtTran_No.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(2976)));		
			// Date editors bind through their DateTime sub-control. Code that reads or sets a date
			// on this form must therefore go through that inner control for the binding to see the
			// change.
			Binding biTran_Date =  this.txtTran_Date.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(3098)));		
			// The combo box binds the same shared property as the text editors, not a separate
			// selected-value property. Whatever that property returns on the inner ComboBox is
			// what gets written to the column.
			Binding biComboSelector2 =  this.comboSelector2.ComboBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1150072)));		
			// This Add overload leaves the update mode at OnValidation. An edit is copied into the
			// row only when the inner control validates, usually when it loses focus. Saving
			// before focus leaves the last edited editor can miss that edit unless the current
			// edit is ended first.
			Binding biBuildingCode =  this.BuildingCodeText.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1150000)));		
			Binding biTextField33 =  this.textField33.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1162513)));		
			Binding biTextField2 =  this.textField2.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1162542)));		
			// The lookup binds only its txtID inner control, so the column receives the identifier
			// held there. Any other part of the lookup is not bound by this method.
			Binding biProvider =  this.ProviderLookup.txtID.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1162595)));		
			Binding biPrimaryFolder =  this.PrimaryFolderText.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1162636)));		
			// Memo editors bind their Memo inner control with the same property and source as the
			// text editors. Only the inner member name differs between control kinds.
			Binding biMemoField1 =  this.memoField1.Memo.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1162675)));		
			Binding biDateField2 =  this.dateField2.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1162726)));		
			// Numeric editors bind their NumericTextBox. The value pushed from the row must be
			// convertible to the bound property's type, and an edited value must convert back to
			// the column's type before the row accepts it.
			Binding biTaxRate =  this.TaxRateNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1162777)));		
			Binding biUnitPrice =  this.UnitPriceNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1162816)));		
			Binding biDateField1 =  this.dateField1.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1162863)));		
			Binding biMonths =  this.monthsEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1162910)));		
			// Every binding in this list whose path starts with nameTable follows the same current
			// row. Moving the position of that currency manager refreshes all of these editors
			// together rather than one by one.
			Binding biNumericField2 =  this.numericField2.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1162949)));		
			Binding biDateField3 =  this.dateField3.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163008)));		
			Binding biTextField3 =  this.textField3.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163059)));		
			// File and folder text editors bind like the plain text fields: a Textbox inner
			// control and one column path each. Nothing here checks the content against the file
			// system.
			Binding biPrimaryFile =  this.PrimaryFileText.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163110)));		
			Binding biTextField4 =  this.textField4.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163161)));		
			Binding biDateField5 =  this.dateField5.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163208)));		
			Binding biNumericField5 =  this.numericField5.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163259)));		
			Binding biDateField4 =  this.dateField4.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163310)));		
			Binding biSecondaryFolder =  this.SecondaryFolderText.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163369)));		
			Binding biDateField10 =  this.dateField10.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringTable.Get(1163408));		
			Binding biArea =  this.AreaNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163471)));		
			Binding biBaseDate =  this.baseDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1150503)));		
			Binding biDateField11 =  this.dateField11.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163492)));		
			Binding biTextField1 =  this.textField1.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163531)));		
			Binding biFolder4 =  this.FolderText4.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163574)));		
			Binding biTertiaryFolder =  this.TertiaryFolderText.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163627)));		
			Binding biFolder5 =  this.FolderText5.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163682)));		
			Binding biTextField8 =  this.textField8.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163737)));		
			Binding biDateField9 =  this.dateField9.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163776)));		
			Binding biDateField8 =  this.dateField8.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163823)));		
			Binding biTextField7 =  this.textField7.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163864)));		
			Binding biDateField7 =  this.dateField7.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163909)));		
			Binding biDateField6 =  this.dateField6.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163946)));		
			Binding biMemoField2 =  this.memoField2.Memo.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1163989)));		
			// Each editor is bound once, and each path names one column. Two editors given the
			// same path would both show that column and both write back to it on validation.
			Binding biSecondaryFile =  this.SecondaryFileText.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164038)));		
			Binding biFile8 =  this.FileText8.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164081)));		
			Binding biDateField17 =  this.dateField17.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164118)));		
			Binding biNumericField6 =  this.numericField6.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164155)));		
			Binding biTextField24 =  this.textField24.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164198)));		
			Binding biFile6 =  this.FileText6.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164227)));		
			Binding biDateField18 =  this.dateField18.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164272)));		
			Binding biTextField26 =  this.textField26.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164313)));		
			Binding biDateField19 =  this.dateField19.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164354)));		
			Binding biDateField20 =  this.dateField20.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164397)));		
			Binding biFile5 =  this.FileText5.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164448)));		
			Binding biDateField22 =  this.dateField22.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164489)));		
			// Check boxes bind the same shared property on their inner CheckBox. The column's
			// values must therefore convert to and from that property's type for the row to load
			// and save.
			Binding biCheckField1 =  this.checkField1.CheckBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164536)));		
			Binding biTextField28 =  this.textField28.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164583)));		
			Binding biCheckField2 =  this.checkField2.CheckBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164632)));		
			Binding biTextField29 =  this.textField29.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164679)));		
			Binding biTextField30 =  this.textField30.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164728)));		
			Binding biTextField31 =  this.textField31.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164773)));		
			Binding biNumericField7 =  this.numericField7.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164818)));		
			Binding biNumericField8 =  this.numericField8.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164861)));		
			Binding biFile7 =  this.FileText7.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164906)));		
			Binding biDateField23 =  this.dateField23.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1164957)));		
			Binding biDateField21 =  this.dateField21.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165010)));		
			Binding biDateField16 =  this.dateField16.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165051)));		
			Binding biTextField21 =  this.textField21.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165092)));		
			Binding biTextField22 =  this.textField22.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165123)));		
			Binding biDateField15 =  this.dateField15.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165164)));		
			Binding biTextField18 =  this.textField18.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165217)));		
			Binding biTextField19 =  this.textField19.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165274)));		
			Binding biDateField13 =  this.dateField13.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165329)));		
			Binding biTextField14 =  this.textField14.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165388)));		
			Binding biTextField20 =  this.textField20.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165451)));		
			Binding biDateField12 =  this.dateField12.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165512)));		
			Binding biTextField17 =  this.textField17.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165551)));		
			Binding biTextField16 =  this.textField16.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165594)));		
			Binding biDateField14 =  this.dateField14.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165635)));		
			// The order of these Add calls does not set tab order or layout. Each call is
			// independent, so a line can be moved or removed without affecting the others, as long
			// as each control keeps only one binding per property.
			Binding biAutoFill =  this.autoFillCheck.CheckBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165670)));		
			Binding biFolder6 =  this.FolderText6.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165689)));		
			Binding biTertiaryFile =  this.TertiaryFileText.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165732)));		
			Binding biQuaternaryFile =  this.QuaternaryFileText.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165773)));		
			Binding biFolder7 =  this.FolderText7.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165798)));		
			Binding biDateField25 =  this.dateField25.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165841)));		
			// The rent editor is another NumericTextBox binding, and it follows the same
			// conversion needs as the other numeric fields.
			Binding biRent =  this.RentNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165876)));		
			Binding biDateField24 =  this.dateField24.DateTime.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165913)));		
			Binding biTextField36 =  this.textField36.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1165964)));		
			// Last binding. A new field needs its own line with its control, the right inner
			// editor and a StringTable entry for its column. The column must exist in the table
			// named by nameTable, or WinForms rejects the binding path with an ArgumentException
			// once the binding is resolved.
			Binding biTextField35 =  this.textField35.Textbox.DataBindings.Add(StringTable.Get(535), this.providerManager.hr_provider.DataSet, StringJoiner.Concat(nameTable, StringTable.Get(1166019)));		
			}
    }
}

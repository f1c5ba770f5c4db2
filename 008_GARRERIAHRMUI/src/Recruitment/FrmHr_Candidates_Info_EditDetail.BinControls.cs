/*
 * Connects the inner input controls of this candidate edit form to columns of one table in the
 * DataObject's DataSet through WinForms data binding, so each field shows and edits the current
 * row. Every statement binds the same property name, read from StringTable key 535, to a data
 * member that StringJoiner.Concat builds from DataObject.TableName and a per-field StringTable
 * entry. DataObject, its DataSet and its table must be in place before BinControls runs. A control
 * cannot hold two bindings on one property, so the method is meant to run once for each set of
 * controls.
 */
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using Resources;
using System;
using System.Linq;

namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// Data Edit 
    /// </summary>
    public partial class FrmHr_Candidates_Info_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Bind Data To Control
        /// </summary>
        public override void BinControls()
        {
            // DataBindings.Add both creates the Binding and registers it on the control, so the
            // binding stays active through the control's collection. If any Add throws, the
            // bindings on the lines after it are not created and the form is left partly bound.
            Binding binding1 = this.dateField3.DateTime.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986045)));
            // The binding goes on the lookup's Textbox child, not on candidateLookup3 itself, so
            // only what that text box's bound property holds reaches the column.
            Binding binding2 = this.candidateLookup3.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(911730)));
            // nameTextBox follows the same pattern as the textField controls, binding through its
            // Textbox child.
            Binding binding3 = this.nameTextBox.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(911759)));
            Binding binding4 = this.dateField1.DateTime.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(952028)));
            // The three-argument Add overload leaves formatting disabled. No format string or
            // null-value substitution is applied between the column value and the numeric box, so
            // conversion depends only on type conversion between the two types.
            Binding binding5 = this.numericField5.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(911856)));
            // Only the one property from key 535 is bound on the ComboBox. The combo's item list
            // is not set by this method, so it must be filled elsewhere for a bound value to match
            // an item.
            Binding binding6 = this.comboField1.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48075)));
            Binding binding7 = this.textField3.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48170)));
            // Every binding shares the same DataSet source and starts its data member from the
            // same table name. The form's BindingContext can therefore serve them from one binding
            // manager, and moving its position moves all these fields to the same row together.
            Binding binding8 = this.dateField2.DateTime.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986072)));
            Binding binding9 = this.textField4.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986101)));
            Binding binding10 = this.textField16.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48093)));
            Binding binding11 = this.textField15.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48118)));
            Binding binding12 = this.textField13.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48279)));
            // The default update mode of this Add overload is OnValidation. An edit in a date
            // field is written back to the row only when the control validates, typically when
            // focus leaves it, not on each keystroke.
            Binding binding13 = this.dateField5.DateTime.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48304)));
            Binding binding14 = this.textField14.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48345)));
            Binding binding15 = this.comboField2.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48796)));
            Binding binding16 = this.comboField11.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48637)));
            Binding binding17 = this.comboField3.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48748)));
            Binding binding18 = this.comboField4.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48771)));
            Binding binding19 = this.comboField5.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912213)));
            // Each binding's data member uses a different StringTable entry. If two of these lines
            // used the same entry, two controls would edit the same column and overwrite each
            // other's changes.
            Binding binding20 = this.comboField10.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912240)));
            Binding binding21 = this.comboField6.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912261)));
            Binding binding22 = this.textField10.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(952015)));
            Binding binding23 = this.textField9.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48827)));
            Binding binding24 = this.textField8.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(48873)));
            // The order of these statements is only the order in which bindings are registered.
            // Each line binds an independent control, so moving a line does not change which
            // column that control edits.
            Binding binding25 = this.comboField7.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986132)));
            Binding binding26 = this.textField5.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912354)));
            Binding binding27 = this.numericField1.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912292)));
            Binding binding28 = this.textField6.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912331)));
            Binding binding29 = this.textField7.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912367)));
            Binding binding30 = this.comboField12.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986173)));
            Binding binding31 = this.comboField13.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986198)));
            // Adding a new field means adding one line in this same shape: the inner control, key
            // 535 for the property, and a column entry appended to the table name.
            Binding binding32 = this.comboField14.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(184046)));
            Binding binding33 = this.textField17.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986223)));
            Binding binding34 = this.comboField15.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986238)));
            Binding binding35 = this.comboField16.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986273)));
            Binding binding36 = this.comboField17.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986308)));
            Binding binding37 = this.textField18.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986343)));
            Binding binding38 = this.comboField8.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912907)));
            // The CheckBox child is bound with the same property key as the text, date and combo
            // controls. Key 535 must therefore name a property that exists on every one of these
            // inner control types, or the binding for that control fails.
            Binding binding39 = this.checkField1.CheckBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986368)));
            Binding binding40 = this.dateField4.DateTime.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986401)));
            Binding binding41 = this.textField11.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986434)));
            Binding binding42 = this.numericField3.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912942)));
            Binding binding43 = this.numericField2.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912957)));
            // Memo fields bind through their Memo child. Long text passes straight between the
            // column and that control, with no trimming or length handling here.
            Binding binding44 = this.memoField3.Memo.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(913051)));
            Binding binding45 = this.memoField2.Memo.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(913080)));
            Binding binding46 = this.memoField1.Memo.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(986469)));
            // Numeric and text controls alike get their value from the column's current type. A
            // column that holds DBNull reaches the numeric box without any substitute value,
            // because formatting is off.
            Binding binding47 = this.numericField4.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(913107)));
            Binding binding48 = this.textField12.Textbox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912506)));
            // This is the last of the 49 bindings. After it, every listed control mirrors the
            // current row of the DataObject's table until its bindings are removed.
            Binding binding49 = this.comboField9.ComboBox.DataBindings.Add(StringTable.Get(535), this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(912475)));
        }
    }
}

/*
 * Binds the inner editor controls of an asset detail edit layout to columns of one table in
 * DataObject.DataSet, and extends the base refresh to two ID-and-name fields. BinControls adds one
 * WinForms data binding per field, so every control reads from and writes to the table's current
 * row. UpdateInfo runs the base refresh first and then has the two ID-and-name fields refresh
 * themselves. BinControls must run against a DataSet that already holds the table named by
 * DataObject.TableName, because each binding looks up its column through the form's
 * BindingContext.
 */
using GARRERIA.Base.Forms;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.ASM
{
    public partial class FrmAs_Assets_Editdetail_Layout : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Makes one binding per field control, each with the same three-argument pattern: a shared
        /// property key, DataObject.DataSet as the source, and a data member built from the table
        /// name plus a per-field column key. All bindings share one source and one table, so the
        /// form's BindingContext hands them a single CurrencyManager. As a result, moving its
        /// Position (say from row 0 to row 3) moves every field to row 3 together. Adding a second
        /// binding to the same control property raises ArgumentException, so this must not run
        /// twice on the same controls unless their DataBindings are cleared first.
        /// </summary>
        public override void BinControls()
        {
            // The three-argument Add overload creates the binding with formatting disabled and the
            // default OnValidation update mode. A value typed here is written to the row only when
            // the text box validates, for example when focus leaves it. The joined data member
            // must take the "Table.Column" form that WinForms expects for a DataSet source, so any
            // separator has to come from Concat or from the column key.
            Binding v_assetNo = this.AssetNoText.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2290964)));
            Binding v_textField02 = this.TextField02.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2290985)));
            Binding v_textField04 = this.TextField04.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291010)));
            // Combo boxes bind the same property key as the text boxes. That property must
            // therefore exist on ComboBox, or Add throws when the binding cannot resolve it.
            Binding v_comboField10 = this.ComboField10.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291035)));
            Binding v_status = this.StatusCombo.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291072)));
            Binding v_comboField08 = this.ComboField08.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291107)));
            Binding v_comboField14 = this.ComboField14.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(1212982)));
            // Numeric fields bind their inner NumericTextBox rather than the wrapper control. The
            // column's stored value goes through the same property key as the text fields, with no
            // binding-level formatting because formatting is disabled.
            Binding v_numericField17 = this.NumericField17.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291138)));
            Binding v_comboField16 = this.ComboField16.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(22198)));
            Binding v_numericField21 = this.NumericField21.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(1219190)));
            // Date fields bind the wrapper's DateTime editor, not the wrapper itself. The column
            // named by the joined member has to exist in the table, or creating the binding fails.
            Binding v_dateField20 = this.DateField20.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(1218607)));
            Binding v_dateField83 = this.DateField83.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291161)));
            Binding v_dateField26 = this.DateField26.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291190)));
            Binding v_textField25 = this.TextField25.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291223)));
            Binding v_comboField24 = this.ComboField24.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291248)));
            Binding v_textField36 = this.TextField36.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291285)));
            // For the ID-and-name fields, only the inner txtID box is bound, so the row holds the
            // ID and not any displayed name. These two fields are also the ones UpdateInfo
            // refreshes explicitly.
            Binding v_nameIdField35 = this.NameIdField35.txtID.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(3240)));
            Binding v_nameIdField68 = this.NameIdField68.txtID.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291312)));
            Binding v_comboField34 = this.ComboField34.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291351)));
            Binding v_dateField33 = this.DateField33.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291392)));
            Binding v_dateField88 = this.DateField88.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291433)));
            Binding v_dateField87 = this.DateField87.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291478)));
            Binding v_comboField86 = this.ComboField86.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291521)));
            Binding v_numericField85 = this.NumericField85.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291556)));
            // Check boxes go through the same property key as every other binding. The bound
            // column's values must therefore convert to whatever type that property has on
            // CheckBox.
            Binding v_checkField93 = this.CheckField93.CheckBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291597)));
            Binding v_textField32 = this.TextField32.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291624)));
            Binding v_textField31 = this.TextField31.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291641)));
            Binding v_textField30 = this.TextField30.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291658)));
            Binding v_textField45 = this.TextField45.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291675)));
            Binding v_textField44 = this.TextField44.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291692)));
            Binding v_numericField55 = this.NumericField55.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291709)));
            Binding v_numericField54 = this.NumericField54.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291728)));
            Binding v_numericField53 = this.NumericField53.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291747)));
            Binding v_numericField52 = this.NumericField52.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291766)));
            Binding v_numericField51 = this.NumericField51.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291785)));
            Binding v_dateField50 = this.DateField50.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291804)));
            Binding v_dateField49 = this.DateField49.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291825)));
            Binding v_dateField48 = this.DateField48.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291846)));
            // Like every binding here, this one points at the table's current row. If the table
            // has no rows, the CurrencyManager has no current item and the control shows no row
            // data.
            Binding v_checkField69 = this.CheckField69.CheckBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(7898)));
            Binding v_checkField67 = this.CheckField67.CheckBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291867)));
            Binding v_comboField12 = this.ComboField12.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291888)));
            Binding v_dateField79 = this.DateField79.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291931)));
            Binding v_comboField78 = this.ComboField78.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2291980)));
            Binding v_numericField77 = this.NumericField77.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2292023)));
            Binding v_comboField66 = this.ComboField66.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(24729)));
            Binding v_checkField65 = this.CheckField65.CheckBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2292072)));
            Binding v_checkField64 = this.CheckField64.CheckBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2292099)));
            Binding v_comboField95 = this.ComboField95.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2292130)));
            // The depreciation method combo binds exactly like the other combo fields. Its value
            // comes from the current row, the same way as all the others.
            Binding v_depreciationMethod = this.DepreciationMethodCombo.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2292165)));
            Binding v_numericField99 = this.NumericField99.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2292212)));
            // This is the last binding in the sequence. The Binding objects returned by Add are
            // held only in locals; the bindings themselves stay attached through each control's
            // DataBindings collection.
            Binding v_numericField101 = this.NumericField101.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(2292269)));
        }

        /// <summary>
        /// Refreshes the form by first running the base layout's UpdateInfo and then calling
        /// UpdateInfo on the two ID-and-name fields.
        /// </summary>
        public override void UpdateInfo()
        {
            // The base refresh runs before the two field refreshes. Whatever the base refresh
            // changes is therefore already in place when NameIdField68 and NameIdField35 update.
            base.UpdateInfo();
            // The two fields are refreshed in the order 68 then 35, the reverse of their binding
            // order in BinControls. Both refreshes come after base.UpdateInfo returns.
            this.NameIdField68.UpdateInfo();
            this.NameIdField35.UpdateInfo();
        }

    }
}

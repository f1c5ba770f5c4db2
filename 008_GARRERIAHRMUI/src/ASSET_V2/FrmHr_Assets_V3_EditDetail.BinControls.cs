/*
 * Binds the edit form's input controls to the columns of one table in a shared DataSet, so that
 * loading, moving between and editing rows shows up in the controls and flows back into the data.
 * One method does all the work by adding a WinForms data binding to the inner editor of each field
 * wrapper: text boxes, combo boxes, a memo, date pickers, numeric boxes and a check box. Every
 * binding uses the same control property, the same DataSet object as its source, and a data member
 * built from the table name joined with a column string looked up by key.
 */
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.ASSET_V2
{
	public partial class FrmHr_Assets_V3_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
	{
        /// <summary>
        /// Overrides the base layout form's hook, so the base class decides when it runs. It must
        /// run after base.DataObject is ready, since DataObject, DataSet and TableName are read
        /// afresh for each of the statements below. If DataObject is null, the first statement
        /// throws a NullReferenceException and no control gets bound. It must also run only once
        /// per set of controls: adding a second binding for the same property on the same control
        /// throws an ArgumentException, and every binding added before that point stays in place.
        /// </summary>
        public override void BinControls()
        {
            // Each statement follows one pattern. The property name comes from string key 535, the
            // source is the DataSet, and the data member is the table name joined to a column
            // string by key. Key 535 is looked up again on each line but always returns the
            // property for the same key, so all controls bind the same property. The binding goes
            // on the inner Textbox, not on the wrapper field. If the joined member cannot be
            // resolved against the DataSet, the binding fails for this control.
            this.TextField02.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1212940)));
            this.TextField09.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218350)));
            this.TextField11.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218373)));
            this.TextField01.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1212959)));
            this.TextField10.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218404)));
            // Combo boxes are bound through the same property as the text boxes. What the combo
            // shows for a stored value depends on how its items are filled, which this method does
            // not do. The combo lists should be ready before rows are shown, or the bound value
            // may not match any item.
            this.ComboField02.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218423)));
            this.ComboField01.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218452)));
            this.ComboField04.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218483)));
            this.TextField24.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1229745)));
            this.TextField03.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218518)));
            this.TextField14.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218541)));
            this.TextField13.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218568)));
            // The date editor's DateTime control takes the same property binding. A date column
            // that holds DBNull, or a value the editor cannot take, is handled by the binding's
            // default formatting. This method sets no null value and no format for it.
            this.DateField02.DateTime.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218607)));
            this.ComboField03.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(22198)));
            this.TextField12.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218640)));
            this.TextField18.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218675)));
            this.ComboField07.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218706)));
            this.ComboField06.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218743)));
            this.ComboField05.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218776)));
            // The multi-line memo editor is bound like any text box. Its column key is one of the
            // low numbers, as are the keys on other lines further down, so the keys do not run in
            // order of the controls.
            this.MemoField01.Memo.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(41451)));
            this.TextField17.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218815)));
            this.TextField16.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218846)));
            this.TextField15.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218877)));
            this.TextField20.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218908)));
            this.TextField19.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218939)));
            this.TextField26.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1229784)));
            this.TextField25.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1229815)));
            this.TextField27.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1229846)));
            this.TextField28.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1229877)));
            this.TextField29.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1229908)));
            this.DateField05.DateTime.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218970)));
            this.DateField04.DateTime.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1218997)));
            this.DateField03.DateTime.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219024)));
            // Numeric fields bind their NumericTextBox. Because the bound property is the same one
            // the text boxes use, values pass through the binding's default type conversion
            // between the column type and that property. Input that cannot be parsed is not
            // written back to the row.
            this.NumericField13.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219051)));
            this.NumericField12.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219082)));
            this.NumericField11.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219113)));
            this.TextField23.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219144)));
            this.NumericField02.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219169)));
            this.NumericField01.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219190)));
            this.NumericField10.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219221)));
            this.NumericField09.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219266)));
            this.NumericField08.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219301)));
            this.NumericField07.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219336)));
            this.NumericField06.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219371)));
            this.NumericField05.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219406)));
            this.NumericField04.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219441)));
            this.NumericField03.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1219476)));
            // The check box is bound with the same property key as every other control, so that
            // property must exist on CheckBox as well as on the other editors. If it does not,
            // this binding fails here and none of the later statements run.
            this.CheckField01.CheckBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(7898)));
            this.TextField31.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1229941)));
            this.TextField30.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1229966)));
            this.TextField32.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1229997)));
            this.TextField40.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230018)));
            this.TextField33.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230039)));
            this.TextField34.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230080)));
            this.TextField35.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230117)));
            // The control names are not in numeric order (NumericField14 appears after
            // NumericField03, and TextField40 before TextField33). The order matters only in one
            // way: an exception stops every binding that comes after it. Each control gets exactly
            // one binding, so adding or removing a line affects that one control alone.
            this.NumericField14.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(22067)));
            this.ComboField11.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230140)));
            this.ComboField10.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230179)));
            this.ComboField09.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230218)));
            this.ComboField08.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230257)));
            this.TextField36.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230296)));
            this.TextField37.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230339)));
            this.TextField38.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230382)));
            this.TextField39.Textbox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230425)));
            // The date fields from here on are bound in the order 06, 10, 07, 08, 09. When
            // changing a column key, edit the key on the line for that control, because the field
            // numbers are not tied to the string keys.
            this.DateField06.DateTime.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230468)));
            this.DateField10.DateTime.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230497)));
            this.DateField07.DateTime.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230532)));
            this.DateField08.DateTime.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230577)));
            this.DateField09.DateTime.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230606)));
            // This is the last binding. Once it is added, all listed controls read and write the
            // current row of the same DataSet. Any later change to DataObject.DataSet or TableName
            // does not rebind them: the bindings keep the source object and member they were given
            // here.
            this.NumericField15.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), base.DataObject.DataSet, Resources.StringJoiner.Concat(base.DataObject.TableName, Resources.StringTable.Get(1230633)));
        }
	}
}

/*
 * Binds the form's header edit controls to columns of three tables held by businessObject:
 * Hr_Position, Hr_Contract and Salary_Base. Each statement adds one WinForms simple binding. Its
 * data source is the table's DataSet, and its data member is built from that table's TableName
 * plus a column string looked up in StringTable. As a result, each control shows, and writes back
 * to, the current row of its table. Controls bound through the same DataSet and table share one
 * position from the form's BindingContext, so the three groups of controls track their rows
 * independently of one another.
 */
using DevExpress.Data;
using GARRERIA.Base.Forms;
using Resources;
using System;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Go_Back_To_Work : FrmBase2
    {
		/// <summary>
		/// Every statement calls ControlBindingsCollection.Add, which throws an ArgumentException
		/// if that control property already has a binding. Calling this method a second time on the
		/// same controls therefore fails at the first statement unless their DataBindings are
		/// cleared first. The bindings are added in order, so an exception part way through leaves
		/// the earlier controls bound and the later ones unbound.
		/// </summary>
		public override void BindHeaderControls()
        {
			// Every statement uses the same property-name key, 535, so each binding targets the
			// same named property on the inner editor (txtID, ComboBox, DateTime, Textbox,
			// CheckBox, MruEdit or NumericTextBox). An inner control that lacks that property
			// makes its Add call fail. Passing the same DataSet with the same table prefix is what
			// gives all Hr_Position controls one shared currency manager. Switching one statement
			// to a different source object would give that control its own row position.
			var bn = nameIdField1.txtID.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(3240)));
			// The string produced by StringJoiner.Concat must resolve to a table and column that
			// exist in the DataSet when Add runs. A wrong or missing column makes the binding
			// raise an ArgumentException instead of silently showing nothing.
			var bv = comboField8.ComboBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(960565)));
			var cd = comboField1.ComboBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(24762)));
			var cl = nameIdField2.txtID.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1482794)));
			// The column keys 639 and 662 used by these two date editors are used again for the
			// two Hr_Contract date editors below. Those editors therefore bind columns whose names
			// come from the same StringTable entries, but on a different table.
			var ct = dateField5.DateTime.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(639)));
			var db = dateField4.DateTime.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(662)));
			var dj = textField3.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(7710)));
			var dr = checkField1.CheckBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1632575)));
			var dz = textField2.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1632598)));
			var eh = dateField3.DateTime.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1632631)));
			// The MruEdit inside mruEmployeeField is bound to Hr_Position like the fields around
			// it. The value it shows and edits is therefore stored on the current Hr_Position row,
			// not in a table of its own.
			var ep = mruEmployeeField.MruEdit.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1632668)));
			var ex = comboField3.ComboBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(912240)));
			var ff = comboField2.ComboBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(24729)));
			var fn = textField1.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1632695)));
			var fv = dateField1.DateTime.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1632750)));
			var gd = textField4.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1632809)));
			var gl = dateField2.DateTime.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1632858)));
			var gt = textField5.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1616002)));
			var hb = textField6.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1616033)));
			var hj = textField7.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1616064)));
			var hr = textField8.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1632911)));
			var hz = textField9.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1632942)));
			// This is the last Hr_Position binding. Key 1632973 is bound again for comboField7 on
			// Salary_Base at the end, so the same column string is used against two tables.
			var ih = comboField4.ComboBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Position.DataSet, StringJoiner.Concat(businessObject.Hr_Position.TableName, StringTable.Get(1632973)));
			// From here on, the data source is Hr_Contract. These controls get a currency manager
			// separate from the Hr_Position group. Moving to another Hr_Contract row changes only
			// these controls and leaves the Hr_Position fields on their own row.
			var ip = comboField5.ComboBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(952051)));
			var ix = dateField6.DateTime.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(639)));
			var jf = dateField7.DateTime.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(662)));
			var jn = textField10.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(7710)));
			var jv = textField11.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(1615948)));
			var kd = dateField8.DateTime.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(1594637)));
			// numericEditor is the one numeric control not named numericFieldN. It binds its
			// NumericTextBox exactly like the numericField controls, here to an Hr_Contract
			// column.
			var kl = numericEditor.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(1150552)));
			var kt = numericField2.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(1455223)));
			var lb = textField12.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(1616002)));
			var lj = textField13.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(1616033)));
			var lr = textField14.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(1616064)));
			var lz = comboField9.ComboBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(1632994)));
			var mh = checkField2.CheckBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(1615973)));
			var mp = numericField3.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Hr_Contract.DataSet, StringJoiner.Concat(businessObject.Hr_Contract.TableName, StringTable.Get(1633023)));
			// The Salary_Base group is the largest, mostly numeric editors numericField4 through
			// numericField21. Each of these editors has its own column key, so no two of them
			// write to the same Salary_Base column.
			var mx = dateField9.DateTime.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1633058)));
			var nf = numericField4.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616095)));
			var nn = numericField5.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616106)));
			var nv = numericField6.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616117)));
			var od = numericField7.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616128)));
			var ol = numericField8.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616139)));
			var ot = numericField9.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616150)));
			var pb = numericField10.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616161)));
			var pj = numericField11.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616172)));
			var pr = numericField12.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616183)));
			var pz = numericField13.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616194)));
			var qh = numericField14.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616205)));
			var qp = numericField15.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616216)));
			var qx = numericField16.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616227)));
			var rf = numericField17.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616238)));
			var rn = numericField18.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616249)));
			var rv = numericField19.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616260)));
			var sd = numericField20.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616271)));
			var sl = numericField21.NumericTextBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616282)));
			// textField15 uses key 7710, the same column string already bound for Hr_Position
			// through textField3 and for Hr_Contract through textField10. Three controls thus show
			// a like-named column of three different tables, each following its own table's
			// current row.
			var st = textField15.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(7710)));
			var tb = textField16.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616293)));
			var tj = textField17.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616318)));
			var tr = textField18.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616343)));
			var tz = textField19.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616368)));
			var uh = textField20.Textbox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1616393)));
			var up = comboField6.ComboBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1633091)));
			// As with nameIdField1 and nameIdField2 above, only the txtID box of nameIdField3 is
			// bound. No other part of this field control is tied to the data in this method.
			var ux = nameIdField3.txtID.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1633124)));
			var vf = comboField7.ComboBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1632973)));
			// This is the last binding of the method. Nothing here removes or replaces a binding,
			// so every control stays bound to its table and column until other code clears its
			// DataBindings.
			var vn = checkField3.CheckBox.DataBindings.Add(StringTable.Get(535), businessObject.Salary_Base.DataSet, StringJoiner.Concat(businessObject.Salary_Base.TableName, StringTable.Get(1633151)));
        }
    }
}

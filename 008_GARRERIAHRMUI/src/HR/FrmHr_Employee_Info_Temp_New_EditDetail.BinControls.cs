/*
 * Connects the employee edit form's input editors to the form's data object by adding one WinForms
 * data binding per editor inside the BinControls override. Each binding targets the inner editor
 * of a composite input control (Textbox, DateTime, NumericTextBox, ComboBox, MruEdit, txtID or
 * Memo). Every binding uses the same property name, StringTable.Get(535), and the same data
 * source, base.DataObject.DataSet. The data member is base.DataObject.TableName joined by
 * StringJoiner.Concat to a per-editor string from StringTable. Since all editors share one data
 * source object, they show and write back the row that the form's binding context holds for it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using System;
using GARRERIA.Base.Utilities;
using System.Windows.Forms;
using System.Web.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.Linq;
using DevExpress.XtraPrinting;
using Resources;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_Employee_Info_Temp_New_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout		
    {
        

        /// <summary>
        /// Adds 87 bindings, one per line, and does nothing else. DataObject and its DataSet must
        /// already exist, because each line reads base.DataObject. A null DataObject throws
        /// NullReferenceException on the first line, before any editor is bound. A second call
        /// without first clearing the editors' DataBindings tries to bind the same property again
        /// on each editor, and ControlBindingsCollection rejects that with an ArgumentException.
        /// </summary>
        public override void BinControls()
        {

            // This line shows the pattern every following line repeats: inner editor, shared
            // property key 535, shared DataSet, and TableName joined with a column string. Each
            // line looks up a different StringTable key for that column string. Adding a field
            // therefore means one more line of this shape, with the new editor and its own key.
            Binding _b1 = TextInput20.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48900)));
            // The employee ID editor is bound the same way as the plain text editors, through its
            // inner Textbox. Nothing here makes it read-only or treats it as a key. With this Add
            // overload the update mode is OnValidation, so a typed value reaches the DataSet only
            // when the editor validates.
            Binding _b2 = EmployeeIdInput.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(7425)));
            Binding _b3 = TextInput34.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481103)));
            Binding _b4 = TextInput33.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481132)));
            Binding _b5 = TextInput35.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481165)));
            Binding _b6 = TextInput36.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(610)));
            Binding _b7 = TextInput21.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481198)));
            // Date editors are bound through their inner DateTime control rather than the wrapper.
            // This three-argument overload passes no format string and no null value. Conversion
            // between the column value and the editor property therefore uses the binding's
            // default handling, including for DBNull.
            Binding _b8 = DateInput05.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48084)));
            // The numeric editor binds its inner NumericTextBox to the same shared property name
            // as the text editors. Any range or precision limit comes from the editor or the
            // column, not from this binding.
            Binding _b9 = NumericInput01.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(911856)));
            // Combo editors use the same property as the other editors. No separate binding for a
            // selected item or value member is added here, so what is stored is whatever that one
            // property yields.
            Binding _b10 = ComboInput05.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48075)));
            // MRU editors are bound through their inner MruEdit. Like the others, they receive
            // exactly one binding in this method, so the column they write is decided entirely by
            // this line.
            Binding _b11 = MruInput01.MruEdit.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48709)));
            Binding _b12 = ComboInput03.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48748)));
            Binding _b13 = MruInput02.MruEdit.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48674)));
            Binding _b14 = ComboInput04.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48637)));
            Binding _b15 = ComboInput01.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48796)));
            Binding _b16 = ComboInput02.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48771)));
            Binding _b17 = DateInput04.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48195)));
            Binding _b18 = TextInput11.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48236)));
            Binding _b19 = TextInput12.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48170)));
            Binding _b20 = DateInput03.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48304)));
            Binding _b21 = DateInput02.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48388)));
            Binding _b22 = TextInput10.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48279)));
            Binding _b23 = TextInput09.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48345)));
            Binding _b24 = TextInput37.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(911983)));
            Binding _b25 = TextInput08.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48431)));
            Binding _b26 = TextInput07.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48509)));
            Binding _b27 = DateInput01.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48462)));
            Binding _b28 = TextInput23.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(184152)));
            Binding _b29 = ComboInput06.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(184046)));
            // Only the txtID part of this name-and-ID editor is bound. Any companion name text it
            // shows is not filled or written by this method.
            Binding _b30 = NameIdInput01.txtID.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(184071)));
            Binding _b31 = DateInput11.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(184267)));
            Binding _b32 = DateInput10.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(184296)));
            Binding _b33 = TextInput03.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48827)));
            Binding _b34 = TextInput01.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48873)));
            Binding _b35 = MruInput03.MruEdit.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48145)));
            Binding _b36 = TextInput38.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48118)));
            Binding _b37 = TextInput13.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48093)));
            Binding _b38 = TextInput19.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48931)));
            // Each editor gets exactly one binding and there are no calls between the Add lines.
            // Reordering these lines therefore does not change which column any editor shows or
            // writes.
            Binding _b39 = DateInput12.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1482108)));
            Binding _b40 = TextInput25.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1482077)));
            Binding _b41 = TextInput24.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1482155)));
            Binding _b42 = DateInput13.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1482204)));
            Binding _b43 = DateInput08.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481239)));
            Binding _b44 = TextInput16.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(914798)));
            // Binding is attached to each editor's own DataBindings collection. Removing a control
            // from the designer without deleting its line here fails at compile time, because the
            // field is referenced by name.
            Binding _b45 = MruInput04.MruEdit.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481284)));
            Binding _b46 = DateInput09.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481391)));
            Binding _b47 = DateInput07.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481331)));
            Binding _b48 = DateInput06.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481364)));
            Binding _b49 = TextInput22.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1649935)));
            Binding _b50 = TextInput39.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912506)));
            // This run of combo editors follows the same rule as the earlier ones. They carry no
            // binding for their item lists, so the list contents must be supplied elsewhere for a
            // stored value to match an entry.
            Binding _b51 = ComboInput17.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912475)));
            Binding _b52 = ComboInput18.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481975)));
            Binding _b53 = TextInput32.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912545)));
            Binding _b54 = TextInput31.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912566)));
            Binding _b55 = ComboInput14.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912593)));
            Binding _b56 = ComboInput13.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912620)));
            Binding _b57 = ComboInput12.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912649)));
            Binding _b58 = ComboInput11.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912678)));
            Binding _b59 = TextInput30.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912707)));
            Binding _b60 = TextInput29.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912726)));
            Binding _b61 = TextInput28.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912747)));
            // Editors bound to the same DataSet through data members with the same table part are
            // moved together by the binding context. Changing the current row changes what every
            // editor in this list shows at once.
            Binding _b62 = ComboInput10.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912774)));
            Binding _b63 = ComboInput09.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912801)));
            Binding _b64 = ComboInput08.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912830)));
            Binding _b65 = ComboInput07.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912859)));
            Binding _b66 = TextInput27.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(912888)));
            // If the joined data member does not resolve against the DataSet, WinForms raises an
            // ArgumentException when the binding is established. A wrong StringTable entry for any
            // one editor can therefore stop the form from binding the rest.
            Binding _b67 = DateInput14.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481430)));
            Binding _b68 = DateInput16.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481463)));
            Binding _b69 = DateInput15.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481498)));
            Binding _b70 = DateInput17.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481533)));
            Binding _b71 = TextInput06.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48558)));
            Binding _b72 = TextInput05.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48591)));
            Binding _b73 = TextInput04.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48612)));
            Binding _b74 = TextInput45.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481606)));
            Binding _b75 = TextInput44.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481647)));
            Binding _b76 = TextInput43.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481688)));
            Binding _b77 = TextInput42.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481729)));
            Binding _b78 = TextInput41.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481770)));
            Binding _b79 = TextInput40.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481811)));
            Binding _b80 = TextInput48.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481852)));
            Binding _b81 = TextInput47.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481893)));
            Binding _b82 = TextInput46.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481934)));
            // The remaining combo editors use keys from several unrelated ranges. Their
            // StringTable keys are not in a sequence, so the column for each editor can only be
            // read from its own key.
            Binding _b83 = ComboInput16.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1484675)));
            Binding _b84 = ComboInput20.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(7913)));
            Binding _b85 = ComboInput19.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(3059)));
            Binding _b86 = ComboInput15.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1665746)));
            // The memo editor is the last binding. It is bound through its inner Memo control with
            // the same property name and update mode as the single-line text editors, so
            // multi-line text is written back whole when the memo validates.
            Binding _b87 = MemoInput01.Memo.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1665769)));

        }
    }
}

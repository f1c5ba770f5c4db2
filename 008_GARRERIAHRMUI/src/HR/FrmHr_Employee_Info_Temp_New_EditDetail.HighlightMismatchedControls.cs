/*
 * Builds an edit form for a temporary employee record and marks inputs whose value differs from a
 * comparison row. The constructor runs the form's layout, data, binding and control setup, then
 * adds the supplied row and configures the employee ID input. AssignControlTags gives each input a
 * Tag string from the string table. HighlightMismatchedControls walks the control tree, matches
 * those tags against the column names of a table in DataObject.DataSet, and turns mismatching
 * editors yellow with the CompareRow value as a tooltip. Controls with a null Tag are skipped, so
 * the tags must be set before the walk for anything to be highlighted.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Temp_New_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// The setup steps run in a fixed order: layout, data, bindings and control settings all
        /// come before Info_Temp_New.AddNew receives the row.
        /// </summary>
        public FrmHr_Employee_Info_Temp_New_EditDetail(GARRERIAMain ftsmain, DataRow row)
        {
            mEmployee_ID = string.Empty;
            // The edit flag is read from a numeric constant; any non-zero value counts as true.
            is_edit = Lookups.IntConstants.ReadInt(590188) != 0;
            GARRERIAMain = ftsmain;
            InitializeComponent();
            LoadLayout();
            LoadData();
            BinControls();
            SetControls();
            // The incoming row goes to AddNew only after the bindings exist, so the new record is
            // created on a form that is already wired.
            Info_Temp_New.AddNew(row);
            // Whether the employee ID can be typed into is set by a constant. As with is_edit,
            // non-zero means enabled.
            EmployeeIdInput.Enabled = Lookups.IntConstants.ReadInt(590192) != 0;
            // ValidateEmployeeId runs each time focus leaves the ID input, not on every keystroke.
            EmployeeIdInput.Leave += ValidateEmployeeId;
            // The font family comes from the string table and the style is an integer cast to
            // FontStyle. The size is kept from the existing font, so only the face and style
            // change.
            TextInput36.Textbox.Font = new Font(Lookups.StringTable.Get(2050), TextInput36.Font.Size, (FontStyle)Lookups.IntConstants.ReadInt(590196));
            // The employee ID input is named as the control that gets focus first.
            FocusControl = EmployeeIdInput;
        }
        /// <summary>
        /// Walks the children of the given control recursively. A child that matches any caster in
        /// the list below counts as a leaf editor: it is compared and is not descended into. Any
        /// other child is searched for editors of its own.
        /// </summary>
        private void HighlightMismatchedControls(Control control)
        {
            // The collection's enumerator is used directly. The loop only reads the children and
            // never adds or removes any while enumerating.
            var cme = control.Controls.GetEnumerator();
            while (cme.MoveNext())
            {
                Control sub_control = (Control)cme.Current;
                // A control is an editor if any one of these casts gives a non-null result. Only
                // six of the matching kinds have a highlighting branch further down.
                if (Lookups.CheckComCast.AsCheckCom(sub_control) != null ||
                    Lookups.ComboComCaster.TryCast(sub_control) != null ||
                    Lookups.CheckListComTryCast.TryCast(sub_control) != null ||
                    Lookups.SingleComboCast.AsSingleCombo(sub_control) != null ||
                    Lookups.DateComCast.TryCast(sub_control) != null ||
                    Lookups.TextCast.AsText(sub_control) != null ||
                    Lookups.GarreriaNumericComCast.AsGarreriaNumericCom(sub_control) != null ||
                    Lookups.PictureEditCast.TryAsPictureEdit(sub_control) != null ||
                    Lookups.NumericCom2Caster.TryCast(sub_control) != null ||
                    Lookups.MemoComTryCast.TryCast(sub_control) != null ||
                    Lookups.PictureControlCaster.AsPictureControl(sub_control) != null ||
                    Lookups.NumericControlCaster.AsReadOnlyNumericControl(sub_control) != null ||
                    Lookups.NameIdComTryCast.TryCast(sub_control) != null ||
                    Lookups.HourMinuteCaster.TryCast(sub_control) != null ||
                    Lookups.GarreriaColorComCaster.TryCast(sub_control) != null ||
                    Lookups.GarreriaButtonCast.AsGarreriaButton(sub_control) != null ||
                    Lookups.UpDownComTryCast.TryCast(sub_control) != null ||
                    Lookups.MruEditComCast.TryCast(sub_control) != null ||
                    Lookups.GarreriaLabelCaster.TryCast(sub_control) != null ||
                    Lookups.CalculatorComTryCaster.TryCast(sub_control) != null ||
                    Lookups.VatComCaster.TryCast(sub_control) != null ||
                    Lookups.PercentComCast.TryCast(sub_control) != null ||
                    Lookups.FreeComboComCast.TryCast(sub_control) != null ||
                    Lookups.RadioButtonCaster.TryCast(sub_control) != null)
                {
                    // The columns come from a table in DataObject.DataSet named by a string-table
                    // entry. The whole column list is scanned for every editor, so the cost is
                    // editors times columns.
                    var tblList = DataObject.DataSet.Tables[Lookups.StringTable.Get(8084)].Columns.GetEnumerator();
                    while (tblList.MoveNext())
                    {
                        DataColumn dcCol = (DataColumn)tblList.Current;
                        // An editor with no Tag can never match a column and is passed over for
                        // every column.
                        if (sub_control.Tag != null)
                        {
                            // The Tag and the column name are compared with ordinal,
                            // case-sensitive string equality. A tag of "Name" will not match a
                            // column named "name".
                            if (sub_control.Tag.ToString() == dcCol.ColumnName)
                            {
                                // Both values are compared as strings, so types do not matter, but
                                // DBNull also turns into an empty string. A null in one row and ""
                                // in the other count as equal and are not highlighted. The row
                                // index on the right comes from a constant.
                                if (CompareRow[dcCol.ColumnName].ToString() != DataObject.DataTable.Rows[Lookups.IntConstants.ReadInt(582980)][dcCol.ColumnName].ToString())
                                {
                                    // The branches are checked in order and only the first match
                                    // is applied. Each one colours that editor's inner box yellow
                                    // and shows the CompareRow value as its tooltip.
                                    if (Lookups.CheckComCast.AsCheckCom(sub_control) != null)
                                    {
                                        Lookups.CheckComCaster.Cast(sub_control).CheckBox.BackColor = Color.Yellow;
                                        Lookups.CheckComCaster.Cast(sub_control).CheckBox.ToolTip = CompareRow[dcCol.ColumnName].ToString();
                                    }
                                    else if (Lookups.TextCast.AsText(sub_control) != null)
                                    {
                                        Lookups.TextComCaster.CastToTextCom(sub_control).Textbox.BackColor = Color.Yellow;
                                        Lookups.TextComCaster.CastToTextCom(sub_control).Textbox.ToolTip = CompareRow[dcCol.ColumnName].ToString();
                                    }
                                    else if (Lookups.GarreriaNumericComCast.AsGarreriaNumericCom(sub_control) != null)
                                    {
                                        Lookups.NumericComCaster.Cast(sub_control).NumericTextBox.BackColor = Color.Yellow;
                                        Lookups.NumericComCaster.Cast(sub_control).NumericTextBox.ToolTip = CompareRow[dcCol.ColumnName].ToString();
                                    }
                                    else if (Lookups.MemoComTryCast.TryCast(sub_control) != null)
                                    {
                                        Lookups.MemoComCaster.Cast(sub_control).Memo.BackColor = Color.Yellow;
                                        Lookups.MemoComCaster.Cast(sub_control).Memo.ToolTip = CompareRow[dcCol.ColumnName].ToString();
                                    }
                                    else if (Lookups.ComboComCaster.TryCast(sub_control) != null)
                                    {
                                        Lookups.ComboComCast.Cast(sub_control).ComboBox.BackColor = Color.Yellow;
                                        Lookups.ComboComCast.Cast(sub_control).ComboBox.ToolTip = CompareRow[dcCol.ColumnName].ToString();
                                    }
                                    else if (Lookups.NameIdComTryCast.TryCast(sub_control) != null)
                                    {
                                        // For a name/ID control only the txtID part is marked; the
                                        // rest of the control is left unchanged.
                                        Lookups.NameIdControlCast.CastToNameIdControl(sub_control).txtID.BackColor = Color.Yellow;
                                        Lookups.NameIdControlCast.CastToNameIdControl(sub_control).txtID.ToolTip = CompareRow[dcCol.ColumnName].ToString();
                                    }
                                }
                            }
                        }
                    }
                    // Skipping the recursive call here means the inner parts of a composite editor
                    // are never compared themselves. This includes editor kinds in the list that
                    // have no highlighting branch.
                    continue;
                }
                // Only containers and controls that matched no cast get here. Their children are
                // searched with the same rules, however deep they are nested.
                HighlightMismatchedControls(sub_control);
            }
        }
        /// <summary>
        /// Each input's Tag is set to a string-table entry. HighlightMismatchedControls compares
        /// these tags with column names, so an input is checked only when its tag exactly matches a
        /// column in the compared table.
        /// </summary>
        private void AssignControlTags()
        {
            // The employee ID input is tagged like the other inputs, so it is compared and
            // highlighted the same way.
            this.EmployeeIdInput.Tag = Lookups.StringTable.Get(4996);
            this.TextInput15.Tag = Lookups.StringTable.Get(48992);
            this.TextInput14.Tag = Lookups.StringTable.Get(49013);
            this.TextInput36.Tag = Lookups.StringTable.Get(1110);
            this.ComboInput05.Tag = Lookups.StringTable.Get(3724);
            this.DateInput05.Tag = Lookups.StringTable.Get(1271);
            this.TextInput13.Tag = Lookups.StringTable.Get(49032);
            this.TextInput38.Tag = Lookups.StringTable.Get(28117);
            this.MruInput03.Tag = Lookups.StringTable.Get(49055);
            this.TextInput12.Tag = Lookups.StringTable.Get(25718);
            this.DateInput04.Tag = Lookups.StringTable.Get(25741);
            this.TextInput11.Tag = Lookups.StringTable.Get(25780);
            this.TextInput10.Tag = Lookups.StringTable.Get(25821);
            this.DateInput03.Tag = Lookups.StringTable.Get(49918);
            this.TextInput09.Tag = Lookups.StringTable.Get(49078);
            this.DateInput02.Tag = Lookups.StringTable.Get(50049);
            this.TextInput08.Tag = Lookups.StringTable.Get(49119);
            this.DateInput01.Tag = Lookups.StringTable.Get(50172);
            this.TextInput07.Tag = Lookups.StringTable.Get(49148);
            this.TextInput06.Tag = Lookups.StringTable.Get(49195);
            this.TextInput05.Tag = Lookups.StringTable.Get(49226);
            this.TextInput04.Tag = Lookups.StringTable.Get(49245);
            this.ComboInput04.Tag = Lookups.StringTable.Get(49268);
            this.MruInput01.Tag = Lookups.StringTable.Get(49336);
            this.ComboInput03.Tag = Lookups.StringTable.Get(49373);
            this.ComboInput02.Tag = Lookups.StringTable.Get(49394);
            this.ComboInput01.Tag = Lookups.StringTable.Get(45140);
            this.TextInput03.Tag = Lookups.StringTable.Get(49417);
            this.TextInput02.Tag = Lookups.StringTable.Get(49438);
            this.TextInput01.Tag = Lookups.StringTable.Get(49459);
            this.TextInput20.Tag = Lookups.StringTable.Get(49484);
            this.TextInput19.Tag = Lookups.StringTable.Get(49513);
            this.TextInput18.Tag = Lookups.StringTable.Get(49534);
            this.TextInput17.Tag = Lookups.StringTable.Get(49551);
            this.TextInput16.Tag = Lookups.StringTable.Get(364106);
            this.DateInput08.Tag = Lookups.StringTable.Get(612621);
            this.MruInput04.Tag = Lookups.StringTable.Get(612664);
            this.DateInput07.Tag = Lookups.StringTable.Get(181383);
            this.DateInput06.Tag = Lookups.StringTable.Get(26092);
            this.DateInput09.Tag = Lookups.StringTable.Get(181414);
            this.TextInput22.Tag = Lookups.StringTable.Get(612767);
            this.TextInput21.Tag = Lookups.StringTable.Get(300911);
            this.ComboInput17.Tag = Lookups.StringTable.Get(612798);
            this.TextInput39.Tag = Lookups.StringTable.Get(612827);
            this.TextInput37.Tag = Lookups.StringTable.Get(612426);
            this.TextInput23.Tag = Lookups.StringTable.Get(188668);
            this.ComboInput06.Tag = Lookups.StringTable.Get(184837);
            this.NameIdInput01.Tag = Lookups.StringTable.Get(184887);
            this.DateInput11.Tag = Lookups.StringTable.Get(188710);
            this.DateInput10.Tag = Lookups.StringTable.Get(188737);
            this.TextInput25.Tag = Lookups.StringTable.Get(612453);
            this.DateInput12.Tag = Lookups.StringTable.Get(612529);
            this.TextInput24.Tag = Lookups.StringTable.Get(612482);
            this.DateInput13.Tag = Lookups.StringTable.Get(612574);
            this.NumericInput01.Tag = Lookups.StringTable.Get(437615);
            this.TextInput32.Tag = Lookups.StringTable.Get(189039);
            this.TextInput31.Tag = Lookups.StringTable.Get(189058);
            this.ComboInput14.Tag = Lookups.StringTable.Get(612909);
            this.ComboInput13.Tag = Lookups.StringTable.Get(189100);
            this.ComboInput12.Tag = Lookups.StringTable.Get(189158);
            this.ComboInput11.Tag = Lookups.StringTable.Get(189266);
            this.TextInput30.Tag = Lookups.StringTable.Get(189083);
            this.TextInput29.Tag = Lookups.StringTable.Get(612934);
            this.TextInput28.Tag = Lookups.StringTable.Get(612953);
            this.ComboInput10.Tag = Lookups.StringTable.Get(612978);
            this.ComboInput09.Tag = Lookups.StringTable.Get(613003);
            this.ComboInput08.Tag = Lookups.StringTable.Get(613030);
            this.ComboInput07.Tag = Lookups.StringTable.Get(613057);
            this.TextInput27.Tag = Lookups.StringTable.Get(244485);
            this.TextInput26.Tag = Lookups.StringTable.Get(613084);
            this.DateInput14.Tag = Lookups.StringTable.Get(1656643);
            this.DateInput16.Tag = Lookups.StringTable.Get(1600298);
            this.DateInput15.Tag = Lookups.StringTable.Get(1656674);
            this.DateInput17.Tag = Lookups.StringTable.Get(1656707);
            this.TextInput34.Tag = Lookups.StringTable.Get(123482);
            this.TextInput33.Tag = Lookups.StringTable.Get(123509);
            this.TextInput35.Tag = Lookups.StringTable.Get(123540);
            // When a new input is added, it needs a line here with the entry for its column.
            // Without a tag it is left out of the mismatch comparison.
            this.ComboInput16.Tag = Lookups.StringTable.Get(1484754);
        }
    }
}

/*
 * Connects the employee-entry form's input controls to columns of one shared DataSet held by
 * employeeManager, using WinForms simple data binding. Each statement adds a Binding to an inner
 * control of a composite input, naming the same control property from StringTable.Get(535), with a
 * data member built from a table's TableName joined to a column name from the string table.
 * Bindings target seven tables: Hr_Info, Hr_Contract, Hr_Position, Hr_Img, Hr_Other, Hr_Education
 * and Salary_Base. The form's BindingContext gives each table its own currency manager, so the
 * controls follow each table's current row separately.
 */
namespace GARRERIA.HRMUI.HR
{
    using System;
    using System.Windows.Forms;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using Resources;


    public partial class FrmHr_Employee_New_Temp : FrmBase2
    {
        /// <summary>
        /// Builds every binding in one pass, with no branching; the Binding objects go into the
        /// controls' DataBindings collections, where the controls keep them alive, so the local
        /// variables are not needed afterwards. Preconditions follow from the code:
        /// employeeManager, its DataSet and each table property read here must be non-null, or the
        /// first dereference throws NullReferenceException. Because ControlBindingsCollection.Add
        /// throws ArgumentException when a control already has a binding for the same property,
        /// this can run only once per set of controls unless their DataBindings are cleared first.
        /// </summary>
        public override void BindHeaderControls()
        {
            // Each Add call below passes three things: the property name, which is the same
            // StringTable.Get(535) entry on every line; the shared employeeManager.DataSet as the
            // data source; and a data member from StringJoiner.Concat of the table's TableName and
            // a column entry. Passing the DataSet plus a table-qualified member, rather than the
            // DataTable itself, makes all bindings for one table share one currency manager in the
            // form's BindingContext. A table or column name that does not resolve fails with an
            // ArgumentException when the binding is resolved.
            Binding employeeIdBinding = EmployeeIdTextBox.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(7425)));
            // Combo inputs are bound through their inner ComboBox, not the wrapper. Whatever value
            // the wrapper shows must therefore come from that inner control, and the wrapper
            // itself carries no binding.
            Binding comboInput28Binding = comboInput28.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1484675)));
            Binding employeeCodeBinding = EmployeeCodeTextBox.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481103)));
            Binding employeeCode1Binding = EmployeeCode1TextBox.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481132)));
            Binding employeeCode2Binding = EmployeeCode2TextBox.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481165)));
            Binding mainTextBinding = mainTextBox.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(610)));
            Binding textInput10Binding = textInput10.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481198)));
            Binding comboInput03Binding = comboInput03.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48075)));
            // Date inputs bind their inner DateTime part. The three-argument Add overload leaves
            // formatting disabled. Conversion between the column's stored type and the bound
            // property therefore rests on the inner control and the standard Binding type
            // conversion, not on a format string.
            Binding dateInput03Binding = dateInput03.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48084)));
            // Numeric inputs bind their inner NumericTextBox. Like every other binding here, the
            // value written back to the row follows the Binding's default update mode, not a
            // custom Parse handler, because no event is attached to any of these Binding objects.
            Binding numericInput07Binding = numericInput07.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(911856)));
            Binding typeBinding = TypeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48796)));
            Binding textInput03Binding = textInput03.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48093)));
            Binding textInput04Binding = textInput04.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48118)));
            Binding dateInput09Binding = dateInput09.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48195)));
            Binding textInput20Binding = textInput20.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48236)));
            Binding auxiliaryBinding = AuxiliaryTextBox.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48170)));
            Binding textInput17Binding = textInput17.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48431)));
            Binding textInput16Binding = textInput16.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48509)));
            Binding dateInput07Binding = dateInput07.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48462)));
            Binding textInput38Binding = textInput38.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48558)));
            Binding textInput36Binding = textInput36.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48591)));
            Binding textInput37Binding = textInput37.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48612)));
            Binding dateInput08Binding = dateInput08.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481239)));
            Binding textInput18Binding = textInput18.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(914798)));
            // The MRU combo binds its inner MruEdit part. It still maps to a column of the Hr_Info
            // table, like the bindings around it.
            Binding mruDepartmentBinding = mruDepartmentCombo.MruEdit.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481284)));
            Binding dateInput06Binding = dateInput06.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48304)));
            Binding dateInput05Binding = dateInput05.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48388)));
            Binding textInput15Binding = textInput15.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48279)));
            Binding textInput14Binding = textInput14.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48345)));
            Binding dateInput10Binding = dateInput10.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481430)));
            Binding dateInput09bBinding = dateInput09b.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481463)));
            Binding dateInput11Binding = dateInput11.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481498)));
            Binding dateInput12Binding = dateInput12.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481533)));
            Binding textInput05Binding = textInput05.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48873)));
            Binding textInput06Binding = textInput06.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48900)));
            Binding comboInput09Binding = comboInput09.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912475)));
            Binding nameTextComBinding = nameTextCom.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912506)));
            // Lookup controls bind only their txtID part, so the Hr_Info column receives the
            // identifier typed or selected there. Any display text the lookup shows beside the ID
            // is not bound by this method.
            Binding lookupNameIdBinding = lookupNameId.txtID.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481975)));
            Binding numericInput21Binding = numericInput21.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1482022)));
            Binding comboInput07Binding = comboInput07.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48637)));
            Binding textInput25Binding = textInput25.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48931)));
            Binding comboInput12Binding = comboInput12.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1482299)));
            Binding textInput26Binding = textInput26.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(911983)));
            Binding comboInput14Binding = comboInput14.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48748)));
            Binding comboInput13Binding = comboInput13.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48771)));
            Binding dateInput13Binding = dateInput13.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481331)));
            Binding dateInput14Binding = dateInput14.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481391)));
            // The data member now names Hr_Contract. These controls get a separate currency
            // manager from the Hr_Info ones. Moving the Hr_Info position does not move the
            // contract row shown, and the contract row does not move the Hr_Info row, because no
            // relation path is used in the member.
            Binding categoryBinding = CategoryCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(952051)));
            Binding comboInput15Binding = comboInput15.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(1453886)));
            Binding textInput11Binding = textInput11.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(1615948)));
            // Contract date fields use the same DateTime inner part as the Hr_Info dates. They are
            // resolved against Hr_Contract, so they show the current contract row.
            Binding contractDateBinding = contractDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(639)));
            Binding dateInput02Binding = dateInput02.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(662)));
            Binding dateInput04Binding = dateInput04.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(1594637)));
            // The column entry 7710 is also used with Hr_Position further down. Each data member
            // is resolved inside its own table, so the two controls edit different columns that
            // happen to share a name.
            Binding textInput12Binding = textInput12.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(7710)));
            // The data member switches to Hr_Position. This binding and the next both target
            // column entry 3240 of that table. Two controls therefore show and edit the same field
            // of the current position row through one currency manager.
            Binding employeeNameIdComboBinding = EmployeeNameIdCombo.txtID.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(3240)));
            Binding comboInput16Binding = comboInput16.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(3240)));
            // The same pairing happens here with column entry 24762, shared by this lookup's txtID
            // and TitleCombo's inner ComboBox. Removing either binding leaves the other still
            // connected to the column.
            Binding employeeNameIdBinding = employeeNameId.txtID.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(24762)));
            Binding titleBinding = TitleCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(24762)));
            Binding statusBinding = StatusCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(960565)));
            // Another MruEdit binding, this one resolved against Hr_Position rather than Hr_Info,
            // so it follows the position table's current row.
            Binding mruInput02Binding = mruInput02.MruEdit.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(1632668)));
            Binding comboInput05Binding = comboInput05.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(912240)));
            Binding textInput09Binding = textInput09.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(7710)));
            // photoEdit is bound directly rather than through an inner part. Its data member
            // points at the Hr_Img table, which has its own currency manager like the other
            // tables.
            Binding photoBinding = photoEdit.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Img.TableName, StringTable.Get(1483665)));
            // The member returns to Hr_Info. Order of Add calls does not split managers: these
            // controls join the same Hr_Info currency manager as the earlier Hr_Info bindings,
            // because the form's BindingContext keys managers by data source and table.
            Binding textInput07Binding = textInput07.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1482253)));
            Binding comboInput04Binding = comboInput04.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1482276)));
            Binding textInput24Binding = textInput24.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1482330)));
            // The Hr_Other table starts here. Text, numeric, check-box and combo inputs all bind
            // against it.
            Binding textInput08Binding = textInput08.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Other.TableName, StringTable.Get(1481022)));
            Binding enrollNumberBinding = EnrollNumberNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Other.TableName, StringTable.Get(1480993)));
            // The check input binds its inner CheckBox with the same StringTable.Get(535) property
            // name as every other control. That property must exist on CheckBox, as it must on
            // each control type used in this method.
            Binding checkInput01Binding = checkInput01.CheckBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Other.TableName, StringTable.Get(1481047)));
            Binding comboInput30Binding = comboInput30.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Other.TableName, StringTable.Get(448130)));
            // The member goes back to Hr_Info for a run of combo and note fields. They share the
            // Hr_Info row position with all other Hr_Info controls.
            Binding comboInput21Binding = comboInput21.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912620)));
            Binding comboInput23Binding = comboInput23.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912678)));
            Binding comboInput22Binding = comboInput22.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912649)));
            // The note text box maps to an Hr_Info column like its neighbours. Edits reach the
            // DataSet row through the binding, not through any save step in this method.
            Binding noteBinding = noteText.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912707)));
            Binding comboInput26Binding = comboInput26.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912801)));
            Binding comboInput24Binding = comboInput24.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912859)));
            Binding comboInput25Binding = comboInput25.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912830)));
            Binding secondaryNoteBinding = secondaryNoteText.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912888)));
            // A run of text inputs bound to consecutive Hr_Info column entries. Each control edits
            // only its own column of the current Hr_Info row.
            Binding textInput31Binding = textInput31.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481606)));
            Binding textInput32Binding = textInput32.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481647)));
            Binding textInput33Binding = textInput33.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481688)));
            Binding textInput34Binding = textInput34.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481729)));
            Binding textInput35Binding = textInput35.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481770)));
            Binding textInput27Binding = textInput27.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481811)));
            Binding textInput28Binding = textInput28.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481852)));
            Binding textInput29Binding = textInput29.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481893)));
            // This is the last Hr_Info binding. The next group moves to the table marked by the
            // Education comment above.
            Binding textInput30Binding = textInput30.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481934)));

            //Education
            Binding comboInput11Binding = comboInput11.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Education.TableName, StringTable.Get(912213)));
            // Education bindings resolve against Hr_Education. They show that table's current row,
            // chosen by its own currency manager, independent of the employee row position in
            // Hr_Info.
            Binding textInput22Binding = textInput22.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Education.TableName, StringTable.Get(1594666)));
            Binding comboInput10Binding = comboInput10.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Education.TableName, StringTable.Get(1594691)));
            Binding textInput21Binding = textInput21.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Education.TableName, StringTable.Get(1594728)));
            Binding textInput23Binding = textInput23.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Hr_Education.TableName, StringTable.Get(1594751)));

            // The Salary_Base block binds only numeric inputs, each through its inner
            // NumericTextBox. All of them read and write one current Salary_Base row.
            Binding numericInput01Binding = numericInput01.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616095)));
            Binding numericInput05Binding = numericInput05.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616106)));
            Binding numericInput04Binding = numericInput04.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616117)));
            Binding numericInput03Binding = numericInput03.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616128)));
            Binding numericInput06Binding = numericInput06.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616139)));
            Binding numericInput11Binding = numericInput11.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616150)));
            Binding numericInput09Binding = numericInput09.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616161)));
            Binding numericInput08Binding = numericInput08.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616172)));
            // Column entries in this block rise in steps of 11, while the control numbers are not
            // in order. Which control edits which salary column is fixed only by these pairings,
            // so swapping two lines swaps the fields those controls show and edit.
            Binding numericInput15Binding = numericInput15.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616183)));
            Binding numericInput13Binding = numericInput13.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616194)));
            Binding numericInput12Binding = numericInput12.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616205)));
            Binding numericInput10Binding = numericInput10.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616216)));
            Binding numericInput19Binding = numericInput19.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616227)));
            Binding numericInput17Binding = numericInput17.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616238)));
            Binding numericInput18Binding = numericInput18.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616249)));
            Binding numericInput20Binding = numericInput20.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616260)));
            Binding numericInput14Binding = numericInput14.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616271)));
            // Final binding of the method. No refresh, position change or validation follows, so
            // the controls show whatever rows the currency managers are positioned on when binding
            // completes.
            Binding numericInput16Binding = numericInput16.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet, StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616282)));
        }
    }
}

/*
 * Binds each editor on the employee detail form to one column of the employee table, so the form
 * reads and writes a single data row through WinForms data binding. BinControls adds one Binding
 * per control. Each binding pairs the control property named by TextConstants.TEXT with a column
 * path of the form TableName.Column inside DataObject.DataSet. Every path uses the same data
 * source and table prefix, so the form's BindingContext gives them all one CurrencyManager. Moving
 * to another row refreshes all editors together, and an edit in any editor is pushed into the
 * current row. DataObject, its DataSet and its TableName must be set before the method runs.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using DevExpress.XtraReports.UI;
using GARRERIA.HRMReport;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Overrides the base form's binding hook. DataBindings.Add throws an ArgumentException if
        /// the control already has a binding on the same property, so this method is meant to run
        /// once per set of controls; running it again requires the existing bindings to be cleared
        /// first. A column name that the table lacks also raises an ArgumentException once the
        /// binding is resolved, so renaming a column in the table means renaming the matching
        /// string here.
        /// </summary>
        public override void BinControls()
        {
            // The data member is built by concatenation: a table named T gives "T.Employee_Code".
            // The part before the dot picks the table inside the DataSet, and the part after it
            // picks the column of the current row.
            Binding bp = TextField38.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Employee_Code");
            // Despite its name, EmployeeIdText is bound to Employee_Name, so this box edits the
            // employee's name rather than the code; the code is in TextField38 above.
            Binding bz = EmployeeIdText.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Employee_Name");
            Binding cj = TextField39.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Permanent_Address");
            Binding ct = TextField40.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Temporary_Address");
            Binding dd = TextField41.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Emergency_Contact_Address");
            // The telephone number is bound on the same text property as the plain text boxes, so
            // the editor's text is what gets written back to Telephone_Number.
            Binding dn = MaskedCodeText.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Telephone_Number");
            Binding dx = TextField14.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Place_Of_Issue");
            // Date editors are bound on the same text-type property as the text boxes, so the
            // column's date value passes through string conversion on its way into the editor and
            // back.
            Binding eh = DateField01.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Identified_Date");
            // The numeric editor is also bound on its text property, so Rank is converted between
            // the column's type and the editor's text in both directions.
            Binding er = NumericField01.NumericTextBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Rank");
            // Combo boxes bind their text, not a selected key, to ID columns such as
            // HR_EmpType_ID. The stored value is whatever text the combo holds, so its list items
            // must carry the exact values the column expects.
            Binding fb = ComboField01.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".HR_EmpType_ID");
            // The MRU editors follow the same rule as the combos: their text is written straight
            // into the ID column.
            Binding fl = MruField01.MruEdit.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".HR_Level_ID");
            Binding fv = ComboField04.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Gender");
            Binding gf = MruField02.MruEdit.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".HR_Division_ID");
            Binding gp = ComboField05.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Audition_Place");
            Binding gz = ComboField02.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Marital_Status");
            Binding hj = ComboField03.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Audition_Consignee");
            Binding ht = DateField03.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Audition_Date");
            Binding id = TextField06.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Audition_Content");
            Binding @in = TextField03.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Audition_Notes");
            Binding ix = DateField02.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Offical_Date");
            Binding jh = DateField04.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Intake_Date");
            Binding jr = TextField05.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Note_Reconsider_Work");
            Binding kb = TextField04.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Notes");
            Binding kl = TextField18.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Financial_Pay_Code");
            Binding kv = TextField08.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Mothod");
            Binding lf = TextField07.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Offical_Content");
            Binding lp = DateField09.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Offical_Begin_Salary");
            Binding lz = TextField19.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Audition_Approach");
            Binding mj = ComboField07.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Aibn_Insurrance_Place");
            // The row's ID column is bound to the ID box of NameIdField01. Bindings push edits
            // back to the row, so changing that box changes the ID value of the current row.
            Binding mt = NameIdField01.txtID.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".ID");
            Binding nd = DateField10.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Accident_Insurance_Card");
            Binding nn = DateField11.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Social_Insurance_Card_Date");
            Binding nx = TextField10.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Social_Insurance_Card");
            Binding oh = TextField09.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Other_Certificate");
            // CBL_Stasff_ID is spelled here exactly as the column must be named in the table; the
            // binding matches the name literally.
            Binding or = MruField03.MruEdit.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".CBL_Stasff_ID");
            Binding pb = TextField02.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Bank_Code");
            Binding pl = TextField01.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Bank_Name");
            Binding pv = TextField11.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Zip_Code");
            Binding qf = DateField12.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Probationary_Emp_End_Date");
            Binding qp = TextField20.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Probationary_Emp_Duration");
            Binding qz = TextField21.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Probationary_Total_Salary");
            Binding rj = DateField13.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Probationary_Emp_Begin_Date");
            Binding rt = DateField05.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Probationary_Contract_End_Date");
            Binding sd = TextField12.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Insurrance_Wage_Level");
            Binding sn = MruField04.MruEdit.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Aibn_Insurrance_Receiver");
            Binding sx = DateField06.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Aibn_Card_Time");
            Binding th = DateField08.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Driving_License_B1_Date");
            Binding tr = DateField07.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Education_Certificate_Date");
            Binding ub = TextField13.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Driving_License_A2_Type");
            Binding ul = TextField17.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Driving_License_B1_Type");
            // ComboField06 holds HR_Contract_Type_ID, while ComboField12 further down holds the
            // separate column HR_Contract_Type_ID_2. The two combos edit different fields of the
            // same row.
            Binding uv = ComboField06.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".HR_Contract_Type_ID");
            Binding vf = ComboField08.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Nationality");
            Binding vp = TextField22.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Code_List");
            Binding vz = TextField30.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".HR_Salary_Table_ID");
            Binding wj = ComboField16.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Aibn_Insurrance_Type");
            Binding wt = ComboField10.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Bank_Type");
            // CityCombo is bound to the Nation column, and ComboField13 below is bound to
            // Nation_2, so the row carries two independent values for these fields.
            Binding xd = CityCombo.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Nation");
            Binding xn = ComboField11.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".HR_Stff_Type_ID");
            Binding xx = TextField23.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Driving_License_B1_Number");
            Binding yh = TextField24.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Education_Certificate_No");
            Binding yr = TextField29.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Identification_Card_No");
            Binding zb = ComboField15.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".HR_Working_Type_ID");
            Binding zl = ComboField14.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Identified_Place");
            Binding zv = ComboField13.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Nation_2");
            // This is the second contract-type column, kept apart from the one bound to
            // ComboField06.
            Binding aaf = ComboField12.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".HR_Contract_Type_ID_2");
            Binding aap = TextField25.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Main_Accountancy_Code");
            Binding aaz = DateField17.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".CP_Training_Date");
            Binding abj = DateField16.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Out_School_Date");
            Binding abt = DateField14.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Enter_School_Date");
            // DateField15 and TextField26 further down are both bound to
            // Driving_License_B1_End_Date. Both bindings go through the same CurrencyManager, so
            // both editors show that column, and a value pushed from either one ends up in the
            // same field.
            Binding acd = DateField15.DateTime.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Driving_License_B1_End_Date");
            Binding acn = TextField27.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Driving_License_A2_End_Date");
            // This shares Driving_License_B1_End_Date with DateField15 above. It is a text box
            // bound on its text property, so it shows the date as converted text.
            Binding acx = TextField26.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Driving_License_B1_End_Date");
            Binding adh = TextField28.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Military_Code");
            // Unlike the date editors above, the Military date columns from here to the police end
            // date are bound to plain text boxes. Their entries are free text, converted to the
            // column's type when written back.
            Binding adr = TextField15.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Military_Reserve_Begin_Date");
            Binding aeb = TextField16.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Military_Reserve_End_Date");
            Binding ael = TextField31.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Military_Emp_Begin_Date");
            Binding aev = TextField32.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Military_Emp_End_Date");
            Binding aff = TextField33.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Military_Civilian_Begin_Date");
            Binding afp = TextField34.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Military_Civilian_End_Date");
            Binding afz = TextField35.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Military_Public_Police_Begin_Date");
            Binding agj = TextField36.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Military_Public_Police_End_Date");
            // Social_Package_Code is a text column edited through an ordinary text box.
            Binding agt = TextField37.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Social_Package_Code");
            // Military_Type is chosen from a combo but stored as the combo's text, like the other
            // combo-bound columns.
            Binding ahd = ComboField17.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Military_Type");
            Binding ahn = TextField43.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Financial_Emp_Group_Code");
            Binding ahx = ComboField18.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Grade");
            // National_Current is a further nationality-related column, separate from Nationality,
            // Nation and Nation_2 above.
            Binding aih = ComboField19.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".National_Current");
            Binding air = TextField42.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Military_Rank");
            Binding ajb = TextField45.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Fee_For_Public_Port");
            // The salary level at contract signing is stored as the combo's text, not as a key
            // behind the selected item.
            Binding ajl = ComboField20.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Contract_Sign_Salary_Level");
            Binding ajv = ComboField21.ComboBox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Autidion_Body_Assessment_Medical");
            // To add another column to the form, append one more line in this same pattern. Each
            // binding reads the current row independently, so the order of these lines does not
            // change the values shown.
            Binding akf = TextField44.Textbox.DataBindings.Add(TextConstants.TEXT, DataObject.DataSet, DataObject.TableName + ".Resume_Type_Check");
        }
    }
}

/*
 * Connects the employee editor's controls to employee data and builds the objects those bindings
 * read from. LoadData creates an Hr_Employee_Manager, either from an existing record set or from
 * candidate and position keys, and points DataObject at its Hr_Info part. BinControls then adds
 * one WinForms Binding per editor, naming each data member as a table name joined to a column key.
 * BinControls reads employeeManager and DataObject, so LoadData has to run before it.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraCharts;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_v1 : FrmDataEditDetail
    {
        /// <summary>
        /// Every binding here targets the same control property key, so calling this again on the
        /// same controls without clearing their DataBindings makes WinForms reject the duplicate
        /// binding for that property with an ArgumentException.
        /// </summary>
        public override void BinControls()
        {
            // The enroll number uses Hr_Other's own DataSet as its source rather than
            // DataObject's, so it follows that DataSet's current row and not the row used by the
            // main employee fields.
            Binding bn = enrollNumberBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), ((ObjectBase)employeeManager.Hr_Other).DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Other).TableName, StringTable.Get(1480993)));
            // Controls bound to the same DataSet and table name share one currency manager from
            // the form's BindingContext, so they all move to a new row together.
            Binding bx = codeText.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(7425)));
            Binding ch = contractNoBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(610)));
            Binding cr = textBoxField6.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1481198)));
            Binding db = comboBoxField5.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48075)));
            Binding dl = dateFieldOne.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48084)));
            Binding dv = textBoxField4.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48093)));
            Binding ef = noteBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48170)));
            Binding ep = dateFieldThree.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48195)));
            Binding ez = textBoxField11.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48236)));
            Binding fj = categoryCombo.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48637)));
            Binding ft = comboBoxField3.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48748)));
            Binding gd = comboBoxField4.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48771)));
            Binding gn = comboBoxField1.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48796)));
            Binding gx = textBoxField3.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48873)));
            Binding hh = textBoxField5.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48931)));
            Binding hr = dateFieldTwo.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1481364)));
            Binding ib = textBoxField15.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48279)));
            Binding il = dateFieldFive.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48304)));
            Binding iv = textBoxField13.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48345)));
            Binding jf = dateFieldFour.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48388)));
            Binding jp = textBoxField14.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(911983)));
            Binding jz = textBoxField17.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48558)));
            Binding kj = textBoxField16.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48591)));
            Binding kt = textBoxField18.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48612)));
            // The contract, position, address and status bindings still pass DataObject.DataSet
            // but prefix the column with another part's table name. Those tables must therefore
            // exist inside DataObject's DataSet, or WinForms cannot resolve the data member when
            // the binding is activated.
            Binding lc = dateFieldNine.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Contract).TableName, StringTable.Get(639)));
            Binding ll = comboBoxField12.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Contract).TableName, StringTable.Get(952051)));
            Binding lu = dateFieldEight.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Contract).TableName, StringTable.Get(662)));
            Binding md = textBoxField22.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Contract).TableName, StringTable.Get(1615948)));
            // This uses the same column key as the contract date above but under the position
            // table's name, so the two date editors read columns of different tables.
            Binding mm = dateFieldSeven.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Position).TableName, StringTable.Get(639)));
            Binding mv = positionCombo.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Position).TableName, StringTable.Get(24762)));
            Binding ne = textBoxField21.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Position).TableName, StringTable.Get(1632598)));
            // The address editors below all share the Hr_Address table's row position, so changing
            // that row refreshes all of them at once.
            Binding nn = comboBoxField9.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Address).TableName, StringTable.Get(914833)));
            Binding nw = cityCombo.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Address).TableName, StringTable.Get(914870)));
            Binding of = textBoxField10.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Address).TableName, StringTable.Get(914907)));
            Binding oo = textBoxField7.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Address).TableName, StringTable.Get(914934)));
            Binding ox = comboBoxField7.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Address).TableName, StringTable.Get(914998)));
            Binding pg = comboBoxField8.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Address).TableName, StringTable.Get(915035)));
            Binding pp = textBoxField8.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Address).TableName, StringTable.Get(915072)));
            Binding py = textBoxField9.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Address).TableName, StringTable.Get(915099)));
            // The photo box binds through Hr_Img's own DataSet, like the enroll number, so its row
            // position is tracked apart from DataObject's tables.
            Binding qf = photoPicture.DataBindings.Add(StringTable.Get(535), ((ObjectBase)employeeManager.Hr_Img).DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Img).TableName, StringTable.Get(1483665)));
            // These two editors go back to DataObject's own table, so they move with the employee
            // fields bound earlier rather than with the address rows.
            Binding qp = dateFieldSix.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1483696)));
            Binding qz = comboBoxField10.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1458040)));
            Binding ri = textBoxField20.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Status).TableName, StringTable.Get(7710)));
            Binding rr = textBoxField19.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(((ObjectBase)employeeManager.Hr_Status).TableName, StringTable.Get(1691848)));
        }
        /// <summary>
        /// Each call replaces employeeManager and DataObject. Bindings made earlier keep pointing
        /// at the DataSet objects they were given.
        /// </summary>
        public override void LoadData()
        {
            // A non-null recordSet opens an existing record. The manager is built from it, and the
            // candidate keys below are not read.
            if (recordSet != null)
            {
                // Here isInitialized goes into the constructor, while the other branch assigns it
                // afterwards as isAddToJsonData.
                employeeManager = new Hr_Employee_Manager(GARRERIAMain, defaultTextValue, recordSet, isInitialized);
                DataObject = (ObjectBase)employeeManager.Hr_Info;
            }
            else
            {
                // Without a record set, the manager starts from GARRERIAMain and defaultTextValue
                // alone, and the keys are copied in before any lookup.
                employeeManager = new Hr_Employee_Manager(GARRERIAMain, defaultTextValue);
                employeeManager.isAddToJsonData = isInitialized;
                employeeManager.Candidate_ID = keyValueOne;
                employeeManager.Key_position = keyValueTwo;
                // In this branch keyValueOne must be non-null, because its Length is always read.
                // keyValueTwo is read only when this first check passes.
                if (keyValueOne.Length > IntConstants.Get(634908))
                {
                    // Both keys must exceed their thresholds before GetCandidateInfo runs. For
                    // example, a long enough candidate ID with a short position key still sets
                    // Candidate_ID and Key_position but fetches nothing.
                    if (keyValueTwo.Length > IntConstants.Get(634912))
                    {
                        employeeManager.GetCandidateInfo();
                    }
                }
                // Both branches end by pointing DataObject at Hr_Info, the source BinControls uses
                // for the employee table and for the contract, position, address and status
                // columns.
                DataObject = (ObjectBase)employeeManager.Hr_Info;
            }

            // keyValueThree is refreshed on every load, whichever branch ran. ToString is called
            // directly on the result, so this line needs GetSystemVar to return a non-null value.
            keyValueThree = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(84090)).ToString();
        }
    }
}

/*
 * Connects the controls of an edit-detail form to columns of one table in the form's data object,
 * and creates that data object. BinControls adds one WinForms binding per control. Combo boxes,
 * text fields, the numeric box and the ID text of each name-id box bind their Text property, while
 * check boxes bind EditValue, each to a column of DataObject.TableName inside DataObject.DataSet.
 * DataObject has to be set, as InitializeDataObject does, before BinControls runs, because every
 * binding reads its DataSet and TableName. LoadData is overridden to do nothing.
 */
using GARRERIA.Base.Forms;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
namespace GARRERIA.ShareUI.Acc
{
    public sealed partial class FrmDm_Pr_Detail_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Adds bindings without clearing DataBindings first. A second run on the same controls
        /// adds a second binding for the same property, which the WinForms binding collection
        /// rejects with an exception.
        /// </summary>
        public override void BinControls()
        {
            // The data member is the table name, a dot, then the column, so the binding follows
            // the current row of that table. Every call here uses the same DataSet and table, so
            // all controls share one currency position and show the same row together. With this
            // Add overload the column is written back when the control validates, for example when
            // focus leaves it, not on every keystroke.
            Binding binding1 = this.ComboBox7.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Po1");
            Binding binding2 = this.ComboBox2.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Gl1");
            Binding binding3 = this.ComboBox1.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Glsec");
            Binding binding4 = this.ComboBox5.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Settlementunit");
            Binding binding5 = this.ComboBox6.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Stocktaking");
            Binding binding6 = this.ComboBox3.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Accounttype");
            Binding binding7 = this.ComboBox4.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Accounthighlow");
            // The wrapper controls are not bound themselves. Each binding targets the inner
            // control the wrapper exposes, whether that is Textbox, ComboBox, CheckBox,
            // NumericTextBox or txtID.
            Binding binding8 = this.PrimaryText.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc18");
            Binding binding9 = this.TextField2.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc42");
            Binding binding10 = this.TextField3.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc43");
            // Check boxes here bind EditValue, so the column receives the checked state.
            Binding binding11 = this.CheckBox1.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".F_Whether");
            Binding binding12 = this.TextField4.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Rmk");
            Binding binding13 = this.TextField5.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc45");
            Binding binding14 = this.TextField6.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Rmk3");
            Binding binding15 = this.TextField7.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc32");
            Binding binding16 = this.TextField8.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Rmk1");
            Binding binding17 = this.TextField9.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc44");
            Binding binding18 = this.TextField11.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc09");
            Binding binding19 = this.TextField12.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc24");
            Binding binding20 = this.TextField10.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc25");
            // Only the ID text of a name-id box is bound, so any other part the box shows is not
            // written to a column by these bindings.
            Binding binding21 = this.NameIdBox1.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc202id");
            // F_Tc202 and F_Tc202id are separate columns with separate bindings. Nothing in this
            // method keeps the combo text and the ID text consistent with each other.
            Binding binding22 = this.ComboBox8.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc202");
            Binding binding23 = this.TextField17.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Gs2");
            Binding binding24 = this.TextField16.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Gs1");
            Binding binding25 = this.TextField15.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Gs22");
            Binding binding26 = this.TextField14.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Gs1own");
            Binding binding27 = this.TextField13.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Gs2own");
            Binding binding28 = this.ComboBox10.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc40");
            Binding binding29 = this.ComboBox9.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Recursive");
            Binding binding30 = this.CheckBox2.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".F_CountValuatio");
            Binding binding31 = this.TextField18.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Distributed");
            Binding binding32 = this.CheckBox3.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".F_DetailedSecondary");
            Binding binding33 = this.TextField22.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Q3p");
            Binding binding34 = this.TextField21.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Q3pf");
            Binding binding35 = this.TextField20.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc37");
            Binding binding36 = this.TextField19.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc38");
            Binding binding37 = this.NameIdBox2.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Filingdate");
            Binding binding38 = this.CheckBox4.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".F_IncomeExpenditur");
            // Binds the text of the inner numeric box rather than a numeric value property, so
            // F_Sn is filled from the displayed text.
            Binding binding39 = this.NumericBox1.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Sn");
            Binding binding40 = this.NameIdBox5.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tcps");
            Binding binding41 = this.NameIdBox3.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Account");
            Binding binding42 = this.NameIdBox4.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Tc325");
            Binding binding43 = this.NameIdBox6.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Orderby2");
            Binding binding44 = this.ComboBox11.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".F_Mapping");
        }
        /// <summary>
        /// Replaces the base implementation with an empty body, so calling LoadData on this form
        /// performs no loading.
        /// </summary>
        public override void LoadData()
        {
        }
        /// <summary>
        /// Creates the business object behind every binding and stores it in base.DataObject.
        /// LoadOtherDm1 is then called on the new object, which is why the cast back to
        /// Dm_Pr_Detail matches the type just assigned.
        /// </summary>
        private void InitializeDataObject()
        {
            // The second argument is true only when EditType is AddNew. Opening the form for any
            // other edit type passes false, along with the main object and conditionText.
            base.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail(this.GARRERIAMain, this.EditType == GARRERIA.Base.EditType.AddNew, this.conditionText);
            ((GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail)this.DataObject).LoadOtherDm1();
        }
    }
}

/*
 * Connects each editor on this insurance detail form to one column of the data object's table
 * through standard Windows Forms data binding, so values move between the controls and the current
 * row without manual copying. Every binding uses the same property key and the same DataSet, and
 * builds its data member from the table name joined to a column key. The controls therefore follow
 * one shared row position, which the form's binding context keeps for that table. The method ends
 * by binding at most one reason combo, chosen by tranType. It reads base.DataObject and tranType,
 * so both must be set, and the designer controls created, before it is called.
 */
namespace GARRERIA.HRMUI.SI
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using global::GARRERIA.HRMBusiness.SI;

    /// <summary>
    /// The Frm hrm si insert detail.
    /// </summary>
    public partial class FrmHrm_Si_Ins_Detail : FrmDataEditDetail
    {
        /// <summary>
        /// The bin controls.
        /// </summary>
        public override void BinControls()
        {
            // Each line takes the inner control from its wrapper, casts it to Control and adds a
            // binding to that control's DataBindings. The data member is the table name
            // concatenated with a column key, and the binding resolves it as a table and then a
            // column inside the DataSet. Adding a second binding for the same property on the same
            // control throws, so this method can run only once for a given set of controls.
            Binding bp = ((Control)this.textBox1.Textbox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(7425)));
            // The bank combo follows the same pattern, so its bound property holds the row's value
            // and not the displayed text, unless that property key resolves to the text.
            Binding bz = ((Control)this.cmbBank.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(24729)));
            Binding cj = ((Control)this.cmbInsuranceType.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(183973)));
            Binding ct = ((Control)this.cmbTranType.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184002)));
            // textBox5 and textBox2 use the same column key, 184023. Both controls therefore read
            // and write one column of the current row, and an edit in either appears in the other
            // once it is written back.
            Binding dd = ((Control)this.textBox5.Textbox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184023)));
            // Column keys are reused across combos. Key 184046 binds cmbBaseUnit, cmbEmployeeType
            // and cmbAdjustType, and key 184071 binds cmbBaseLevel, cmbContractType and
            // cmbAdjustUnit. Each group edits a single column, so the last value written by any
            // member of a group is the one the row keeps.
            Binding dn = ((Control)this.cmbBaseUnit.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184046)));
            Binding dx = ((Control)this.cmbBaseLevel.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184071)));
            Binding eh = ((Control)this.textBox2.Textbox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184023)));
            Binding er = ((Control)this.textBox4.Textbox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184096)));
            // Date editors bind through their inner DateTime control with the same property key as
            // the text and combo editors. The key must name a property that every inner control
            // type here exposes, or adding that binding fails.
            Binding fb = ((Control)this.dateIncreaseDate.DateTime).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184125)));
            Binding fl = ((Control)this.textBox3.Textbox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184152)));
            Binding fv = ((Control)this.cmbEmployeeType.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184046)));
            Binding gf = ((Control)this.cmbContractType.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184071)));
            Binding gp = ((Control)this.cmbAdjustType.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184046)));
            Binding gz = ((Control)this.cmbAdjustUnit.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184071)));
            // The report start, reason and reduction dates each have their own column key, so
            // unlike the combos above they do not overwrite one another.
            Binding hj = ((Control)this.dateReportStart.DateTime).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184175)));
            Binding ht = ((Control)this.dateReason.DateTime).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184200)));
            Binding id = ((Control)this.dateReduction.DateTime).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184221)));
            // Check boxes bind the same way. The column's stored value is converted by the
            // binding's default formatting, so a column type the check box property cannot take
            // will fail when the row is shown.
            Binding @in = ((Control)this.checkBox4.CheckBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184246)));
            // The adjust-from and adjust-to dates are separate columns. No ordering between them
            // is enforced in this method.
            Binding ix = ((Control)this.dateAdjustFrom.DateTime).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184267)));
            Binding jh = ((Control)this.dateAdjustTo.DateTime).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184296)));
            // The note memo binds its inner Memo control, so the whole note text of the current
            // row is read and written through one column.
            Binding jr = ((Control)this.memoNote.Memo).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184327)));
            Binding kb = ((Control)this.checkBox1.CheckBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184346)));
            Binding kl = ((Control)this.checkBox2.CheckBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184359)));
            Binding kv = ((Control)this.checkBox3.CheckBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184372)));
            // Amount editors bind their inner NumericTextBox. With this overload's default update
            // mode, a value goes back to the row when the control validates, so a number still
            // being typed is not in the DataSet until focus leaves the control.
            Binding lf = ((Control)this.numLateAmount.NumericTextBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184385)));
            Binding lp = ((Control)this.numRetroAmount.NumericTextBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184422)));
            Binding lz = ((Control)this.numAdjustCompany.NumericTextBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184467)));
            Binding mj = ((Control)this.numAdjustPersonal.NumericTextBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184512)));
            Binding mt = ((Control)this.numCompanyAmount.NumericTextBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184557)));
            Binding nd = ((Control)this.numPersonalAmount.NumericTextBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184602)));
            Binding nn = ((Control)this.numCapAmount.NumericTextBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184631)));
            Binding nx = ((Control)this.numBaseAmount.NumericTextBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184668)));
            // The company and personal rates are bound next to the amounts, but the bindings do
            // not compute any amount from a rate. Such a link, if any, happens outside this
            // method.
            Binding oh = ((Control)this.numCompanyRate.NumericTextBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184705)));
            Binding @or = ((Control)this.numPersonalRate.NumericTextBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(184742)));
            // All three reason combos use column key 179628, so the branch decides which combo
            // edits the single reason column. The branches are tried in order with
            // StringComparer.AreEqual against the Si_Tran_Type constants, and the first match
            // wins.
            if (global::Resources.StringComparer.AreEqual(this.tranType, Si_Tran_Type.INCREASE))
            {
                // For an increase, only the increase-reason list is bound. The reduction and
                // adjust combos stay unbound and neither show nor change the row's reason.
                Binding pc = ((Control)this.cmbIncreaseReason.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(179628)));
            }
            else if (global::Resources.StringComparer.AreEqual(this.tranType, Si_Tran_Type.REDUCTION))
            {
                // For a reduction, only the reduction-reason combo writes the shared reason
                // column.
                Binding pn = ((Control)this.cmbReductionReason.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(179628)));
            }
            else if (global::Resources.StringComparer.AreEqual(this.tranType, Si_Tran_Type.ADJ_INCREASE)
                || global::Resources.StringComparer.AreEqual(this.tranType, Si_Tran_Type.ADJ_REDUCTION))
            {
                // Both adjustment types share the adjust-reason combo. Any tranType matching none
                // of the branches leaves all three reason combos unbound, so the reason column is
                // not edited from this form.
                Binding pz = ((Control)this.cmbAdjustReason.ComboBox).DataBindings.Add(global::Resources.StringTable.Get(535), base.DataObject.DataSet, global::Resources.StringJoiner.Concat(base.DataObject.TableName, global::Resources.StringTable.Get(179628)));
            }
        }
    }
}

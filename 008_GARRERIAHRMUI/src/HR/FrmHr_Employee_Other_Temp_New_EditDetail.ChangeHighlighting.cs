/*
 * Compares the form's bound editor controls with a comparison row and marks the ones that differ.
 * It also asks whether to save pending edits and binds the combo boxes to lookup tables.
 * HighlightChangedControls walks the control tree: for each recognised editor whose Tag names a
 * column, it compares compareRow with one row of DataObject.DataTable. Where the text differs, it
 * paints the inner editor yellow and puts compareRow's value in its tooltip. CheckChanged ends
 * editing before it tests for changes, and SetControls binds the combos from mOther_Temp's
 * DataSet.
 */
namespace GARRERIA.HRMUI.HR
{
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.HR;

    public partial class FrmHr_Employee_Other_Temp_New_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Recognised editor types are handled as leaves and are never searched for children. Any
        /// other control, such as a panel or group, is searched recursively by the call at the end
        /// of the loop.
        /// </summary>
        private void HighlightChangedControls(Control parentCtrl)
        {
            foreach (Control control in parentCtrl.Controls)
            {
                if (control is GARRERIACheckCom || control is GARRERIAComboCom || control is GARRERIACheckListCom ||
                    control is GARRERIASingleComboCom || control is GARRERIADateCom || control is GARRERIATextCom ||
                    control is GARRERIANumericCom || control is GARRERIAPictureEdit || control is GARRERIANumericCom ||
                    control is GARRERIAMemoCom || control is GARRERIAPictureCom || control is GARRERIAReadOnlyNumericCom ||
                    control is GARRERIANameIDCom || control is GARRERIAHourMinuteCom || control is GARRERIAColorCom ||
                    control is GARRERIAButton || control is GARRERIAUpDownCom || control is FTSMRUEditCom ||
                    control is GARRERIALabel || control is GARRERIACalculatorCom || control is GARRERIAVatCom ||
                    control is GARRERIAPercentCom || control is GARRERIAComboCom || control is GARRERIARadioButton)
                {
                    // The column loop is how a control is matched to data: its Tag must equal a
                    // column name, so a control whose Tag is null is never marked.
                    for (var i = 0; i < base.DataObject.DataSet.Tables[Lookups.StringLookup.Get(632569)].Columns.Count; i++)
                    {
                        var col = base.DataObject.DataSet.Tables[Lookups.StringLookup.Get(632569)].Columns[i];
                        if (control.Tag != null)
                        {
                            if (control.Tag.ToString() == col.ColumnName)
                            {
                                // Values are compared as text, so a DBNull and an empty string
                                // both give "" and count as equal. For decimal columns, 5 and 5.00
                                // give "5" and "5.00" and count as different.
                                if (compareRow[col.ColumnName].ToString() !=
                                    base.DataObject.DataTable.Rows[Lookups.IntLookup.Get(643716)][col.ColumnName].ToString())
                                {
                                    // Only six editor types are painted here; other recognised
                                    // types, such as GARRERIADateCom, can match a column but get
                                    // no colour or tooltip.
                                    if (control is GARRERIACheckCom)
                                    {
                                        ((GARRERIACheckCom) control).CheckBox.BackColor = Color.Yellow;
                                        ((GARRERIACheckCom) control).CheckBox.ToolTip = compareRow[col.ColumnName].ToString();
                                        // This continue advances the column loop, not the control
                                        // loop; the remaining columns are still checked for the
                                        // same control.
                                        continue;
                                    }
                                    if (control is GARRERIATextCom)
                                    {
                                        ((GARRERIATextCom) control).Textbox.BackColor = Color.Yellow;
                                        ((GARRERIATextCom) control).Textbox.ToolTip = compareRow[col.ColumnName].ToString();
                                        continue;
                                    }
                                    if (control is GARRERIANumericCom)
                                    {
                                        ((GARRERIANumericCom) control).NumericTextBox.BackColor = Color.Yellow;
                                        ((GARRERIANumericCom) control).NumericTextBox.ToolTip =
                                            compareRow[col.ColumnName].ToString();
                                        continue;
                                    }
                                    if (control is GARRERIAMemoCom)
                                    {
                                        ((GARRERIAMemoCom) control).Memo.BackColor = Color.Yellow;
                                        ((GARRERIAMemoCom) control).Memo.ToolTip = compareRow[col.ColumnName].ToString();
                                        continue;
                                    }
                                    if (control is GARRERIAComboCom)
                                    {
                                        ((GARRERIAComboCom) control).ComboBox.BackColor = Color.Yellow;
                                        ((GARRERIAComboCom) control).ComboBox.ToolTip = compareRow[col.ColumnName].ToString();
                                        continue;
                                    }
                                    // For a GARRERIANameIDCom only the txtID box is coloured and
                                    // given the old value as tooltip.
                                    if (control is GARRERIANameIDCom)
                                    {
                                        ((GARRERIANameIDCom) control).txtID.BackColor = Color.Yellow;
                                        ((GARRERIANameIDCom) control).txtID.ToolTip = compareRow[col.ColumnName].ToString();
                                    }
                                }
                            }
                        }
                    }
                    // Skips the recursive call below, so the children of a recognised editor are
                    // not searched.
                    continue;
                }
                // Reached only for controls that are not recognised editors, letting nested
                // containers be searched at any depth.
                this.HighlightChangedControls(control);
            }
        }

        public override ChangedStatus CheckChanged()
        {
            // EndEdit runs before HasChanged so the check works on the data after editing has
            // ended.
            base.EndEdit();
            if (base.DataObject.HasChanged())
            {
                // Outside edit mode, changed data still returns NoChange and the user is not asked
                // anything.
                if (this.is_edit)
                {
                    // The localised prompt offers Yes to save, No to discard and Cancel to stay in
                    // the form.
                    var result = GARRERIAMessageBox.ShowYesNoCancelMessage(
                        base.GARRERIAMain.MsgManager.Localize(Lookups.StringLookup.Get(289436)));
                    if (result == DialogResult.Yes)
                    {
                        // UpdateRecord runs before Saved is returned, so the caller learns the
                        // outcome only after the save call finishes.
                        base.UpdateRecord();
                        return ChangedStatus.Saved;
                    }
                    if (result == DialogResult.Cancel)
                    {
                        return ChangedStatus.Cancelled;
                    }
                    // Any answer other than Yes or Cancel, which for this dialog means No,
                    // restores the record and reports Restored.
                    base.RestoreRecord();
                    return ChangedStatus.Restored;
                }
            }
            return ChangedStatus.NoChange;
        }

        public override void SetControls()
        {
            // Each combo gets a lookup table name, the shared DataSet, two code arguments and
            // NameOnly mode, with false as the last flag.
            ComboCategory.Set(base.GARRERIAMain, "LO_Company_Type_Name", this.mOther_Temp.DataSet, "B10204", "B10301",
                ComboComType.NameOnly, false);
            ComboType.Set(base.GARRERIAMain, "LO_Education_Level_Name", this.mOther_Temp.DataSet, "B12204",
                "B12301", ComboComType.NameOnly, false);
            ComboOwner.Set(base.GARRERIAMain, "LO_Employee_Type_Name", this.mOther_Temp.DataSet, "A6204", "A6301",
                ComboComType.NameOnly, false);
            ComboStatus.Set(base.GARRERIAMain, "LO_Nationality_Name", this.mOther_Temp.DataSet, "B12204", "B12301",
                ComboComType.NameOnly, false);
            ComboStatus.Set(base.GARRERIAMain, "LO_Country_Name", this.mOther_Temp.DataSet, "B12204", "B12301",
                ComboComType.NameOnly, false);
        }
    }
}

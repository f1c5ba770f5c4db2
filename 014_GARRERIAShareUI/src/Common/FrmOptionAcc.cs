/*
 * Fills the option form's controls from the application's system variables. LoadOptionValues reads
 * the shared GARRERIAMain.SystemVars store. For each setting it looks up a value under a key
 * string that StringTable.Get returns for a numeric id. It writes each result into one control: an
 * identifier picker, check box, combo box or text box. Check box values go through
 * BoolUnboxer.UnboxBool; the other controls receive the stored object directly as their EditValue,
 * except the last two text fields, which get its string form.
 */
using GARRERIA.ShareUI.Common;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using TypeHandles;

namespace GARRERIA.ShareUI.Common
{
    public partial class FrmOptionAcc : GARRERIA.Base.Forms.FrmBaseForm
    {
        #region Load and Display

        /// <summary>
        /// Each line pairs one key id with one target control, and the pairing follows no numbering
        /// pattern (IdentifierPicker03 comes first, with the lowest id). Adding or moving an option
        /// therefore means editing the exact line that links its key to its control.
        /// </summary>
        private void LoadOptionValues()
        {
            // Reads the static store once into a local, so every lookup below goes to the same
            // SystemVars object instead of fetching the property again for each setting.
            var vars = GARRERIAMain.SystemVars;

            // Identifier pickers receive the stored value unconverted in their txtID editor, so
            // the editor gets whatever type the store holds for that key.
            IdentifierPicker03.txtID.EditValue = vars.GetSystemVar(StringTable.Get(253382));
            IdentifierPicker02.txtID.EditValue = vars.GetSystemVar(StringTable.Get(257881));
            IdentifierPicker01.txtID.EditValue = vars.GetSystemVar(StringTable.Get(257930));
            // Checked needs a bool, so the stored object is passed through BoolUnboxer.UnboxBool
            // first rather than cast directly.
            OptionCheck05.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(257975)));
            OptionCheck04.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258030)));
            OptionCheck03.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258079)));
            OptionCheck02.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258136)));
            OptionCheck01.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258199)));
            OptionCheck22.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258270)));
            OptionCheck21.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258323)));
            OptionCheck23.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258372)));
            OptionCheck07.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258403)));
            OptionCheck06.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258456)));
            OptionCheck25.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258493)));
            OptionCheck24.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258536)));
            // Combo selections are set by assigning the stored value directly to EditValue, with
            // no conversion, in the same way as the pickers.
            ComboBoxChoice02.ComboBox.EditValue = vars.GetSystemVar(StringTable.Get(258579));
            ComboBoxChoice01.ComboBox.EditValue = vars.GetSystemVar(StringTable.Get(258612));
            OptionCheck11.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258653)));
            OptionCheck10.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258712)));
            OptionCheck09.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258753)));
            OptionCheck08.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258796)));
            OptionCheck20.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258829)));
            OptionCheck18.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258868)));
            OptionCheck17.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258903)));
            OptionCheck16.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(258964)));
            OptionCheck12.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(259019)));
            OptionCheck15.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(259076)));
            OptionCheck13.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(259111)));
            OptionCheck14.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(259160)));
            OptionCheck19.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(259213)));
            // The remaining pickers and combo boxes below follow the same direct assignment as
            // those above, without conversion.
            ComboBoxChoice03.ComboBox.EditValue = vars.GetSystemVar(StringTable.Get(259278));
            IdentifierPicker05.txtID.EditValue = vars.GetSystemVar(StringTable.Get(259303));
            IdentifierPicker04.txtID.EditValue = vars.GetSystemVar(StringTable.Get(259348));
            IdentifierPicker09.txtID.EditValue = vars.GetSystemVar(StringTable.Get(259395));
            IdentifierPicker08.txtID.EditValue = vars.GetSystemVar(StringTable.Get(259440));
            ComboBoxChoice06.ComboBox.EditValue = vars.GetSystemVar(StringTable.Get(259481));
            IdentifierPicker07.txtID.EditValue = vars.GetSystemVar(StringTable.Get(259516));
            IdentifierPicker06.txtID.EditValue = vars.GetSystemVar(StringTable.Get(259597));
            ComboBoxChoice05.ComboBox.EditValue = vars.GetSystemVar(StringTable.Get(259678));
            ComboBoxChoice04.ComboBox.EditValue = vars.GetSystemVar(StringTable.Get(259731));
            // Text fields 06 down to 01 receive the raw stored object, while TextValue08 and
            // TextValue07 at the end convert theirs to a string first.
            TextValue06.Textbox.EditValue = vars.GetSystemVar(StringTable.Get(259768));
            TextValue05.Textbox.EditValue = vars.GetSystemVar(StringTable.Get(259829));
            TextValue04.Textbox.EditValue = vars.GetSystemVar(StringTable.Get(259886));
            TextValue03.Textbox.EditValue = vars.GetSystemVar(StringTable.Get(259933));
            TextValue02.Textbox.EditValue = vars.GetSystemVar(StringTable.Get(259984));
            TextValue01.Textbox.EditValue = vars.GetSystemVar(StringTable.Get(260037));
            // These later check boxes use the same bool conversion as the earlier ones.
            OptionCheck27.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(260112)));
            OptionCheck26.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(260159)));
            OptionCheck29.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(260240)));
            OptionCheck28.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(260287)));
            OptionCheck30.CheckBox.Checked = BoolUnboxer.UnboxBool(vars.GetSystemVar(StringTable.Get(260340)));
            // ToString makes the edit value a string rather than the stored object. Because it is
            // called on the lookup result, these two keys need a non-null value in the store;
            // otherwise a NullReferenceException is thrown here, before TextValue07 is set.
            TextValue08.Textbox.EditValue = vars.GetSystemVar(StringTable.Get(260393)).ToString();
            TextValue07.Textbox.EditValue = vars.GetSystemVar(StringTable.Get(260436)).ToString();
        }

        #endregion
    }
}

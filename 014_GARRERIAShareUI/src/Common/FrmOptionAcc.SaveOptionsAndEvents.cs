/*
 * Copies the options form's identifier pickers, check boxes, combo boxes and text boxes into
 * GARRERIAMain.SystemVars, one setting per control, each under a key taken from StringTable.
 * OnOkClick first runs ValidateRequiredFields, then SaveOptions, then closes the form. If a check
 * fails, a localized message appears, nothing is written and the form stays open. Cancel closes
 * the form without writing anything. The other handlers pass picker button clicks to the sending
 * NameIdCombo, fill six text boxes' item lists, refresh the nine identifier pickers' displayed
 * info, and look up dictionary form types by table name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using TypeHandles;

namespace GARRERIA.ShareUI.Common
{
    /// <summary>
    /// 参数设置
    /// </summary>
    public partial class FrmOptionAcc : FrmBaseForm
    {
        /// <summary>
        /// 保存参数
        /// </summary>
        void SaveOptions()
        {
            // Writes settings in a fixed sequence, one SetSystemVar call per control. String
            // settings take the control's EditValue converted with ToString. There is no rollback:
            // if any call throws, the settings already written stay written, the rest are skipped,
            // and the exception reaches OnOkClick's catch.
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(253382),
                IdentifierPicker03.txtID.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(257881),
                IdentifierPicker02.txtID.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(257930),
                IdentifierPicker01.txtID.EditValue.ToString());
            // Boolean settings take the check box's Checked state directly, so an unticked box
            // stores false rather than leaving the setting unchanged.
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(257975),
                OptionCheck05.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258030),
                OptionCheck04.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258079),
                OptionCheck03.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258136),
                OptionCheck02.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258199),
                OptionCheck01.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258270),
                OptionCheck22.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258323),
                OptionCheck21.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258372),
                OptionCheck23.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258403),
                OptionCheck07.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258456),
                OptionCheck06.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258493),
                OptionCheck25.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258536),
                OptionCheck24.CheckBox.Checked
                );
            // ComboBoxChoice02 and ComboBoxChoice01 are the first two fields
            // ValidateRequiredFields requires. When this runs from OnOkClick, both already hold at
            // least one character.
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(258579),
                ComboBoxChoice02.ComboBox.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(258612),
                ComboBoxChoice01.ComboBox.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258653),
                OptionCheck11.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258712),
                OptionCheck10.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258753),
                OptionCheck09.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258796),
                OptionCheck08.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258829),
                OptionCheck20.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258868),
                OptionCheck18.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258903),
                OptionCheck17.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(258964),
                OptionCheck16.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(259019),
                OptionCheck12.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(259076),
                OptionCheck15.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(259111),
                OptionCheck13.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(259160),
                OptionCheck14.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(259213),
                OptionCheck19.CheckBox.Checked
                );
            // ComboBoxChoice03 and IdentifierPicker05/04 below are also required fields.
            // IdentifierPicker09, 08, 07 and 06 and ComboBoxChoice06 are not checked and may be
            // stored as empty strings.
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259278),
                ComboBoxChoice03.ComboBox.EditValue.ToString()
                );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259303),
                IdentifierPicker05.txtID.EditValue.ToString()
                );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259348),
                IdentifierPicker04.txtID.EditValue.ToString()
                );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259395),
                IdentifierPicker09.txtID.EditValue.ToString()
                );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259440),
                IdentifierPicker08.txtID.EditValue.ToString()
                );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259481),
                ComboBoxChoice06.ComboBox.EditValue.ToString()
                );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259516),
                IdentifierPicker07.txtID.EditValue.ToString()
                );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259597),
                IdentifierPicker06.txtID.EditValue.ToString()
                );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259678),
                ComboBoxChoice05.ComboBox.EditValue.ToString()
                );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259731),
                ComboBoxChoice04.ComboBox.EditValue.ToString()
                );
            // These six text values are the boxes whose item lists OnLoadTextboxItems1–6 fill.
            // They are stored exactly as entered, with no trimming. Of the six, only TextValue02
            // is required.
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259768),
                TextValue06.Textbox.EditValue.ToString()
            );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259829),
                TextValue05.Textbox.EditValue.ToString()
            );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259886),
                TextValue04.Textbox.EditValue.ToString()
            );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259933),
                TextValue03.Textbox.EditValue.ToString()
            );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(259984),
                TextValue02.Textbox.EditValue.ToString()
            );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(260037),
                TextValue01.Textbox.EditValue.ToString()
            );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(260112),
                OptionCheck27.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(260159),
                OptionCheck26.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(260240),
                OptionCheck29.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(260287),
                OptionCheck28.CheckBox.Checked
                );
            GARRERIAMain.SystemVars.SetSystemVarBool(
                StringTable.GetString(260340),
                OptionCheck30.CheckBox.Checked
                );
            // Unlike the six text values above, these two are trimmed before storing. For example,
            // " 12 " is stored as "12", and a value of only spaces is stored as an empty string.
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(260393),
                TextValue08.Textbox.EditValue.ToString().Trim()
            );
            GARRERIAMain.SystemVars.SetSystemVarString(
                StringTable.GetString(260436),
                TextValue07.Textbox.EditValue.ToString().Trim()
            );
        }

        private void OnProcessMaClick(object sender, EventArgs e)
        {
            try
            {
                // The control is resolved from sender rather than named, so one handler can serve
                // every picker wired to it and always acts on whichever picker raised the click.
                // Any exception from the cast or from ProcessMa is routed to the exception manager
                // instead of escaping the event.
                NameIdComboCast.CastToNameIdCombo(sender).ProcessMa();
            }
            catch (GARRERIAException garreriaExc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaExc);
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        private void OnProcessLookupClick(object sender, EventArgs e)
        {
            try
            {
                // Uses the same pattern as OnProcessMaClick, but calls ProcessLookup on the picker
                // that raised the event.
                NameIdComboCast.CastToNameIdCombo(sender).ProcessLookup();
            }
            catch (GARRERIAException garreriaExc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaExc);
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        private void RefreshEditorInfo()
        {
            // Calls UpdateInfo on all nine identifier pickers, which are the same nine whose IDs
            // SaveOptions writes, so each picker's displayed info matches its current ID.
            IdentifierPicker03.UpdateInfo();
            IdentifierPicker02.UpdateInfo();
            IdentifierPicker01.UpdateInfo();
            IdentifierPicker05.UpdateInfo();
            IdentifierPicker04.UpdateInfo();
            IdentifierPicker09.UpdateInfo();
            IdentifierPicker08.UpdateInfo();
            IdentifierPicker07.UpdateInfo();
            IdentifierPicker06.UpdateInfo();
        }

        private void OnLoadTextboxItems1(object sender, EventArgs e)
        {
            // All six loaders pass the same StringTable key, so every text box gets its list from
            // one source and only the target box differs. The numbering runs in reverse:
            // OnLoadTextboxItems1 fills TextValue06, and OnLoadTextboxItems6 fills TextValue01.
            GetItems.GetList(GARRERIAMain, StringTable.GetString(252485), TextValue06.Textbox);
        }

        private void OnLoadTextboxItems2(object sender, EventArgs e)
        {
            GetItems.GetList(GARRERIAMain, StringTable.GetString(252485), TextValue05.Textbox);
        }

        private void OnLoadTextboxItems3(object sender, EventArgs e)
        {
            GetItems.GetList(GARRERIAMain, StringTable.GetString(252485), TextValue04.Textbox);
        }

        private void OnLoadTextboxItems4(object sender, EventArgs e)
        {
            GetItems.GetList(GARRERIAMain, StringTable.GetString(252485), TextValue03.Textbox);
        }

        private void OnLoadTextboxItems5(object sender, EventArgs e)
        {
            GetItems.GetList(GARRERIAMain, StringTable.GetString(252485), TextValue02.Textbox);
        }

        private void OnLoadTextboxItems6(object sender, EventArgs e)
        {
            GetItems.GetList(GARRERIAMain, StringTable.GetString(252485), TextValue01.Textbox);
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            try
            {
                //判断参数输入的合理性
                if (ValidateRequiredFields())
                {
                    //更新会计参数
                    SaveOptions();

                    //关闭
                    base.Close();
                }
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // Closes without calling SaveOptions, so edits made in the form never reach
            // SystemVars.
            base.Close();
        }

        /// <summary>
        /// 判断参数输入的合理性
        /// </summary>
        private bool ValidateRequiredFields()
        {
            // The checks run in a fixed order and return at the first empty field, so each click
            // shows at most one message. For example, if ComboBoxChoice01 and TextValue02 are both
            // empty, only the ComboBoxChoice01 message appears. The test is Length == 0, so a
            // value of only spaces passes.
            if (ComboBoxChoice02.ComboBox.EditValue.ToString().Length == 0)
            {
                // Each failed check shows its own StringTable message, passed through
                // MsgManager.Localize before display.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.GetString(260487)));
                return (false);
            }
            if (ComboBoxChoice01.ComboBox.EditValue.ToString().Length == 0)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.GetString(260554)));
                return (false);
            }
            if (ComboBoxChoice03.ComboBox.EditValue.ToString().Length == 0)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.GetString(260623)));
                return (false);
            }
            // Only two of the nine identifier pickers, 05 and 04, are required. The others may be
            // saved empty.
            if (IdentifierPicker05.txtID.EditValue.ToString().Length == 0)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.GetString(260718)));
                return (false);
            }
            if (IdentifierPicker04.txtID.EditValue.ToString().Length == 0)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.GetString(260775)));
                return (false);
            }
            // ComboBoxChoice05 and ComboBoxChoice04 are required, while ComboBoxChoice06 is not
            // checked anywhere in this method.
            if (ComboBoxChoice05.ComboBox.EditValue.ToString().Length == 0)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.GetString(260832)));
                return (false);
            }
            if (ComboBoxChoice04.ComboBox.EditValue.ToString().Length == 0)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.GetString(260931)));
                return (false);
            }
            // TextValue02 is the only one of the eight text values that must be non-empty.
            if (TextValue02.Textbox.EditValue.ToString().Length == 0)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.GetString(261030)));
                return (false);
            }
            // Reached only when all eight required fields have at least one character, which lets
            // OnOkClick proceed to SaveOptions.
            return (true);
        }

        /// <summary>
        /// 重载
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            // Forwards the table name unchanged to GetTypeDic, so which list form type a table
            // maps to is decided entirely there.
            return (GetTypeDic.GetTypeList(tablename));
        }

        /// <summary>
        /// 重载
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Forwards the table name unchanged to GetTypeDic for the edit-detail form type,
            // mirroring GetFrmDicList.
            return (GetTypeDic.GetTypeEditDetail(tablename));
        }

        private void OnPaintEmpty(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
    }
}

/*
 * Handles this edit form's keyboard shortcuts, reloads two combos from the form's data set, and
 * disposes its components. RefreshCombos replaces a filtered table in the data set using the
 * filter combo's current value, then rebinds the list combo to that same data set.
 * ProcessDialogKey maps F1 to help, Escape to closing, and function keys to record commands. The
 * delete, new and restore commands are empty here, so their keys do nothing on this form.
 */
#pragma warning disable 1591

namespace GARRERIA.HRMUI.HR
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;

    public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
    {
        private void RefreshCombos(object sender, EventArgs e)
        {
            try
            {
                DataSet set = this.DataObject.DataSet;
                string accountCode = "2.1.01.13.00";
                string groupName2 = "HR075";
                string yNCode = "N";
                object filterValue = this.filterCombo.ComboBox.EditValue;
                // The key passed is "N", the filter combo's value, then "Value"; e.g. a value of 3
                // gives "N3Value". The last argument is the value as text, and an empty string
                // when nothing is selected.
                this.ReplaceFilteredTable(set, accountCode, groupName2, yNCode + ((filterValue != null) ? filterValue.ToString() : null) + "Value", Convert.ToString(filterValue));
                // This runs after the table replacement, so the list combo binds to the data set
                // as just rebuilt.
                this.listCombo.Set(base.GARRERIAMain, "2.1.01.13.00", this.DataObject.DataSet, "HR142", "HR142", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            }
            catch (GARRERIA.Base.Systems.GARRERIAException exception)
            {
                // Only the application's own exception type is caught; any other exception
                // propagates to whatever raised this handler.
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Left empty, so F2 has no effect on this form.
        /// </summary>
        public override void DeleteRecord()
        {
        }

        public override void NewRecord()
        {
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            try
            {
                // Exact equality means a modified Escape, such as Shift+Escape, does not close the
                // form.
                if (keyData != Keys.F1)
                {
                    if (keyData == Keys.Escape)
                    {
                        base.Close();
                    }
                }
                else
                {
                    this.ShowHelp();
                }
                // Keys is a flags enum, so a modified key names itself like "F5, Shift" and
                // matches none of the names below.
                string str = keyData.ToString();
                if (str == "F11")
                {
                    this.NewRecord();
                }
                else if (str == "F8")
                {
                    this.RestoreRecord();
                }
                else if (str == "F9")
                {
                    this.CopyRecord();
                }
                else if (str == "F5")
                {
                    this.RefreshDm();
                }
                else if (str == "F2")
                {
                    this.DeleteRecord();
                }
                else if (str == "F12")
                {
                    this.UpdateRecord();
                }
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
                this.OnError(exception);
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
            // The base handler runs for every key, including handled ones, and supplies the return
            // value.
            return base.ProcessDialogKey(keyData);
        }

        public override void RestoreRecord()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The field is null when the form holds no designer components.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

#pragma warning restore 1591

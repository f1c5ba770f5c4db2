/*
 * Event handlers that keep two pairs of combo boxes on the employee form in step with the
 * Hr_Position table of the form's DataSet. The left pair, ComboField18 and ComboField19, is bound
 * and filled from LookUpField03; the right pair, ComboField20 and ComboField21, from
 * LookUpField04. Each pair has a job-type combo and a position combo. Picking a position sets its
 * job type, and RefreshRightCombo rebinds ComboField21 to a table filtered by the chosen job type.
 * On a newly added record, the load handlers also copy the found row's IDs into the form's first
 * data row.
 */
using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components may be null when the form created no container, so it is checked before
            // disposing.
            if (disposing && (Components != null))
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the left job-type and position combos, then selects the Hr_Position row whose key
        /// equals LookUpField03's value; if no row matches, the combos stay unselected.
        /// </summary>
        private void LoadLeftRecord(object sender, System.EventArgs e)
        {
            try
            {
                this.ComboField18.Set(this.GARRERIAMain, "Hr_Briefly_Type_Job_Position", this.DataObject.DataSet, "Briefly_Type_Job_Position_ID", "Briefly_Type_Job_Position_Name", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
                this.ComboField19.Set(this.GARRERIAMain, "Hr_Position", this.DataObject.DataSet, "Position_ID", "Position_Name", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
                // Rows.Find needs a primary key on Hr_Position; if the table has none, the
                // resulting exception is not a GARRERIAException and is not caught here.
                System.Data.DataRow Row = this.DataObject.DataSet.Tables["Hr_Position"].Rows.Find(Convert.ToString(this.LookUpField03.EditValue));
                if (Row != null)
                {
                    this.ComboField18.ComboBox.EditValue = Row["Briefly_Type_Job_Position_ID"].ToString();
                    this.ComboField19.ComboBox.EditValue = Row["Position_ID"].ToString();
                    // Only a record that has not yet been saved gets the looked-up IDs written
                    // into it, so stored values of existing records are left alone. Rows[0]
                    // requires the edited table to hold at least one row.
                    if (this.DataObject.DataTable.Rows[0].RowState == System.Data.DataRowState.Added)
                    {
                        this.DataObject.DataTable.Rows[0]["Position_ID"] = Row["Briefly_Type_Job_Position_ID"].ToString();
                        this.DataObject.DataTable.Rows[0]["Position_Col"] = Row["Position_ID"].ToString();
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// When the left position changes, this moves the left job-type combo to that position's
        /// type, so the pair cannot disagree.
        /// </summary>
        private void SyncLeftFromKey(object sender, System.EventArgs e)
        {
            try
            {
                System.Data.DataRow Row = this.DataObject.DataSet.Tables["Hr_Position"].Rows.Find(Convert.ToString(this.ComboField19.ComboBox.EditValue));
                if (Row != null)
                {
                    this.ComboField18.ComboBox.EditValue = Row["Briefly_Type_Job_Position_ID"].ToString();

                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the right position list so that it holds only positions of the job type
        /// selected in ComboField20.
        /// </summary>
        private void RefreshRightCombo(object sender, EventArgs e)
        {
            object editValue = ComboField20.ComboBox.EditValue;
            string escapedJobType;
            if (editValue == null)
            {
                escapedJobType = null;
            }
            else
            {
                // Single quotes are doubled before the value is spliced into the expression, so
                // A'B becomes A''B. A null value leaves the splice empty, because string.Concat
                // treats null as empty. The unescaped value is still passed as the last argument.
                escapedJobType = editValue.ToString().Replace("'", "''");
            }
            BuildFilteredTable(DataObject.DataSet, Lookups.StringLookup.Get(915803), "Hr_Position", string.Concat(Lookups.StringLookup.Get(446064), escapedJobType, Lookups.StringLookup.Get(6511)), Convert.ToString(editValue));
            // Rebinds ComboField21 to the table named by the same looked-up string that
            // BuildFilteredTable just received, so the combo shows the filtered rows.
            ComboField21.Set(GARRERIAMain, Lookups.StringLookup.Get(915803), DataObject.DataSet, "Position_ID", "Position_Name", ComboComType.NameOnly, true);
        }

        /// <summary>
        /// Right-pair counterpart of SyncLeftFromKey: it sets ComboField20 to the job type of the
        /// position selected in ComboField21.
        /// </summary>
        private void SyncMidFromRight(object sender, System.EventArgs e)
        {
            try
            {
                System.Data.DataRow Row = this.DataObject.DataSet.Tables["Hr_Position"].Rows.Find(Convert.ToString(this.ComboField21.ComboBox.EditValue));
                if (Row != null)
                {
                    this.ComboField20.ComboBox.EditValue = Row["Briefly_Type_Job_Position_ID"].ToString();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Does the same as LoadRightRecord's left counterpart, but keys on LookUpField04 and, for
        /// new records, fills Position_Fix and Type_Job_Position_Name.
        /// </summary>
        private void LoadRightRecord(object sender, System.EventArgs e)
        {
            try
            {
                this.ComboField20.Set(GARRERIAMain, "Hr_Briefly_Type_Job_Position", DataObject.DataSet, "Briefly_Type_Job_Position_ID", "Briefly_Type_Job_Position_Name", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
                this.ComboField21.Set(GARRERIAMain, "Hr_Position", DataObject.DataSet, "Position_ID", "Position_Name", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
                System.Data.DataRow Row = DataObject.DataSet.Tables["Hr_Position"].Rows.Find(Convert.ToString(this.LookUpField04.EditValue));
                if (Row != null)
                {

                    this.ComboField20.ComboBox.EditValue = Row["Briefly_Type_Job_Position_ID"].ToString();
                    this.ComboField21.ComboBox.EditValue = Row["Position_ID"].ToString();
                    if (DataObject.DataTable.Rows[0].RowState == System.Data.DataRowState.Added)
                    {
                        DataObject.DataTable.Rows[0]["Position_Fix"] = Row["Briefly_Type_Job_Position_ID"].ToString();
                        DataObject.DataTable.Rows[0]["Type_Job_Position_Name"] = Row["Position_ID"].ToString();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}

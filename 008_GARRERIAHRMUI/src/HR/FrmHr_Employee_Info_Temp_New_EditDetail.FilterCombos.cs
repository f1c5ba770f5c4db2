/*
 * Keeps three dependent combo boxes in step by rebuilding lookup tables inside the form's DataSet.
 * A change in ComboInput09 rebuilds "SETUP_Positions" as a filtered copy of "SETUP_Departments"
 * and rebinds ComboInput08. A change in ComboInput08 rebuilds "SETUP_Levels" from
 * "SETUP_Positions" and rebinds ComboInput07. FillFromSourceRow looks up ComboInput07's value in
 * "SETUP_Positions" and writes back into the other two combos. Each combo must be rebound after
 * its table is replaced, because the old table object has left the DataSet.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Temp_New_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
    {
        private void OnFilterComboChanged2(object sender, EventArgs e)
        {
            // The filter is two looked-up strings around the selected value; an empty selection
            // leaves the copy unfiltered.
            ReplaceFilteredTable(base.DataObject.DataSet, "SETUP_Positions", "SETUP_Departments", Lookups.StringLookup.Get(446064) + Convert.ToString(ComboInput09.ComboBox.EditValue) + Lookups.StringLookup.Get(6511), Convert.ToString(ComboInput09.ComboBox.EditValue));
            ComboInput08.Set(base.GARRERIAMain, "SETUP_Positions", base.DataObject.DataSet, "POSITIONNAME_EN", "POSITIONNAME_KH", ComboComType.NameOnly, Lookups.IntLookup.Get(583236) != 0);
        }
        private void OnTargetComboChanged(object sender, EventArgs e)
        {
            object editValue = ComboInput08.ComboBox.EditValue;
            // Unlike Convert.ToString, this yields null for no selection, and null still passes
            // the empty-string check, so the filter is applied.
            string selectedValue = editValue == null ? null : editValue.ToString();
            ReplaceFilteredTable(base.DataObject.DataSet, "SETUP_Levels", "SETUP_Positions", Lookups.StringLookup.Get(446095) + selectedValue + Lookups.StringLookup.Get(6511), selectedValue);
            ComboInput07.Set(base.GARRERIAMain, "SETUP_Levels", base.DataObject.DataSet, "LEVELNAME_EN", "LEVELNAME_KH", ComboComType.NameOnly, Lookups.IntLookup.Get(583244) != 0);
        }
        /// <summary>
        /// Copies the source table, filtered when a reference value is given, and swaps it into the
        /// DataSet under nameTableCopy.
        /// </summary>
        private void ReplaceFilteredTable(DataSet DtaSource, string nameTableCopy, string nameTableToCopy, string strFilter, string valueReferenceID)
        {
            try
            {
                DataTable dtbTarget = null;
                DataView dtwSource = new DataView(DtaSource.Tables[nameTableToCopy]);
                if (valueReferenceID != string.Empty)
                {
                    dtwSource.RowFilter = strFilter;
                }
                dtbTarget = dtwSource.ToTable();
                dtbTarget.TableName = nameTableCopy;
                // The source table needs a primary key; only its first column becomes the copy's
                // key, which lets Rows.Find work.
                DataColumn[] dcaSRC = DtaSource.Tables[nameTableToCopy].PrimaryKey;
                dtbTarget.PrimaryKey = new DataColumn[] { dtbTarget.Columns[dcaSRC[0].ColumnName] };
                if (dtbTarget != null)
                {
                    // A table named nameTableCopy must already exist; it is removed first because
                    // DataSet rejects duplicate table names.
                    DtaSource.Tables.Remove(nameTableCopy);
                    DtaSource.Tables.Add(dtbTarget);
                }
            }
            catch (GARRERIAException msg)
            {
                GARRERIAMessageBox.ShowErrorMessage(msg.Message);
            }
        }
        private void FillFromSourceRow(object sender, EventArgs e)
        {
            try
            {
                // Find relies on the primary key that ReplaceFilteredTable set on the rebuilt
                // table.
                DataRow drwSRC = base.DataObject.DataSet.Tables["SETUP_Positions"].Rows.Find(Convert.ToString(ComboInput07.ComboBox.EditValue));
                if (drwSRC != null)
                {
                    ComboInput08.ComboBox.EditValue = drwSRC["POSITIONNAME_EN"].ToString();
                    ComboInput09.ComboBox.EditValue = drwSRC["ID_DEPARTMENT"].ToString();
                }
            }
            catch (GARRERIAException msg)
            {
                GARRERIAMessageBox.ShowErrorMessage(msg.Message);
            }
        }
        #region Implementation IDisposable
        protected override void Dispose(bool disposing)
        {
            // Only when disposing explicitly are the designer's components released.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Fills two groups of three linked combo fields from one keyed lookup table when the two candidate
 * lookup controls change. Each handler binds its combos to the shared DataObject.DataSet, then
 * finds the selected key's row and copies three of its columns into the combos. Only when the
 * edited row's state matches a configured value are those columns also written back into
 * DataObject.DataTable.
 */
using System;
using System.Data;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Info_EditDetail : FrmDataEditDetail
    {        
        /// <summary>
        /// Reads candidateLookup's current key, so it is meant to run after that control's value
        /// changes; it shares the same lookup table and column keys with LoadSecondaryDetail.
        /// </summary>
        private void LoadCandidateDetail(object sender, EventArgs e)

        {

            try

            {                                                                 
                // All three Set calls run before any EditValue assignment below, so each combo has
                // its data source before a value is put into it.
                comboField14.Set(GARRERIAMain, StringTable.Get(136460), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(389348), IntConstants.Get(389352) != 0);
                comboField13.Set(GARRERIAMain, StringTable.Get(136572), DataObject.DataSet, StringTable.Get(189212), StringTable.Get(915537), (ComboComType)IntConstants.Get(389356), IntConstants.Get(389360) != 0);
                comboField12.Set(GARRERIAMain, StringTable.Get(136485), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(915574), (ComboComType)IntConstants.Get(389364), IntConstants.Get(389368) != 0);
                // Rows.Find needs a primary key on that table; a null EditValue skips the lookup
                // and is treated as no matching row.
                System.Data.DataRow lookUpRow = candidateLookup.EditValue == null ? null : DataObject.DataSet.Tables[StringTable.Get(136485)].Rows.Find(candidateLookup.EditValue.ToString());

                // When no row matches, the combos stay bound but keep whatever values they already
                // held, and the data row is left untouched.
                if (lookUpRow != null)
                {
                    comboField13.ComboBox.EditValue = lookUpRow[StringTable.Get(189212)].ToString();
                    comboField14.ComboBox.EditValue = lookUpRow[StringTable.Get(184837)].ToString();
                    comboField12.ComboBox.EditValue = lookUpRow[StringTable.Get(189320)].ToString();

                    // RowState is compared as an integer with a configured constant, so the
                    // write-back is limited to rows in one particular state; other rows only get
                    // the combo display updated.
                    if ((int)DataObject.DataTable.Rows[IntConstants.Get(389372)].RowState == IntConstants.Get(389376))
                    {
                        DataObject.DataTable.Rows[IntConstants.Get(389380)][StringTable.Get(189212)] = lookUpRow[StringTable.Get(189212)].ToString();
                        DataObject.DataTable.Rows[IntConstants.Get(389384)][StringTable.Get(184837)] = lookUpRow[StringTable.Get(184837)].ToString();
                        DataObject.DataTable.Rows[IntConstants.Get(389388)][StringTable.Get(189320)] = lookUpRow[StringTable.Get(189320)].ToString();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; exceptions of other types propagate to
                // the caller of the handler.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);                
            }
        }

        /// <summary>
        /// Mirrors LoadCandidateDetail for candidateLookup2 and comboField15 to 17, reading the
        /// same lookup table and columns.
        /// </summary>
        private void LoadSecondaryDetail(object sender, EventArgs e)

        {

            try
            {
                comboField17.Set(GARRERIAMain, StringTable.Get(136460), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(389392), IntConstants.Get(389396) != 0);
                comboField16.Set(GARRERIAMain, StringTable.Get(136572), DataObject.DataSet, StringTable.Get(189212), StringTable.Get(915537), (ComboComType)IntConstants.Get(389400), IntConstants.Get(389404) != 0);
                comboField15.Set(GARRERIAMain, StringTable.Get(136485), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(915574), (ComboComType)IntConstants.Get(389408), IntConstants.Get(389412) != 0);
                System.Data.DataRow lookUpRow = candidateLookup2.EditValue == null ? null : DataObject.DataSet.Tables[StringTable.Get(136485)].Rows.Find(candidateLookup2.EditValue.ToString());

                if (lookUpRow != null)
                {
                    comboField16.ComboBox.EditValue = lookUpRow[StringTable.Get(189212)].ToString();
                    comboField17.ComboBox.EditValue = lookUpRow[StringTable.Get(184837)].ToString();
                    comboField15.ComboBox.EditValue = lookUpRow[StringTable.Get(189320)].ToString();

                    if ((int)DataObject.DataTable.Rows[IntConstants.Get(389416)].RowState == IntConstants.Get(389420))
                    {
                        // Unlike the first handler, the values go into three other columns of the
                        // data row, so the secondary selection is stored apart from the primary
                        // one.
                        DataObject.DataTable.Rows[IntConstants.Get(389424)][StringTable.Get(936113)] = lookUpRow[StringTable.Get(189212)].ToString();
                        DataObject.DataTable.Rows[IntConstants.Get(389428)][StringTable.Get(936080)] = lookUpRow[StringTable.Get(184837)].ToString();
                        DataObject.DataTable.Rows[IntConstants.Get(389432)][StringTable.Get(943089)] = lookUpRow[StringTable.Get(189320)].ToString();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Event handlers for a detail-edit form that keep the record's ID fields and the primary text
 * box's input mask in step with several combo boxes. Once a new record is on screen, a mask is
 * spliced from a cached mask, the process table and a combo value. Each combo handler writes its
 * value into the data object and, for an unsaved row, reapplies a mask built from the data
 * object's auto ID. Lookup and maintenance buttons pass work to the control that raised them, and
 * the product-line combo refills a dependent combo and presets ComboBox9. Errors in handlers go to
 * the shared exception manager rather than escaping.
 */
using System;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace GARRERIA.ShareUI.Acc
{
    public sealed partial class FrmDm_Pr_Detail_EditDetail : FrmDataEditDetail
    {
        private void OnNewRecordShown(object sender, EventArgs e)
        {
            try
            {
                if (FlagNew)
                {
                    #region OnNewRecordShown
                    // The system variable is cast straight to int; a value of zero or less skips
                    // the whole splice step below.
                    int charLen = (int)GARRERIAMain.SystemVars.GetSystemVar(GARRERIAConst.CAMERA_CHAR_LENGTH);

                    if (charLen > 0)
                    {
                        var dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(@"SELECT * FROM Pr_ProductProcess"), "Pr_ProductProcess");
                        if (dt.Rows.Count > 0)
                        {
                            // The splice offset starts at 3, and each process row whose
                            // ProductProcessID is below charLen adds its DifLength to it.
                            int nextLen = 3;
                            foreach (DataRow drPrDetail in dt.Rows)
                            {
                                if ((int)drPrDetail["ProductProcessID"] < charLen)
                                {
                                    nextLen += (int)drPrDetail["DifLength"];
                                }
                            }
                            // Example: charLen 2 and one row with ID 1 and DifLength 4 give
                            // nextLen 7, so the cached mask must be longer than 9 characters.
                            if (editMaskCache.Length > nextLen + charLen)
                            {
                                // Keeps the first nextLen characters, puts the ComboBox2 value in
                                // place of the next charLen characters, then keeps the rest; with
                                // 7 and 2 that is characters 0 to 6, the combo text, then
                                // characters 9 onward.
                                PrimaryText.Textbox.Properties.Mask.EditMask = editMaskCache.Substring(0, nextLen) + ComboBox2.ComboBox.EditValue?.ToString() + editMaskCache.Substring(nextLen + charLen);
                            }
                        }
                    }

                    // Only a row still in the Added state, not yet saved, gets its process ID and
                    // mask reset here.
                    if (DataObject.DataTable.Rows[0].RowState == System.Data.DataRowState.Added)
                    {
                        DataObject.SetValue(Pr_Product_Error_Details_Const.PRPRODUCTPROCESSID, ComboBox2.ComboBox.EditValue.ToString());
                        // This call replaces the EditMask spliced above with a mask built from the
                        // auto ID, or turns masking off if that ID is empty.
                        ApplyEditMask(DataObject.GetAutoID());
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnStatusComboChanged(object sender, EventArgs e)
        {
            try
            {
                if (FlagNew)
                {
                    #region OnStatusComboChanged

                    // Only new records pick up the combo value; existing records keep their stored
                    // ID when this combo changes.
                    DataObject.SetValue(Pr_Product_Error_Details_Const.PRPRODUCTERRDETAILID, ComboBox8.ComboBox.EditValue.ToString());
                    if (DataObject.DataTable.Rows[0].RowState == System.Data.DataRowState.Added)
                        ApplyEditMask(DataObject.GetAutoID());
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnCategoryComboChanged(object sender, EventArgs e)
        {
            try
            {
                if (FlagNew)
                {
                    #region OnCategoryComboChanged

                    DataObject.SetValue(Dm_Pr_Error_Solution_Const.DMPRERRORSOLUTIONID, ComboBox11.ComboBox.EditValue.ToString());

                    if (DataObject.DataTable.Rows[0].RowState == System.Data.DataRowState.Added)
                        ApplyEditMask(DataObject.GetAutoID());
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnTypeComboChanged(object sender, EventArgs e)
        {
            try
            {
                if (FlagNew)
                {
                    #region OnTypeComboChanged

                    DataObject.SetValue(Dm_Pr_Error_Type_Const.DMPRERRORTYPEID, ComboBox9.ComboBox.EditValue.ToString());

                    if (DataObject.DataTable.Rows[0].RowState == System.Data.DataRowState.Added)
                        ApplyEditMask(DataObject.GetAutoID());
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Printing runs only when row 0 is valid, and passes that row's PRDATE and NO values as
        /// strings to a modal print form.
        /// </summary>
        public override void PrintRecord()
        {
            if (DataObject.IsValidRow(0))
            {
                var frm = new FrmPrint_PrDetail(GARRERIAMain, DataObject.GetValue(PrDetails_Const.PRDATE).ToString(), DataObject.GetValue(PrDetails_Const.NO).ToString());
                var result = frm.ShowDialog();
            }
        }

        /// <summary>
        /// The sender must be a GARRERIANameIDCom, since the cast fails for any other control and
        /// the error then goes to the exception manager.
        /// </summary>
        private void OnMaintenanceClicked(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnLookupClicked(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Switches the primary text box between regex masking on a non-empty auto ID and no
        /// masking at all.
        /// </summary>
        private void ApplyEditMask(string autoid)
        {
            if (autoid != string.Empty)
            {
                PrimaryText.Textbox.Properties.Mask.AutoComplete = AutoCompleteType.Strong;
                // Under MaskType.RegEx the auto ID string is read as a regular expression, so its
                // characters decide what the box accepts.
                PrimaryText.Textbox.Properties.Mask.EditMask = autoid;
                PrimaryText.Textbox.Properties.Mask.UseMaskAsDisplayFormat = true;
                // Blank mask positions are ignored and the mask doubles as the display format, so
                // a partly typed value still shows in mask form.
                PrimaryText.Textbox.Properties.Mask.IgnoreMaskBlank = true;
                PrimaryText.Textbox.Properties.ValidateOnEnterKey = true;
                PrimaryText.Textbox.Properties.Mask.MaskType = MaskType.RegEx;
                return;
            }

            PrimaryText.Textbox.Properties.Mask.AutoComplete = AutoCompleteType.None;
            PrimaryText.Textbox.Properties.Mask.EditMask = string.Empty;
            PrimaryText.Textbox.Properties.Mask.UseMaskAsDisplayFormat = false;
            PrimaryText.Textbox.Properties.Mask.IgnoreMaskBlank = false;
            PrimaryText.Textbox.Properties.ValidateOnEnterKey = false;
            // With no auto ID the mask type is set to None, so masking is turned off.
            PrimaryText.Textbox.Properties.Mask.MaskType = MaskType.None;
        }

        /// <summary>
        /// Refills ComboBox10 from the chosen product line and, when a matching process row exists,
        /// sets ComboBox9 to that row's process ID.
        /// </summary>
        private void OnLookupComboChanged(object sender, EventArgs e)
        {
            // An empty combo gives an empty ID, so nothing below runs.
            string productlineid = ComboBox7.ComboBox.EditValue?.ToString() ?? string.Empty;

            if (productlineid != string.Empty)
            {
                // The product-line ID is put into the CWHERE_MC filter as a number, and the
                // refilled combo is tied to the DMPRMCLASSID column of the CURRENT table.
                ComboBox10.Set(GARRERIAMain, Dm_Pr_Mclass_Const.AUTOID, GARRERIAConvert.Substitute(Pr_Products_Const.CWHERE_MC, productlineid, GARRERIAStringFormat.Number), DataObject.DataSet, Pr_Products_Const.CURRENT, Pr_Products_Const.DMPRMCLASSID, GARRERIANameType.LONG);

                DataRow dr = ObjectBase.GetRowByID(GARRERIAMain, Pr_Processes_Const.CURRENT, Pr_Processes_Const.FRMEDITDT, productlineid);
                // With no matching process row, ComboBox9 keeps its current value.
                if (dr != null)
                {
                    ComboBox9.ComboBox.EditValue = dr[Pr_Processes_Const.PRPROCESSID];
                }
            }
        }

        /// <summary>
        /// Table loading is handed entirely to the data object.
        /// </summary>
        public override void LoadDm(string tablename)
        {

            DataObject.LoadOtherDm(tablename);

        }
    }
}

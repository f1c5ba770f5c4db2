/*
 * Event handlers for the item edit form that keep a new item's fields in step with each other.
 * Each combo change handler acts only while row 0 of DataObject is a newly added row: it copies
 * the combo's value into a column and passes DataObject.GetAutoID() to WriteItemIDNew. The
 * category handler and the description handler also rebuild the long name from two lookups and the
 * description. Picking an existing item copies its values into the new row but keeps the row's own
 * key. The copy and replicate handlers look up the next number by key, then UpdateCodeFields
 * assembles the code, with isLoadingRow keeping them quiet while a row is being copied.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
namespace GARRERIA.ShareUI.Acc
{
    public sealed partial class FrmDm_Item_EditDetail : FrmDataEditDetail{

		#region ---------- Events ----------
        /// <summary>
        /// Acts only on an added row, so changing the category of a saved item leaves its stored
        /// type, ID and name untouched. Any exception goes to the shared exception manager rather
        /// than out of the event.
        /// </summary>
        private void HandleCategoryChanged(object sender, EventArgs e) 
        {
            try
            {
                if (DataObject.IsValidRow(0))
                {
                    switch (DataObject.DataTable.Rows[0].RowState)
                    {
                        case DataRowState.Added:
                            {
                                DataObject.SetValue(cpItemTypeID, this.CategoryCombo.ComboBox.EditValue.ToString());
                                WriteItemIDNew(DataObject.GetAutoID());
                                // Category is the first part of the composite name, so the name is
                                // rebuilt here as well as when the description changes.
                                BuildCompositeName();
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same pattern as the category handler, but writes ComboSubjectTwo's value into cpUnitID
        /// and leaves the name alone.
        /// </summary>
        private void HandleGroupChanged(object sender, EventArgs e)
        {
            try
            {
                if (DataObject.IsValidRow(0))
                {
                    switch (DataObject.DataTable.Rows[0].RowState)
                    {
                        case DataRowState.Added:
                            {
                                DataObject.SetValue(cpUnitID, this.ComboSubjectTwo.ComboBox.EditValue.ToString());
                                WriteItemIDNew(DataObject.GetAutoID());
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Writes ComboSubjectOne's value into cpOrigin for an added row, then regenerates the ID;
        /// the name is not rebuilt.
        /// </summary>
        private void HandleSubTypeChanged(object sender, EventArgs e)
        {
            try
            {
                if (DataObject.IsValidRow(0))
                {
                    switch (DataObject.DataTable.Rows[0].RowState)
                    {
                        case DataRowState.Added:
                            {
                                DataObject.SetValue(cpOrigin, this.ComboSubjectOne.ComboBox.EditValue.ToString());
                                WriteItemIDNew(DataObject.GetAutoID());
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Writes ComboRegionThree's value into cpItemModelID for an added row and regenerates the
        /// ID; the name part for the model is read from ComboRegionOne instead.
        /// </summary>
        private void HandleStatusChanged(object sender, EventArgs e)
        {
            try
            {
                if (DataObject.IsValidRow(0))
                {
                    switch (DataObject.DataTable.Rows[0].RowState)
                    {
                        case DataRowState.Added:
                            {
                                DataObject.SetValue(cpItemModelID, this.ComboRegionThree.ComboBox.EditValue.ToString());
                                WriteItemIDNew(DataObject.GetAutoID());
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Skips the rebuild unless the description editor reports a change.
        /// </summary>
        private void HandleDescriptionChanged(object sender, EventArgs e)
        {
            if (DescriptionEdit.IsChanged)
            {
                BuildCompositeName();
            }
        }
        /// <summary>
        /// Does nothing unless the UseLongName system flag is set and both the category and
        /// ComboRegionOne have a non-empty value. The name is the category lookup, SIGN.SPACE, the
        /// lookup of ComboRegionOne's value in the cpItemModelID table, SIGN.SPACE, then the
        /// description; with lookups "Shirt" and "Slim" and description "Blue" and a space as
        /// SIGN.SPACE, the name becomes "Shirt Slim Blue".
        /// </summary>
        private void BuildCompositeName()
        {
            if ((bool)GARRERIAMain.SystemVars[SysVars.UseLongName])
            {
                if (CategoryCombo.ComboBox.EditValue.ToString() != string.Empty)
                {
                    if (ComboRegionOne.ComboBox.EditValue.ToString() != string.Empty)
                    {
                        this.NameEdit.Textbox.EditValue = GARRERIAMain.TableManager.ConTableArr(DataObject.DataSet.Tables[cpItemTypeID], cpItemTypeID, this.CategoryCombo.ComboBox.EditValue.ToString()) + SIGN.SPACE
                                                                   + GARRERIAMain.TableManager.ConTableArr(DataObject.DataSet.Tables[cpItemModelID], cpItemModelID, this.ComboRegionOne.ComboBox.EditValue.ToString()) + SIGN.SPACE
                                                                   + DescriptionEdit.Textbox.EditValue.ToString();
                    }

                }

            }
        }

        /// <summary>
        /// Only for a new record: lets the user pick an existing item from a list and uses it as a
        /// template for the current row.
        /// </summary>
        private void HandleNewItemSelected(object sender, EventArgs e)
        {
            if (FlagNew)
            {
                FrmDm_Item_List frm = new FrmDm_Item_List(GARRERIAMain, DataObject.dmItem);
                DialogResult result = frm.ShowDialog();

                if (frm.DialogResult == DialogResult.OK)
                {
                    // Re-reads the full row by its auto key, because the dialog's RetRow is used
                    // only for that key.
                    DataRow row_Selected = ObjectBase.GetRowByID(GARRERIAMain, DataObject.dmItem,
                                                              Constant.DATABASE.USE_KEY_AUTO,
                                                              frm.RetRow[Constant.DATABASE.USE_KEY_AUTO].ToString());
                    if (row_Selected != null)
                    {
                        // Raised while values are copied so that SaveAndIncrement and
                        // SaveAndReplicate, if raised meanwhile, return at once instead of
                        // recomputing keys from half-copied data.
                        isLoadingRow = true;
                        // The current row's own key is saved first because overwriting ItemArray
                        // replaces every column, key included.
                        string strOwnKey = DataObject.DataTable.Rows[0][Constant.DATABASE.USE_KEY_AUTO].ToString();
                        DataObject.DataTable.Rows[0].ItemArray = (Object[])row_Selected.ItemArray.Clone();
                        DataObject.SetValue(Constant.DATABASE.USE_KEY_AUTO,
                                            strOwnKey);
                        // Resets both flags to 0 and unchecks both boxes so the copied row does
                        // not carry the template's copy or replicate state.
                        DataObject.SetValue(Constant.DATABASE.TABLE_KEY, 0);
                        DataObject.SetValue(Constant.DATABASE.EDIT_VALUE, 0);
                        CopyCheck.CheckBox.Checked = false;
                        ReplicateCheck.CheckBox.Checked = false;
                        EndScreenEdit();
                        isLoadingRow = false;
                    }
                }
            }

        }

        /// <summary>
        /// When the copy box is checked and the key text is not empty, regenerates the ID, then
        /// asks the database for the value matching the key in the USE_KEY_AUTO column.
        /// </summary>
        private void SaveAndIncrement(object sender, EventArgs e)
        {
            try
            {
                if (isLoadingRow)
                {
                    return;
                }
                EndScreenEdit();
                if (CopyCheck.CheckBox.Checked)
                {

                    // An empty key gives nothing to look up, so only the code fields are
                    // refreshed.
                    if (this.KeyEdit.Textbox.EditValue.ToString().Trim() != string.Empty)
                    {
                        WriteItemIDNew(((ObjectBase)DataObject).GetAutoID());

                        string strSql = FTSSQL.SQL_SELECT_TABLE(Constant.DATABASE.APP, DataObject.dmItem,
                                                                Constant.DATABASE.USE_KEY_AUTO, this.KeyEdit.Textbox.EditValue.ToString().Trim().Replace("'", "''"), Constant.DATABASE.ZERO_INTEGER);


                        object objVal = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(strSql));
                        // A found value is incremented: a result of 41 stores 42 in USE_KEY_AUTO
                        // and sets TABLE_KEY to zero; with no result, TABLE_KEY is set to one
                        // instead and the code is still refreshed.
                        if (objVal != null && objVal != DBNull.Value)
                        {
                            DataObject.SetValue(Constant.DATABASE.USE_KEY_AUTO, Convert.ToInt32(objVal) + 1);
                            DataObject.SetValue(Constant.DATABASE.TABLE_KEY, Constant.DATABASE.ZERO_INTEGER);
                            UpdateCodeFields();
                            return;
                        }
                        DataObject.SetValue(Constant.DATABASE.TABLE_KEY, Constant.DATABASE.ONE_INTEGER);
                    }
                }
                UpdateCodeFields();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Mirrors SaveAndIncrement for the replicate box, but looks up and increments the
        /// USE_KEY_SHORT column and records the outcome in EDIT_VALUE, one when a value was found
        /// and zero when not.
        /// </summary>
        private void SaveAndReplicate(object sender, EventArgs e)
        {
            try
            {
                if (isLoadingRow)
                {
                    return;
                }
                EndScreenEdit();
                if (ReplicateCheck.CheckBox.Checked)
                {

                    if (this.KeyEdit.Textbox.EditValue.ToString().Trim() != string.Empty)
                    {
                        WriteItemIDNew(((ObjectBase)DataObject).GetAutoID());

                        string strSql = FTSSQL.SQL_SELECT_TABLE(Constant.DATABASE.APP, DataObject.dmItem,
                                                                Constant.DATABASE.USE_KEY_SHORT, this.KeyEdit.Textbox.EditValue.ToString().Trim().Replace("'", "''"), Constant.DATABASE.ZERO_INTEGER);


                        object objVal = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(strSql));
                        if (objVal != null && objVal != DBNull.Value)
                        {
                            DataObject.SetValue(Constant.DATABASE.USE_KEY_SHORT, Convert.ToInt32(objVal) + 1);
                            DataObject.SetValue(Constant.DATABASE.EDIT_VALUE, Constant.DATABASE.ONE_INTEGER);
                            UpdateCodeFields();
                            return;
                        }
                        DataObject.SetValue(Constant.DATABASE.EDIT_VALUE, Constant.DATABASE.ZERO_INTEGER);
                    }
                }
                UpdateCodeFields();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Builds the code only when the trimmed key has exactly DEFAULT_NEW_NUMBER characters;
        /// otherwise the code is left as it was. The code is a slice of the key at START_USE_KEY,
        /// the sequence left-padded with SIGN.ZERO to FIVE_INTEGER characters, the number padded to
        /// NUMBER_UNIT_LENGTH, and a slice of the key at NUMBER_WEIGHT. If FIVE_INTEGER is 5 and
        /// SIGN.ZERO is '0', a sequence of 42 contributes "00042".
        /// </summary>
        private void UpdateCodeFields()
        {
            EndScreenEdit();
            String strResult = KeyEdit.Textbox.EditValue.ToString().Trim();
            if ((strResult).Length == Constant.DMNUMBER.DEFAULT_NEW_NUMBER)
            {
                this.CodeEdit.Textbox.EditValue = strResult.Substring(Constant.DMNUMBER.START_USE_KEY,
                                                                            Constant.DMNUMBER.LENGTH_USE_KEY) +
                                                           ((Object)SequenceEdit.NumericTextBox.EditValue).ToString().Trim()
                                                                                      .PadLeft(Constant.DATABASE.FIVE_INTEGER, Constant.SIGN.ZERO) +
                                                           ((Object)NumberEdit.NumericTextBox.EditValue).ToString().Trim()
                                                                                      .PadLeft(Constant.DMNUMBER.NUMBER_UNIT_LENGTH,
                                                                                               Constant.SIGN.ZERO) +
                                                           strResult.Substring(Constant.DMNUMBER.NUMBER_WEIGHT,
                                                                               Constant.DMNUMBER.LENGTH_WEIGHT);
            }
        }

        /// <summary>
        /// Only for a new record with the alternate code field shown: copies the code into it, and
        /// fills ComboRegionFour from the DEFAULT_ITEM_MODEL_ID system value when that combo is
        /// null or blank.
        /// </summary>
        private void InitializeCodeDefault(object sender, EventArgs e)
        {
            try
            {
                if (FlagNew)
                {
                    if (this.AltCodeEdit.Visible)
                    {
                        this.AltCodeEdit.Textbox.EditValue = this.CodeEdit.Textbox.EditValue;

                        if (((object)this.ComboRegionFour.ComboBox.EditValue) == null ||
                            this.ComboRegionFour.ComboBox.EditValue.ToString().Trim() == string.Empty)
                        {
                            this.ComboRegionFour.ComboBox.EditValue =
                                GARRERIAMain.SystemVars[Constant.DATABASE.DEFAULT_ITEM_MODEL_ID];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same as InitializeCodeDefault but copies the name into the display name field; both
        /// handlers fill ComboRegionFour the same way when it is blank.
        /// </summary>
        private void InitializeNameDefault(object sender, EventArgs e)
        {
            try
            {
                if (FlagNew)
                {
                    if (this.DisplayNameEdit.Visible)
                    {
                        this.DisplayNameEdit.Textbox.EditValue = this.NameEdit.Textbox.EditValue;

                        if (((object)this.ComboRegionFour.ComboBox.EditValue) == null ||
                            this.ComboRegionFour.ComboBox.EditValue.ToString().Trim() == string.Empty)
                        {
                            this.ComboRegionFour.ComboBox.EditValue =
                                GARRERIAMain.SystemVars[Constant.DATABASE.DEFAULT_ITEM_MODEL_ID];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


		#endregion

    }
}

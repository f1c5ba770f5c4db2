/*
 * Manages the item edit-detail form's related list forms, its save path and its control events,
 * all working on row 0 of DataObject. For rows that already exist, the barcode, component and
 * conversion list forms are created once, keyed by the item code. The three form fields are shared
 * state: OnClosed, NewRecord and CopyRecord close them, and the last two also reset them to null
 * so they can be built again. Before saving, the barcode text is pushed onto the DmItem. After a
 * new record is saved, an image form may be opened by reflection. The event handlers recompute
 * prices, store an image, switch the code mask and write field values on newly added rows.
 */
namespace GARRERIA.ShareUI.Acc
{
    using System;
    using System.IO;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Reflection;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Controls;


    /// <summary>
    /// Dm_Item_EditDetail
    /// </summary>
    public sealed partial class FrmDm_Item_EditDetail : FrmDataEditDetail
    {
        #region Override

        /// <summary>
        /// ProcessRelationOnShow
        /// </summary>
        private void ProcessTabRelationOnShow()
        {
            // Each of the three blocks needs a valid row whose state is neither Detached nor
            // Added, so a list form is only built for a row that exists in the table and is not a
            // pending insert.
            if (DataObject.IsValidRow())
            {
                if (DataObject.DataTable.Rows[0].RowState != DataRowState.Detached && DataObject.DataTable.Rows[0].RowState != DataRowState.Added)
                {
                    // The null check builds each list form at most once per record.
                    // NewRecordOrCopyRecord sets the field back to null so the next show builds it
                    // again for the current item.
                    if (barcodeListForm == null)
                    {
                        // The item code is read once, when the form is created. A later edit to
                        // the code does not reach this list form until the field is reset.
                        barcodeListForm = new FrmDm_Item_Barcode_List(GARRERIAMain, DataObject.GetValue(DmItem.Fields.Item_Code).ToString());
                        ShowDmItemBarcode();
                    }
                }
            }

            if (DataObject.IsValidRow())
            {
                if (DataObject.DataTable.Rows[0].RowState != DataRowState.Detached && DataObject.DataTable.Rows[0].RowState != DataRowState.Added)
                {
                    if (componentListForm == null)
                    {
                        componentListForm = new FrmDm_Item_Component_List(GARRERIAMain, DataObject.GetValue(DmItem.Fields.Item_Code).ToString());
                        ShowDmItemComponent();
                    }
                }
            }

            if (DataObject.IsValidRow())
            {
                if (DataObject.DataTable.Rows[0].RowState != DataRowState.Detached && DataObject.DataTable.Rows[0].RowState != DataRowState.Added)
                {
                    if (conversionListForm == null)
                    {
                        conversionListForm = new FrmDm_Item_Conversion_List(GARRERIAMain, DataObject.GetValue(DmItem.Fields.Item_Code).ToString());
                        ShowDmItemConversion();
                    }
                }
            }
        }


        /// <summary>
        /// UpdateAndClose
        /// </summary>
        public override void UpdateAndClose()
        {
            // This runs only when barcode text is present. The name is set to empty and then back
            // to its old value, so it ends unchanged but goes through the editor's value path
            // twice before EndScreenEdit runs.
            if (barcodeText.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                var oldValue = NameEdit.Textbox.EditValue.ToString();

                NameEdit.Textbox.EditValue = string.Empty;
                NameEdit.Textbox.EditValue = oldValue;

                EndScreenEdit();
            }

            // The base save-and-close runs in every case, whether or not the name step above ran.
            base.UpdateAndClose();
        }


        /// <summary>
        /// UpdateRecords
        /// </summary>
        public override void UpdateRecord()
        {
            // The new-record flag and the code, name and class values are copied before
            // base.UpdateRecord runs. The image step afterwards uses only these copies.
            var isNewRecord = false;
            var itemCode = string.Empty;
            var itemName = string.Empty;
            var itemClassID = string.Empty;

            if (FlagNew == true)
            {
                isNewRecord = true;
                itemCode = CodeEdit.Textbox.EditValue.ToString().Trim();
                itemName = NameEdit.Textbox.EditValue.ToString().Trim();
                itemClassID = ComboKindOne.ComboBox.EditValue.ToString().Trim();
            }

            var itemObject = (DmItem)DataObject;
            // The barcode is set on the DmItem before the base save, so the save sees it. It is
            // not trimmed here, unlike the three values above.
            itemObject.Barcode = barcodeText.Textbox.EditValue.ToString();

            base.UpdateRecord();

            if (isNewRecord)
            {
                // The image step has three gates: the record must be new, the system variable must
                // be true, and the library must exist in the application path. If any gate fails,
                // the save simply ends.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar(SystemConstant.KeyAutoGenImageItem))
                {
                    if (File.Exists(GARRERIA.Base.Utilities.Functions.GetPathName() + "GARRERIA.ShareBusiness.dll"))
                    {
                        var assembly = System.Reflection.Assembly.LoadFile(GARRERIA.Base.Utilities.Functions.GetPathName() + "GARRERIA.ShareBusiness.dll");

                        System.Type classType2 = assembly.GetType("GARRERIA.ShareUI.Inv.FrmDm_Item_AutoGenImage");

                        // The constructor is matched by exact parameter types: the main object's
                        // runtime type, then three strings. GetConstructor returns null when
                        // nothing matches, and the form is then skipped without notice.
                        System.Type[] ctorParams = new System.Type[4];
                        ctorParams[0] = GARRERIAMain.GetType();
                        ctorParams[1] = typeof(string);
                        ctorParams[2] = typeof(string);
                        ctorParams[3] = typeof(string);

                        Type[] argsType = ctorParams;
                        ConstructorInfo ctor2 = classType2.GetConstructor(argsType);
                        if (ctor2 != null)
                        {
                            // The arguments go in the order name, code, class ID, taken from the
                            // copies made before the save.
                            var objArray1 = new object[4];
                            objArray1[0] = GARRERIAMain;
                            objArray1[1] = itemName;
                            objArray1[2] = itemCode;
                            objArray1[3] = itemClassID;

                            var argsArray2 = objArray1;

                            Form frmImage = (Form)ctor2.Invoke(argsArray2);
                            // The form is shown modally, so UpdateRecord does not return until the
                            // user closes it.
                            frmImage.ShowDialog();
                        }
                    }
                }
            }
        }


        #endregion Override

        #region Override

        protected override void OnClosed(EventArgs e)
        {
            // The base close runs first. Each list form is then closed in its own try block, so a
            // failure closing one does not stop the others, and all such exceptions are discarded.
            base.OnClosed(e);

            try
            {
                if (barcodeListForm != null)
                {
                    barcodeListForm.Close();
                }
            }
            catch (Exception) { }

            try
            {
                if (componentListForm != null)
                {
                    componentListForm.Close();
                }
            }
            catch (Exception) { }

            try
            {
                if (conversionListForm != null)
                {
                    conversionListForm.Close();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// These two handlers only pass the field button clicks on to GroupNameIdCombo.
        /// </summary>
        private void ccbIs_Item_Ctrl_Detail_Ma_MaClicked(object sender, EventArgs e)
        {
            GroupNameIdCombo.ProcessMa();
        }

        private void ccbIs_Item_Ctrl_Detail_Ma_LookupClicked(object sender, EventArgs e)
        {
            GroupNameIdCombo.ProcessLookup();
        }

        private void numPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The price is recalculated only when the editor reports a change and the row is
                // valid. EndEdit runs before and after the DmItem calculation. Any exception goes
                // to the exception manager and does not leave the event.
                if (NumericDecimalThree.IsChanged)
                {
                    if (this.DataObject.IsValidRow())
                    {
                        EndEdit();
                        ((DmItem)this.DataObject).CalculatePrice(System.Convert.ToDecimal(NumericDecimalThree.NumericTextBox.EditValue));
                        EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// This handler has no IsChanged guard, so every change of the checkbox recalculates. It
        /// uses the boolean CalculatePrice overload with the current checked state.
        /// </summary>
        private void chkOf_IsVat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DataObject.IsValidRow())
                {
                    EndEdit();
                    ((DmItem)this.DataObject).CalculatePrice(checkTaxable.CheckBox.Checked);
                    EndEdit();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// This mirrors the price handler, but it passes the second numeric editor's value to
        /// CalculateVatPrice.
        /// </summary>
        private void numPriceVat_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (NumericDecimalTwo.IsChanged)
                {
                    if (this.DataObject.IsValidRow())
                    {
                        EndEdit();
                        ((DmItem)this.DataObject).CalculateVatPrice(System.Convert.ToDecimal(NumericDecimalTwo.NumericTextBox.EditValue));
                        EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void picImage_Click(object sender, EventArgs e)
        {
            // Nothing happens on an invalid row. Cancelling the dialog returns before the picture
            // box or the row is touched.
            if (DataObject.IsValidRow())
            {
                System.Drawing.Image image = null;

                OpenFileDialog of = new OpenFileDialog();
                of.Filter = "Image Files(*.JPG;*.jpeg;*.gif;*.bmp;*.png)|*.JPG;*.jpeg;*.gif;*.bmp;*.png";
                of.FilterIndex = 0;

                if (of.ShowDialog() == DialogResult.OK)
                {
                    FileInfo finfo = new FileInfo(of.FileName);
                    // Image.FromFile keeps the chosen file open for as long as the image object
                    // lives.
                    image = Image.FromFile(of.FileName);
                }
                else
                {
                    return;
                }

                // The same image object is shown in the picture box and converted to bytes for the
                // Image field of row 0.
                itemPicture.Image = image;

                DataObject.SetValue(0, DmItem.Fields.Image, imageToByteArray(image));
            }
        }

        /// <summary>
        /// The image is turned into a byte array with System.Drawing.ImageConverter, which is the
        /// form stored in the row's Image field.
        /// </summary>
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            System.Drawing.ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(imageIn, typeof(byte[]));
        }

        /// <summary>
        /// The maker and supplier handlers below only pass their clicks on to NameIdPickerTwo and
        /// NameIdPickerThree.
        /// </summary>
        private void txtMaker_ID_MaClicked(object sender, EventArgs e)
        {
            NameIdPickerTwo.ProcessMa();
        }

        private void txtMaker_ID_LookupClicked(object sender, EventArgs e)
        {
            NameIdPickerTwo.ProcessLookup();
        }

        private void txtSupplierID_MaClicked(object sender, EventArgs e)
        {
            NameIdPickerThree.ProcessMa();
        }

        private void txtSupplierID_LookupClicked(object sender, EventArgs e)
        {
            NameIdPickerThree.ProcessLookup();
        }
        public override void NewRecord()
        {
            // The base creates the record first. The related tabs and list forms are then reset,
            // so they do not keep showing the previous item.
            base.NewRecord();
            NewRecordOrCopyRecord();
        }

        public override void CopyRecord()
        {
            // Same order as NewRecord: the base copy runs first, then the reset.
            base.CopyRecord();
            NewRecordOrCopyRecord();
        }

        private void NewRecordOrCopyRecord()
        {
            // The tab contents are cleared before each list form is closed and set to null. The
            // new row is in Added state, so ProcessTabRelationOnShow builds nothing for it until
            // the row is saved.
            this.barcodeTab.Controls.Clear();
            this.componentTab.Controls.Clear();
            this.componentTabPage.Controls.Clear();
            this.conversionTabPage.Controls.Clear();

            if (barcodeListForm != null)
            {
                barcodeListForm.Close();
            }
            barcodeListForm = null;

            if (componentListForm != null)
            {
                componentListForm.Close();
            }
            componentListForm = null;

            if (conversionListForm != null)
            {
                conversionListForm.Close();
            }
            conversionListForm = null;
        }

        private void ChangeItemCtrlMask(string mask)
        {
            // A mask that is empty or all whitespace removes masking: no auto-complete, an empty
            // edit mask and the Simple type. Any other mask is used as a regular-expression mask.
            // Each boolean property is set by comparing the enum's integer value with 1.
            if (mask.Trim() != string.Empty)
            {
                CodeEdit.Textbox.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)(Int32)GARRERIAMask.AutoCompleteType.AUTOCOMPLETE_TYPE_ONLY_TARGET;
                CodeEdit.Textbox.Properties.Mask.EditMask = mask;
                CodeEdit.Textbox.Properties.Mask.UseMaskAsDisplayFormat = (Int32)GARRERIAMask.SuggestUseMaskAsDisplayFormat.YES == 1;
                CodeEdit.Textbox.Properties.Mask.IgnoreMaskBlank = (Int32)GARRERIAMask.SuggestIgnoreMaskBlankDefault.YES == 1;
                CodeEdit.Textbox.Properties.ValidateOnEnterKey = (Int32)GARRERIAMask.SuggestValidateOnEnterKey.YES == 1;
                CodeEdit.Textbox.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)(Int32)GARRERIAMask.MaskType.REG_EX;

                // Only for a new record with a visible alternate code editor, the code is copied
                // into it. The combo is filled from the CodeVatRateDefault system variable only
                // when it is null or blank, so a value the user already chose is kept.
                if (this.FlagNew == true)
                {
                    if (AltCodeEdit.Visible)
                    {
                        this.AltCodeEdit.Textbox.EditValue = this.CodeEdit.Textbox.EditValue;

                        if (this.ComboRegionFour.ComboBox.EditValue == null || this.ComboRegionFour.ComboBox.EditValue.ToString().Trim() == "")
                        {
                            this.ComboRegionFour.ComboBox.EditValue = this.GARRERIAMain.SystemVars.GetSystemVar(SystemConstant.CodeVatRateDefault);
                        }
                    }
                }
            }
            else
            {
                CodeEdit.Textbox.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)(Int32)GARRERIAMask.AutoCompleteType.AUTOCOMPLETE_TYPE_NONE;
                CodeEdit.Textbox.Properties.Mask.EditMask = string.Empty;
                CodeEdit.Textbox.Properties.Mask.UseMaskAsDisplayFormat = (Int32)GARRERIAMask.SuggestUseMaskAsDisplayFormat.NO == 1;
                CodeEdit.Textbox.Properties.Mask.IgnoreMaskBlank = (Int32)GARRERIAMask.SuggestIgnoreMaskBlankDefault.NO == 1;
                CodeEdit.Textbox.Properties.ValidateOnEnterKey = (Int32)GARRERIAMask.SuggestValidateOnEnterKey.NO == 1;
                CodeEdit.Textbox.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)(Int32)GARRERIAMask.MaskType.Simple;
            }
        }

        /// <summary>
        /// DmItem.ItemClassChanged receives row 0 and the combo value. Only rows in Added state get
        /// a new code mask from GetAutoID.
        /// </summary>
        private void ItemClassChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DataObject.IsValidRow())
                {
                    ((DmItem)this.DataObject).ItemClassChanged(this.DataObject.DataTable.Rows[0], ((object)ComboPrimary.ComboBox.EditValue).ToString());

                    if (this.DataObject.DataTable.Rows[0].RowState == DataRowState.Added)
                    {
                        ChangeItemCtrlMask(((DmItem)this.DataObject).GetAutoID());
                    }

                    // The generated barcode replaces the text only when it is not empty. An empty
                    // result keeps whatever barcode is already shown.
                    string itemBarcode = ((DmItem)this.DataObject).GenerateBarcode();

                    if (itemBarcode != string.Empty)
                    {
                        this.barcodeText.Textbox.EditValue = itemBarcode;
                    }
                }

                // EndEdit runs even when the row is not valid.
                EndEdit();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void txtItemCode_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.DataObject.IsValidRow())
                {
                    // This applies only to rows in Added state when the SKU editor reports a
                    // change. The item code is written first, so GetAutoID sees the new value when
                    // the mask is rebuilt.
                    if (this.DataObject.DataTable.Rows[0].RowState == DataRowState.Added)
                    {
                        if (skuText.IsChanged)
                        {
                            DataObject.SetValue(DmItem.Fields.Item_Code, ((object)skuText.Textbox.EditValue).ToString());
                            ChangeItemCtrlMask(DataObject.GetAutoID());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void txtCost_Method_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DataObject.IsValidRow())
                {
                    // On an added row, the cost method from the combo is written to the row, and
                    // then the code mask is rebuilt from GetAutoID.
                    if (this.DataObject.DataTable.Rows[0].RowState == DataRowState.Added)
                    {
                        DataObject.SetValue(DmItem.Fields.Cost_Method, ((object)ComboRegionTwo.ComboBox.EditValue).ToString());
                        ChangeItemCtrlMask(DataObject.GetAutoID());
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void txtGl_Inventory_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DataObject.IsValidRow())
                {
                    if (this.DataObject.DataTable.Rows[0].RowState == DataRowState.Added)
                    {
                        // The inventory account is written before both the mask rebuild and
                        // BuildCompositeName, so both run after the row holds the new value.
                        DataObject.SetValue(DmItem.Fields.Gl_Inventory, ((object)ComboRegionOne.ComboBox.EditValue).ToString());
                        ChangeItemCtrlMask(DataObject.GetAutoID());
                        BuildCompositeName();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion Override
    }
}

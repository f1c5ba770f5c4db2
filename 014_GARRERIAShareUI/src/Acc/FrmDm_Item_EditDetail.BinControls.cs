/*
 * Connects the item edit form's input controls to columns of the form's data object by adding one
 * WinForms data binding per control inside BinControls. Every binding uses the same target
 * property name, read from StringTable with the same number, and the same DataSet. Each binding's
 * data member joins base.DataObject.TableName with a string looked up for that control, so every
 * control points into the same table. Because the data source and table are shared, the form's
 * BindingContext gives all these controls one currency manager, and they move together to
 * whichever row is current. The base form's DataObject, with its DataSet and TableName, must be
 * set before this override runs.
 */
using System;
using System.Linq;
namespace GARRERIA.ShareUI.Acc
{
    public sealed partial class FrmDm_Item_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Adds bindings without removing any, and Control.DataBindings.Add throws
        /// ArgumentException when a control property is already bound, so a second call on the same
        /// form fails at the first line. If any single Add throws, for example because the
        /// looked-up member does not resolve to a column, the controls above it stay bound and the
        /// ones below it are left unbound. A null base.DataObject raises NullReferenceException
        /// before anything is bound.
        /// </summary>
        public override void BinControls()
        {
            // Pattern shared by every line below: target property from StringTable.Get(1025), data
            // source DataSet, and data member from StringConcatenator.Concat(TableName, lookup).
            // WinForms reads a DataSet member such as "T.C" as column C of table T, so if
            // TableName were "T" and the lookup returned ".C", the member would be "T.C". Any
            // separator therefore has to come from Concat or from the looked-up string, because
            // TableName is passed in as it is.
            this.CodeEdit.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(289251)));
            // Binds to the same table as the line above, so when the current row changes, the code
            // and name boxes show values from the same row.
            this.NameEdit.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299460)));
            // Combo boxes bind their inner ComboBox with the same property name as the text boxes,
            // so the column value reaches the combo through that one property. Nothing in this
            // method fills the combo's list of items.
            this.ComboPrimary.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(291066)));
            this.CategoryCombo.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299481)));
            // Each control gets its own lookup number, and that number is all that decides which
            // column the control shows and edits.
            this.ComboStatusA.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(49514)));
            this.ComboStatusB.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299512)));
            this.ComboKindOne.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299541)));
            // Numeric editors bind their inner NumericTextBox. The three-argument Add leaves
            // formatting disabled, so conversion between the column's type and the bound property
            // follows Binding's default behaviour.
            this.QuantityNumeric.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299564)));
            this.PriceNumeric.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299597)));
            // Changes typed into these boxes reach the DataSet row through the binding. With this
            // Add overload the default update mode is OnValidation, so a value is written back
            // when the control validates, not on every keystroke.
            this.StockNumeric.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299630)));
            this.CategoryCombo2.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299663)));
            this.ComboGroupTwo.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299696)));
            this.ComboGroupThree.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299739)));
            this.ComboGroupFour.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299776)));
            this.textAlias.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299813)));
            // Check boxes bind their inner CheckBox using the same property name as every other
            // control here. The column's values must therefore convert to whatever that property
            // accepts, or the binding raises a conversion error when it pushes or pulls a value.
            this.ActiveCheck.CheckBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299828)));
            this.checkDiscontinued.CheckBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(1122)));
            this.ReorderNumeric.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299871)));
            // Bound to a different lookup than ActiveCheck above, so the two check boxes follow
            // separate columns.
            this.checkActive.CheckBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(281634)));
            this.checkSerialized.CheckBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299904)));
            this.textDescription.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299921)));
            this.NumericDecimalThree.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299954)));
            this.NumericDecimalTwo.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(299997)));
            this.NumericDecimalOne.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300064)));
            this.NumericDecimalFour.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300115)));
            this.checkTaxable.CheckBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300166)));
            // Subject combos take their columns from lookups numbered lower than their neighbours.
            // Order in this list does not change which column a control gets, because each Add
            // call stands on its own.
            this.ComboSubjectTwo.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(289312)));
            this.ComboSubjectOne.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(289339)));
            // Only the ID text box of the picker is bound. This method does not fill the picker's
            // name part.
            this.NameIdPickerTwo.txtID.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300217)));
            this.textRemarks.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300258)));
            this.ComboGroupFive.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300283)));
            // Same as the picker above: only txtID follows the row, so the group combo's visible
            // ID changes with the current row.
            this.GroupNameIdCombo.txtID.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300322)));
            this.NumericDecimalFive.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300361)));
            this.checkExpiryTracked.CheckBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300394)));
            this.checkBatchTracked.CheckBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300429)));
            this.NumericScaleVnd.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300452)));
            // The memo control binds its inner Memo part, not the outer control.
            this.memoDescription.Memo.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300493)));
            this.ComboStatusD.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300522)));
            this.ComboStatusC.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300549)));
            this.NumericScaleOne.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300584)));
            this.NumericScaleTwo.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300609)));
            this.NumericScaleThree.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300632)));
            this.NumericScaleFour.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300655)));
            // itemPicture binds on the control itself, not on an inner part, so the property named
            // by StringTable.Get(1025) must exist on that control's own type, or Add throws.
            this.itemPicture.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300676)));
            // Another picker bound only through its txtID box. Its value comes from the same row
            // as every other control on the form.
            this.NameIdPickerThree.txtID.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300699)));
            this.ComboRegionOne.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300736)));
            this.ComboRegionTwo.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300751)));
            this.ComboRegionThree.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300772)));
            this.skuText.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300797)));
            this.DescriptionEdit.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300816)));
            this.textShortName.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300837)));
            // Key, code and name text boxes all go through their Textbox part. Replacing one of
            // these wrappers with a control that has no Textbox member would break this line at
            // compile time.
            this.KeyEdit.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300862)));
            this.numericRounding.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300891)));
            this.textUnitSymbol.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300912)));
            this.numericOpeningStock.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300929)));
            this.numericReserved.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300956)));
            // Replicate and copy check boxes are plain column bindings like the rest. Any logic
            // that acts on their values is not part of this method.
            this.ReplicateCheck.CheckBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(300983)));
            this.SequenceEdit.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301006)));
            this.CopyCheck.CheckBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301029)));
            this.NumberEdit.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301058)));
            this.textSupplierCode.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301087)));
            this.numericLeadTime.NumericTextBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301108)));
            // Date controls bind their inner DateTime part. How a null column value appears
            // depends on that part and on Binding's default conversion, because no null value is
            // given here.
            this.dateCreated.DateTime.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301139)));
            this.textImageName.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301162)));
            this.AltCodeEdit.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301193)));
            this.DisplayNameEdit.Textbox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301208)));
            this.ComboRegionFour.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301227)));
            // The expiry date binds the same way as the created date, just to its own column
            // lookup.
            this.dateExpiry.DateTime.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301254)));
            // Region combos are added in mixed order, seven before six and five. Because each
            // binding is independent, reordering these lines changes nothing except which control
            // is bound first if an exception stops the method partway through.
            this.ComboRegionSeven.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(294667)));
            this.ComboRegionSix.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301281)));
            // Final binding. Once the method returns, moving the shared currency manager's
            // position refreshes every control above at once, and each control's edits are written
            // back to the current DataSet row when that control validates.
            this.ComboRegionFive.ComboBox.DataBindings.Add(global::TypeHandles.StringTable.Get(1025), base.DataObject.DataSet, global::TypeHandles.StringConcatenator.Concat(base.DataObject.TableName, global::TypeHandles.StringTable.Get(301310)));
        }
    }
}

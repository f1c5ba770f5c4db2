/*
 * Binds the edit-detail form's controls to columns of its business object's table, creates that
 * object, and keeps three tiers of dependent checkboxes consistent. LoadData assigns DataObject,
 * and BinControls then reads DataObject.DataSet and DataObject.TableName, so LoadData must run
 * first. BinControls also sets the first enabled and checked states of the dependent checkboxes
 * from the bound values. The two toggle handlers then repeat that logic when the user changes a
 * controlling checkbox: CheckGroupToggle drives group one and two, and CheckEnableGroupOne drives
 * the three group-three boxes.
 */
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using Resources;
using System;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Other_Temp_New_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Each binding targets the same control property name from StringTable.Get(535). The data
        /// member is a navigation path built by joining DataObject.TableName with a column name, so
        /// each control follows the current row of that table in DataObject.DataSet.
        /// </summary>
        public override void BinControls()
        {
            // The bindings must all be added before the checkbox tests below, so that those tests
            // read the values loaded from the current row rather than the controls' design-time
            // defaults.
            MemoNotes.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(7710)));
            ComboType.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(448130)));
            TextCode.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(7425)));
            MemoComment.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1694903)));
            MemoReason.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1694924)));
            MemoDetail.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1694953)));
            MemoRemarks.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1694974)));
            MemoSummary.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1694997)));
            TextTitle.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1481022)));
            CheckGroupToggle.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(455950)));
            CheckFlagA.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1481047)));
            CheckEnableGroupOne.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1695030)));
            CheckEnableGroupTwo.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1695057)));
            CheckFlagB.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1695092)));
            CheckFlagC.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1465090)));
            CheckGroupThreeA.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1695127)));
            CheckGroupThreeB.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1695152)));
            CheckGroupThreeC.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1695177)));
            CheckFlagD.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1695202)));
            SpinAmount.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1695229)));
            NumericQuantity.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(317272)));
            ComboCategory.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(639927)));
            MemoExtra.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1695250)));
            MemoNote2.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1695285)));
            MemoNote3.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(986469)));
            ComboOwner.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(7913)));
            ComboStatus.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(3059)));
            TextReference.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1665746)));
            MemoNote4.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1665769)));
            NumericAmount.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1480993)));
            TextName.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1592879)));
            TextCity.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(1481103)));
            TextPhone.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48931)));
            TextPostal.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(48900)));

            // The first enabled state of the two group checkboxes follows the bound value of
            // CheckGroupToggle. It uses its own constant lookups rather than calling
            // ToggleFirstCheckGroup, so their Checked values are left as bound here.
            if (CheckGroupToggle.CheckBox.Checked)
            {
                CheckEnableGroupOne.Enabled = IntConstants.Get(643784) != 0;
                CheckEnableGroupTwo.Enabled = IntConstants.Get(643788) != 0;
            }
            else
            {
                CheckEnableGroupOne.Enabled = IntConstants.Get(643792) != 0;
                CheckEnableGroupTwo.Enabled = IntConstants.Get(643796) != 0;
            }

            // Only the Checked values of the group-three boxes are set at this point, chosen by
            // the bound state of CheckEnableGroupOne. Because those boxes are data-bound, these
            // assignments can write back into the current row.
            if (CheckEnableGroupOne.CheckBox.Checked)
            {
                CheckGroupThreeC.CheckBox.Checked = IntConstants.Get(643800) != 0;
                CheckGroupThreeA.CheckBox.Checked = IntConstants.Get(643804) != 0;
                CheckGroupThreeB.CheckBox.Checked = IntConstants.Get(643808) != 0;
            }
            else
            {
                CheckGroupThreeC.CheckBox.Checked = IntConstants.Get(643812) != 0;
                CheckGroupThreeA.CheckBox.Checked = IntConstants.Get(643816) != 0;
                CheckGroupThreeB.CheckBox.Checked = IntConstants.Get(643820) != 0;
            }
        }
        /// <summary>
        /// Replaces DataObject with a fresh business object. Any bindings made against an earlier
        /// DataObject would still point at the old DataSet.
        /// </summary>
        public override void LoadData()
        {
            // The constructor receives the main application object and a flag that comes from a
            // constant lookup compared against zero.
            DataObject = new Hr_Employee_Other_Temp_New(GARRERIAMain, IntConstants.Get(643824) != 0);
            // mOther_Temp keeps a typed reference to the same instance as DataObject, so members
            // of the concrete type can be reached without casting each time.
            mOther_Temp = (Hr_Employee_Other_Temp_New)DataObject;
            // Passes the form's key information to the business object. This happens after
            // construction, so the constructor itself cannot rely on it.
            mOther_Temp.fr_key_info = Fr_Key_Info;
        }
        /// <summary>
        /// Event handler that runs when the controlling checkbox changes. Unlike the code in
        /// BinControls, it sets both the enabled state and the checked state of the two group
        /// checkboxes.
        /// </summary>
        private void ToggleFirstCheckGroup(object sender, EventArgs e)
        {
            // The branch follows the state CheckGroupToggle has just been given. Each target value
            // is a looked-up integer turned into a bool, where any non-zero value means true.
            if (CheckGroupToggle.CheckBox.Checked)
            {
                CheckEnableGroupOne.Enabled = IntConstants.Get(643828) != 0;
                CheckEnableGroupTwo.Enabled = IntConstants.Get(643832) != 0;
                CheckEnableGroupOne.CheckBox.Checked = IntConstants.Get(643836) != 0;
                CheckEnableGroupTwo.CheckBox.Checked = IntConstants.Get(643840) != 0;
            }
            else
            {
                CheckEnableGroupOne.Enabled = IntConstants.Get(643844) != 0;
                CheckEnableGroupTwo.Enabled = IntConstants.Get(643848) != 0;
                CheckEnableGroupOne.CheckBox.Checked = IntConstants.Get(643852) != 0;
                CheckEnableGroupTwo.CheckBox.Checked = IntConstants.Get(643856) != 0;
            }
        }
        /// <summary>
        /// Event handler for the second tier. When CheckEnableGroupOne changes, it sets the Enabled
        /// and Checked state of all three group-three boxes together, so those boxes stay in step
        /// with their parent.
        /// </summary>
        private void ToggleSecondCheckGroup(object sender, EventArgs e)
        {
            // The Enabled values are assigned before the Checked values within each branch.
            // Because these Checked values are data-bound, they also update the current row of the
            // table.
            if (CheckEnableGroupOne.CheckBox.Checked)
            {
                CheckGroupThreeA.Enabled = IntConstants.Get(643860) != 0;
                CheckGroupThreeB.Enabled = IntConstants.Get(643864) != 0;
                CheckGroupThreeC.Enabled = IntConstants.Get(643868) != 0;
                CheckGroupThreeA.CheckBox.Checked = IntConstants.Get(643872) != 0;
                CheckGroupThreeB.CheckBox.Checked = IntConstants.Get(643876) != 0;
                CheckGroupThreeC.CheckBox.Checked = IntConstants.Get(643880) != 0;
            }
            else
            {
                CheckGroupThreeA.Enabled = IntConstants.Get(643884) != 0;
                CheckGroupThreeB.Enabled = IntConstants.Get(643888) != 0;
                CheckGroupThreeC.Enabled = IntConstants.Get(643892) != 0;
                CheckGroupThreeA.CheckBox.Checked = IntConstants.Get(643896) != 0;
                CheckGroupThreeB.CheckBox.Checked = IntConstants.Get(643900) != 0;
                CheckGroupThreeC.CheckBox.Checked = IntConstants.Get(643904) != 0;
            }
        }
        /// <summary>
        /// Standard dispose pattern. The designer-created component container is released only on
        /// an explicit dispose, not when the object is finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false this block is skipped, so managed components are never
            // touched during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form's cleanup runs in both cases, so it must stay outside the disposing
            // check.
            base.Dispose(disposing);
        }
    }
}

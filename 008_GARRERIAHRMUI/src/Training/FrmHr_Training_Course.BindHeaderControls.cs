/*
 * Connects this form's header editors to one table, hr_training_course, and prepares the list,
 * lookup and numeric controls that edit it. BindHeaderControls binds the inner editor of each
 * wrapper control to a column of that table. Each binding goes through the table's DataSet, using
 * a member path that starts with the table name. SetControls passes the same DataSet, the main
 * form object and StringTable keys to the list wrappers, fills the status list, sizes two text
 * boxes and sets numeric ranges and one enabled flag from IntConstants.
 */
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.Training;
using Resources;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Training
{
    public partial class FrmHr_Training_Course : GARRERIA.Base.Forms.FrmBase2
    {
        /// <summary>
        /// Adds thirty-five bindings, one per editor, and does nothing else. A control cannot hold
        /// two bindings for the same property, so running this twice on the same form instance
        /// makes the second DataBindings.Add on a control throw an ArgumentException.
        /// </summary>
        public override void BindHeaderControls()
        {
            // The table name is read once here and used as the prefix of every member path below,
            // so each path names a column inside this table of the DataSet.
            string strtablename = hr_training_course_manager.hr_training_course.TableName;

            // Every binding uses the same bound property (StringTable entry 535), the same DataSet
            // and a path that StringJoiner.Concat builds from the table name and a column key. All
            // editors use the same DataSet and the same table prefix, which lets them share one
            // position in the form's BindingContext. Moving to another row therefore updates every
            // editor together. A column key the table does not contain makes that binding fail.
            System.Windows.Forms.Binding bindingh0 = codeText.Textbox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(2976)));
            System.Windows.Forms.Binding bindingh1 = nameText.Textbox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43539)));
            System.Windows.Forms.Binding bindingh2 = planDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(3098)));
            // Combo wrappers bind their inner ComboBox. The items these combos offer are loaded
            // separately in SetControls, not here.
            System.Windows.Forms.Binding bindingh3 = statusCombo.ComboBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43582)));
            // primaryNameId binds only its txtID part, as secondaryNameId does further down. The
            // lookup behaviour of both wrappers comes from their Set calls in SetControls.
            System.Windows.Forms.Binding bindingh4 = primaryNameId.txtID.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(7425)));
            System.Windows.Forms.Binding bindingh5 = approveDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43615)));
            System.Windows.Forms.Binding bindingh6 = closeDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43648)));
            System.Windows.Forms.Binding bindingh7 = periodFromDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43677)));
            System.Windows.Forms.Binding bindingh8 = periodToDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43716)));
            System.Windows.Forms.Binding bindingh9 = startDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43751)));
            System.Windows.Forms.Binding bindingh10 = endDate.DateTime.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43788)));
            // Numeric wrappers bind their NumericTextBox. Of these, only costNumeric and
            // hoursNumeric receive a Min and Max in SetControls.
            System.Windows.Forms.Binding bindingh11 = costNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43821)));
            System.Windows.Forms.Binding bindingh12 = capacityNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43852)));
            System.Windows.Forms.Binding bindingh13 = hoursNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43891)));
            System.Windows.Forms.Binding bindingh14 = maxScoreNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43930)));
            System.Windows.Forms.Binding bindingh15 = minScoreNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(43965)));
            System.Windows.Forms.Binding bindingh16 = passScoreNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44008)));
            System.Windows.Forms.Binding bindingh17 = absenceNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44051)));
            System.Windows.Forms.Binding bindingh18 = attendanceNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44084)));
            System.Windows.Forms.Binding bindingh19 = lateNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44121)));
            System.Windows.Forms.Binding bindingh20 = earlyLeaveNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44158)));
            System.Windows.Forms.Binding bindingh21 = ratingNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44183)));
            System.Windows.Forms.Binding bindingh22 = resultCombo.ComboBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44218)));
            System.Windows.Forms.Binding bindingh23 = categoryCombo.ComboBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44255)));
            System.Windows.Forms.Binding bindingh24 = deliveryCombo.ComboBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44292)));
            System.Windows.Forms.Binding bindingh25 = typeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44333)));
            System.Windows.Forms.Binding bindingh26 = levelCombo.ComboBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44374)));
            System.Windows.Forms.Binding bindingh27 = remarkText.Textbox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44409)));
            // descriptionMemo binds its Memo part, and checkListCom below binds its PopupEdit
            // part. The property named by entry 535 must therefore exist on those inner editor
            // types as well as on the text boxes.
            System.Windows.Forms.Binding bindingh28 = descriptionMemo.Memo.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44436)));
            System.Windows.Forms.Binding bindingh29 = venueText.Textbox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(7710)));
            System.Windows.Forms.Binding bindingh30 = secondaryNameId.txtID.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(24729)));
            System.Windows.Forms.Binding bindingh31 = checkListCom.PopupEdit.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(3240)));
            System.Windows.Forms.Binding bindingh32 = noteText.Textbox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44453)));
            System.Windows.Forms.Binding bindingh33 = durationNumeric.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44476)));
            // ownerCombo closes the list of bindings. A new header column needs its own line here
            // with its own StringTable key. A list control also needs a matching Set call in
            // SetControls.
            System.Windows.Forms.Binding bindingh34 = ownerCombo.ComboBox.DataBindings.Add(StringTable.Get(535), hr_training_course_manager.hr_training_course.DataSet, StringJoiner.Concat(strtablename, StringTable.Get(44505)));
        }

        /// <summary>
        /// Sets up data sources, lengths, ranges and one enabled state without touching any
        /// binding. Each wrapper's Set receives base.GARRERIAMain, and the list wrappers also get
        /// the same DataSet the bindings use.
        /// </summary>
        public override void SetControls()
        {
            // The flag argument is IntConstants.ReadInt(...) != 0, so a stored 0 gives false and
            // any other value, such as 1 or -1, gives true. The ListType value is a plain integer
            // cast, which C# does not check, so a number outside the enum's members passes through
            // unchanged.
            secondaryNameId.Set(base.GARRERIAMain, hr_training_course_manager.hr_training_course.DataSet, StringTable.Get(23615), (GARRERIA.Base.Controls.ListType)IntConstants.ReadInt(19664), IntConstants.ReadInt(19668) != 0);
            // checkListCom receives the DataSet and three StringTable keys. Unlike the other list
            // wrappers, it gets no type or flag constant.
            checkListCom.Set(base.GARRERIAMain, hr_training_course_manager.hr_training_course.DataSet, StringTable.Get(3119), StringTable.Get(3162), StringTable.Get(3199));
            // statusCombo is the one combo filled from code rather than from keys. Its items come
            // from Status_Training.GetResultStatus for the main form object.
            statusCombo.Set(Status_Training.GetResultStatus(GARRERIAMain));
            // Each keyed combo gets the main form, a key, the shared DataSet, two more keys, a
            // ComboComType cast from an integer constant and a flag read as nonzero. Every combo
            // reads its own pair of IntConstants entries, so changing one combo's type or flag
            // leaves the others alone.
            resultCombo.Set(base.GARRERIAMain, StringTable.Get(44524), hr_training_course_manager.hr_training_course.DataSet, StringTable.Get(44565), StringTable.Get(44600), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(19672), IntConstants.ReadInt(19676) != 0);
            levelCombo.Set(base.GARRERIAMain, StringTable.Get(44639), hr_training_course_manager.hr_training_course.DataSet, StringTable.Get(44672), StringTable.Get(44705), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(19680), IntConstants.ReadInt(19684) != 0);
            categoryCombo.Set(base.GARRERIAMain, StringTable.Get(44742), hr_training_course_manager.hr_training_course.DataSet, StringTable.Get(44783), StringTable.Get(44818), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(19688), IntConstants.ReadInt(19692) != 0);
            deliveryCombo.Set(base.GARRERIAMain, StringTable.Get(44857), hr_training_course_manager.hr_training_course.DataSet, StringTable.Get(44902), StringTable.Get(44941), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(19696), IntConstants.ReadInt(19700) != 0);
            typeCombo.Set(base.GARRERIAMain, StringTable.Get(44984), hr_training_course_manager.hr_training_course.DataSet, StringTable.Get(45029), StringTable.Get(45068), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(19704), IntConstants.ReadInt(19708) != 0);
            ownerCombo.Set(base.GARRERIAMain, StringTable.Get(45111), hr_training_course_manager.hr_training_course.DataSet, StringTable.Get(45140), StringTable.Get(45169), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(19712), IntConstants.ReadInt(19716) != 0);
            // primaryNameId is configured the same way as secondaryNameId, with its own key and
            // its own ListType and flag constants.
            primaryNameId.Set(base.GARRERIAMain, hr_training_course_manager.hr_training_course.DataSet, StringTable.Get(8084), (GARRERIA.Base.Controls.ListType)IntConstants.ReadInt(19720), IntConstants.ReadInt(19724) != 0);
            // Both text boxes take their length setting from what GetFieldInfo returns for the
            // given key, not from a number written in this method.
            codeText.SetTextLength(hr_training_course_manager.hr_training_course.GetFieldInfo(StringTable.Get(8911)));
            nameText.SetTextLength(hr_training_course_manager.hr_training_course.GetFieldInfo(StringTable.Get(45202)));
            // planDate is enabled only when its constant is nonzero. With 0 it still shows its
            // bound value, but the user cannot edit it.
            planDate.Enabled = IntConstants.ReadInt(19728) != 0;
            // Zero is the lower bound for both cost and hours. Each upper bound is read with
            // ReadLong, so it is a 64-bit value taken from IntConstants rather than fixed here.
            costNumeric.Min = 0;
            costNumeric.Max = IntConstants.ReadLong(19732);
            hoursNumeric.Min = 0;
            hoursNumeric.Max = IntConstants.ReadLong(19740);
        }
    }
}

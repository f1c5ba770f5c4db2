/*
 * Connects the header editors of the recruitment position form to columns of the manager's master
 * table, so edits in the controls reach the DataSet row and row values appear in the controls. The
 * one method adds a WinForms simple binding for each editor. Every binding uses the same property
 * key from StringTable and the master DataSet as its source. Each data member is the master table
 * name joined with a column key from StringTable, so every editor follows the same table through
 * one DataSet. hr_can_position_manager and its hr_master table must exist before the method is
 * called.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;

using GARRERIA;
using GARRERIA.HRMBusiness;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Recruitment;

using DevExpress.Pdf;
using GARRERIA.HRMUI;
using Resources;


namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Position : FrmBase2
    {
        #region Bind controls
        /// <summary>
        /// Overrides the base form's header binding hook. It adds bindings without clearing any
        /// existing ones, so running it twice on the same controls makes DataBindings.Add reject
        /// the repeated property binding with an ArgumentException.
        /// </summary>
        public override void BindHeaderControls()
        {
            // The table name is read once and reused as the prefix of every data member. If
            // hr_master is null, this line throws before any binding is added.
            string sTableName = hr_can_position_manager.hr_master.TableName;
            // Each line uses the three-argument Add overload, which creates a Binding with
            // formatting disabled. A data member that matches no column of the table fails when
            // the binding resolves, so the column keys must stay in step with the table schema.
            CodeTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(951960)));
            HighlightTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(911730)));
            NoteTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(911759)));
            ReferenceTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(48873)));
            ChannelTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(48827)));
            NineteenthTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952015)));
            // Date editors bind their inner DateTime control rather than the wrapper, so the value
            // moves through that inner control's property.
            DeadlineDateBox.DateTime.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952028)));
            // Lookups bind only their txtID box, so the value in that ID box is the only part of
            // the lookup that reaches the row.
            DepartmentLookup.txtID.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(3240)));
            PositionLookup.txtID.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(24762)));
            // Combo boxes bind their inner ComboBox under the same property key as the text boxes,
            // so the column receives whatever that property holds.
            SecondComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952051)));
            ContactTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952086)));
            NameTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952123)));
            FifthTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952182)));
            FirstDatePicker.DateTime.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952211)));
            ThirdDatePicker.DateTime.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952234)));
            FirstMemo.Memo.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952263)));
            FirstComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952300)));
            FourteenthTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952317)));
            PhoneTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952344)));
            GradeComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952371)));
            SecondMemo.Memo.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952388)));
            FifthDatePicker.DateTime.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952425)));
            EighteenthTextBox.Textbox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(7425)));
            ThirdMemo.Memo.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952454)));
            FourthComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(7775)));
            FourthDatePicker.DateTime.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(24698)));
            // Check boxes use the same property key as every other editor, so the bound column
            // must accept what that property yields from a CheckBox.
            FirstCheckBox.CheckBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952489)));
            SecondCheckBox.CheckBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952520)));
            ThirdCheckBox.CheckBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952551)));
            // Numeric editors bind their NumericTextBox child. Because formatting is off for these
            // bindings, values move between that control and the column without formatting.
            ThirdNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952582)));
            FifthNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952611)));
            SeventhNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952640)));
            NinthNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952669)));
            FirstNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(952698)));
            FourthNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(938454)));
            SixthNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(938485)));
            EighthNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(938516)));
            TenthNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(938547)));
            // This is the last binding. A new header editor needs its own line here with its
            // column key. Without one it stays unbound, and its edits never reach the master row.
            SecondNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), hr_can_position_manager.hr_master.DataSet, StringJoiner.Concat(sTableName, StringTable.Get(938578)));
        }
        #endregion
    }
}

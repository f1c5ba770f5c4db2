/*
 * Sets up the editors of a candidate-position form, turns its field groups on or off by permission
 * level, fills read-only score boxes from a view table and, on edit, seeds criterion detail rows
 * from job title factors. The methods override hooks of FrmBase2 and call the base version first
 * where they call it at all. Their shared state is hr_can_position_manager, whose hr_master and
 * hr_detail tables and DataSet back the bound controls, the grid and the lookups. The two
 * validating handlers serve name/ID lookup controls and push any changed value into the current
 * master row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Tools.Classes;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Position : GARRERIA.Base.Forms.FrmBase2
    {
        public override void SetControls()
        {
            // Each of the three combo boxes gets the status list from its own GetStatusPosition
            // call.
            FirstComboBox.Set(GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetStatusPosition(GARRERIAMain));
            GradeComboBox.Set(GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetStatusPosition(GARRERIAMain));
            FourthComboBox.Set(GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetStatusPosition(GARRERIAMain));

            // Both lookups read their tables from the master's DataSet and show their choices as a
            // grid list.
            PositionLookup.Set(GARRERIAMain, hr_can_position_manager.hr_master.DataSet, "Department_LookupTable", ListType.GRID, true);
            DepartmentLookup.Set(GARRERIAMain, hr_can_position_manager.hr_master.DataSet, "Employee_LookupTable", ListType.GRID, true);
            // The Gender field is bound to Gender_LookupTable keyed by Gender_ID, and only the
            // name is shown.
            SecondComboBox.Set(GARRERIAMain, "Gender", hr_can_position_manager.hr_master.DataSet, "Gender_LookupTable", "Gender_ID", ComboComType.NameOnly, true);

            // The code box's maximum length comes from the Document_ID field info, so typed input
            // can't exceed the column.
            CodeTextBox.SetTextLength(hr_can_position_manager.hr_master.GetFieldInfo("Document_ID"));
            FirstDatePicker.Enabled = true;
            // These boxes are read-only, so their values come from binding or from UpdateInfo
            // rather than typing; the highlight and note boxes also get bold Verdana at their
            // current size.
            HighlightTextBox.Textbox.Properties.ReadOnly = true;
            HighlightTextBox.Textbox.Font = new Font("Verdana", HighlightTextBox.Font.Size, FontStyle.Bold);
            NoteTextBox.Textbox.Properties.ReadOnly = true;
            NoteTextBox.Textbox.Font = new Font("Verdana", NoteTextBox.Font.Size, FontStyle.Bold);
            ReferenceTextBox.Textbox.Properties.ReadOnly = true;
            ChannelTextBox.Textbox.Properties.ReadOnly = true;
            NineteenthTextBox.Textbox.Properties.ReadOnly = true;
            DeadlineDateBox.DateTime.Properties.ReadOnly = true;
            FifthTextBox.Textbox.Properties.ReadOnly = true;
            ContactTextBox.Textbox.Properties.ReadOnly = true;
            NameTextBox.Textbox.Properties.ReadOnly = true;
            FourteenthTextBox.Textbox.Properties.ReadOnly = true;
            ApplicantTextBox.Textbox.Properties.ReadOnly = true;
            FourthTextBox.Textbox.Properties.ReadOnly = true;
            SecondNameTextBox.Textbox.Properties.ReadOnly = true;
            PhoneTextBox.Textbox.Properties.ReadOnly = true;
            FifteenthTextBox.Textbox.Properties.ReadOnly = true;
            EighthTextBox.Textbox.Properties.ReadOnly = true;
            BatchTextBox.Textbox.Properties.ReadOnly = true;
            EighteenthTextBox.Textbox.Properties.ReadOnly = true;
            AddressTextBox.Textbox.Properties.ReadOnly = true;
            RateTextBox.Textbox.Properties.ReadOnly = true;
            CommentTextBox.Textbox.Properties.ReadOnly = true;
            ActionButton.Enabled = true;

        }
        public override void LayoutItems()
        {
            // All three groups start disabled after the base layout, and the checks below only
            // enable them, so the result is the union of every granted level.
            base.LayoutItems();
            FirstGroupBox.Enabled = false;
            Level2Group.Enabled = false;
            Level3Group.Enabled = false;

            // Level4 unlocks all three groups at once, while Level1, Level2 and Level3 each unlock
            // one; for example, passing only the Level1 and Level3 checks leaves Level2Group
            // disabled.
            if (Hr_Level_Permission_Type.CheckPermission(hr_can_position_manager.hr_master.ListLevel, Hr_Level_Permission_Type.Level4))
            {
                FirstGroupBox.Enabled = true;
                Level2Group.Enabled = true;
                Level3Group.Enabled = true;
            }

            if (Hr_Level_Permission_Type.CheckPermission(hr_can_position_manager.hr_master.ListLevel, Hr_Level_Permission_Type.Level1))
            {
                FirstGroupBox.Enabled = true;
            }

            if (Hr_Level_Permission_Type.CheckPermission(hr_can_position_manager.hr_master.ListLevel, Hr_Level_Permission_Type.Level2))
            {
                Level2Group.Enabled = true;
            }

            if (Hr_Level_Permission_Type.CheckPermission(hr_can_position_manager.hr_master.ListLevel, Hr_Level_Permission_Type.Level3))
            {
                Level3Group.Enabled = true;
            }
        }
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            // These five grid columns are made editable after the base grid layout has run.
            grid.ViewGrid.Columns["Candidates_Position_ID"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["Candidates_ID"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["Factor_Group_ID"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["Factor_ID"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["Learned_Point"].OptionsColumn.AllowEdit = true;
        }
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            DepartmentLookup.UpdateInfo();
            PositionLookup.UpdateInfo();
            // The three codes typed into these boxes are matched against Factor_Level_Code in the
            // view rows to find each one's scores.
            string sout = FourteenthTextBox.Textbox.EditValue.ToString();
            string sout2 = PhoneTextBox.Textbox.EditValue.ToString();
            string sout3 = EighteenthTextBox.Textbox.EditValue.ToString();
            // Counts matched rows; once three have been found the loop stops early instead of
            // scanning the rest.
            int sout4 = 0;
            foreach (DataRow row in hr_can_position_manager.DataSet.Tables["Candidates_Position_View"].Rows)
            {
                // The check sits at the top of the loop, so the return happens on the row after
                // the third match; if fewer than three rows match, the loop runs to the end and
                // stale values stay in unmatched boxes.
                if (sout4 == 3)
                {
                    return;
                }
                // The tests run in order and continue after a hit, so a row matching the first
                // code never fills the second or third set; a second row with the same code
                // overwrites the first and still adds to the count.
                if (sout == row["Factor_Level_Code"].ToString())
                {
                    ApplicantTextBox.Textbox.EditValue = row["Value_Num"];
                    SecondNameTextBox.Textbox.EditValue = row["Learn_Score"];
                    FourthTextBox.Textbox.EditValue = row["Exper_Score"];
                    sout4 += 1;
                    continue;
                }
                if (sout2 == row["Factor_Level_Code"].ToString())
                {
                    FifteenthTextBox.Textbox.EditValue = row["Value_Num"];
                    BatchTextBox.Textbox.EditValue = row["Learn_Score"];
                    EighthTextBox.Textbox.EditValue = row["Exper_Score"];
                    sout4 += 1;
                    continue;
                }
                if (sout3 == row["Factor_Level_Code"].ToString())
                {
                    AddressTextBox.Textbox.EditValue = row["Value_Num"];
                    CommentTextBox.Textbox.EditValue = row["Learn_Score"];
                    RateTextBox.Textbox.EditValue = row["Exper_Score"];
                    sout4 += 1;
                }
            }
        }
        public override void NewRecord()
        {
            // Only the Recruitment.Evaluation transaction can start a new record; for any other
            // TranId this does nothing.
            if (TranId == "Recruitment.Evaluation")
            {
                CodeTextBox.Enabled = true;
                base.NewRecord();
            }
        }
        public override void EditRecord()
        {
            // The code box is enabled before the base edit starts so it can be changed during the
            // edit.
            CodeTextBox.Enabled = true;
            base.EditRecord();
            // Criteria are seeded only when there are no detail rows yet, exactly one live master
            // row, and the HR_Job_Title_Factor table exists (IndexOf gives -1 otherwise), so
            // re-entering edit does not add duplicates.
            if (hr_can_position_manager.hr_detail.DataTable.Rows.Count == 0 && hr_can_position_manager.hr_master.DataTable.Rows.Count == 1 && hr_can_position_manager.hr_master.DataTable.Rows[0].RowState != DataRowState.Deleted && hr_can_position_manager.DataSet.Tables.IndexOf("HR_Job_Title_Factor") >= 0)
            {
                foreach (DataRow row in hr_can_position_manager.DataSet.Tables["HR_Job_Title_Factor"].Rows)
                {
                    // Deleted rows are skipped because their current values can't be read, and
                    // rows without a Factor_ID would give a criterion with no factor.
                    if (row.RowState != DataRowState.Deleted && row["Factor_ID"].ToString() != string.Empty)
                    {
                        DataRow detailRow = hr_can_position_manager.hr_detail.AddNew();
                        // The detail's Candidates_Position_ID and Candidates_ID take the master's,
                        // which ties each criterion to this application and its candidate.
                        detailRow["Candidates_Position_ID"] = hr_can_position_manager.hr_master.DataTable.Rows[0]["Candidates_Position_ID"];
                        detailRow["Candidates_ID"] = hr_can_position_manager.hr_master.DataTable.Rows[0]["Candidates_ID"];
                        detailRow["Factor_ID"] = row["Factor_ID"];
                        detailRow["Factor_Group_ID"] = row["Factor_Group_ID"];
                        detailRow["Explanation"] = row["Explanation"];
                        // EndEdit commits the new row's field values.
                        detailRow.EndEdit();
                    }
                }
            }
        }
        public override void UpdateRecord()
        {
            // Passes straight to the base update.
            base.UpdateRecord();
        }
        public override void CopyRecord()
        {
            // Passes straight to the base copy.
            base.CopyRecord();
        }
        /// <summary>
        /// Validating handler for a lookup control: it resolves the entry, and if the value changed
        /// it ends the current edit of the master's binding so the bound row takes the new value;
        /// both catch blocks hand the error to the exception manager so validation does not throw
        /// out of the form.
        /// </summary>
        private void HandleLookupValidating(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[hr_can_position_manager.hr_master.DataSet, hr_can_position_manager.hr_master.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
            catch (Exception exception2)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception2);
            }
        }
        /// <summary>
        /// Same flow as HandleLookupValidating, but resolving through ProcessMa.
        /// </summary>
        private void HandleMaValidating(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[hr_can_position_manager.hr_master.DataSet, hr_can_position_manager.hr_master.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
            catch (Exception exception2)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception2);
            }
        }
    }
}

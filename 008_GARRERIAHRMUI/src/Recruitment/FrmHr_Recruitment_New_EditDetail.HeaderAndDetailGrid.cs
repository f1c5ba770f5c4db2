/*
 * Edits a recruitment request: it binds the header controls to the current row of the manager's
 * Hr_Recruitment_New table, and handles lookups, detail copy and delete, dictionary form types and
 * focus changes for the detail grid. Header edits reach the table through WinForms data binding.
 * Grid cell lookups are chosen by column and passed to the base form's lookup helpers. After each
 * lookup, detail copy or detail delete, UpdateBottom is called so that it sees the changed rows.
 * Errors raised during a lookup go to the main application's exception manager.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ReportBase;

using GARRERIA.HRMUI.Systems;

using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_New_EditDetail : GARRERIA.Base.Forms.FrmBase2_Layout
    {
        ///Khai bao header
        #region "Code for Header"
        public override void BindHeaderControls()
        {
            //Enter control here to bind data header
            Binding nTitleTextBox = this.textBoxTitle.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(955821));
            // Each binding uses the same DataSet as its source, with a data member of the form
            // "TableName" plus the text from StringTable.Get, so it follows that table's current
            // row; if the text does not name a column of the table, WinForms fails when it
            // resolves the binding.
            Binding nRequesterTextBox = this.textBoxRequester.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(955836));
            Binding nRequestNoTextBox = this.textBoxRequestNo.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(2976));
            Binding nRequestDate = this.dateEditRequestDate.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(3098));
            Binding nFirstTextBox = this.firstTextBox.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(955853));
            Binding nSkillsTextBox = this.textBoxSkills.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(2993));
            Binding nExperienceTextBox = this.textBoxExperience.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(3359));
            Binding nQualificationTextBox = this.textBoxQualification.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(7913));
            // The binding goes on the ComboBox inside the wrapper control, not on the wrapper
            // itself, so the value property set by Consts.VALUE must exist on that inner control.
            Binding nCategoryComboBox = this.comboBoxCategory.ComboBox.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(3059));
            Binding nGradeTextBox = this.textBoxGrade.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(3279));
            Binding nPositionTextBox = this.textBoxPosition.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(3316));
            Binding nDepartmentTextBox = this.textBoxDepartment.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(955884));
            Binding nLocationTextBox = this.textBoxLocation.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(955905));
            Binding nDutiesTextBox = this.textBoxDuties.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(955926));
            Binding nRequirementsTextBox = this.textBoxRequirements.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(955947));
            Binding nRemarksTextBox = this.textBoxRemarks.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(955968));
            Binding nSalaryMax = this.numericSalaryMax.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(955989));
            Binding nSalaryMin = this.numericSalaryMin.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956012));
            Binding nMaxAge = this.numericMaxAge.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956035));
            Binding nMinAge = this.numericMinAge.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956058));
            Binding nVacancies = this.numericVacancies.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956081));
            // The check-combo controls bind through their inner CheckBox, so the column value
            // flows to and from that check box only.
            Binding nRemoteCheckBox = this.checkComboRemote.CheckBox.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956104));
            Binding nPublishedCheckBox = this.checkComboPublished.CheckBox.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956125));
            Binding nApprovedCheckBox = this.checkComboApproved.CheckBox.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956146));
            Binding nActiveCheckBox = this.checkComboActive.CheckBox.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956167));
            Binding nUrgentCheckBox = this.checkComboUrgent.CheckBox.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956188));
            // Date editors use the same pattern; an empty or DBNull column value goes to the
            // editor through normal binding formatting.
            Binding nInterviewDate = this.dateEditInterview.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956209));
            Binding nClosingDate = this.dateEditClosing.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956230));
            Binding nPostedDate = this.dateEditPosted.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956251));
            Binding nEndDate = this.dateEditEnd.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956272));
            Binding nStartDate = this.dateEditStart.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(956293));
            Binding nNoteTextBox = this.textBoxNote.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(24729));
            // Status is the last header binding and, like the category combo, binds through the
            // inner ComboBox.
            Binding nStatusComboBox = this.comboBoxStatus.ComboBox.DataBindings.Add(Consts.VALUE, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataSet, mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName + StringTable.Get(190927));
        }
        #endregion
        #region Get Lookup detail
        #endregion
        #region "Code for Grid"

        /// <summary>
        /// Called by the base form when a lookup is requested from a grid text editor; nrow is the
        /// grid row handle, and ncol is the column being edited, which decides which lookup runs.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow row = gr.ViewGrid.GetDataRow( nrow);
                string fColumnName;
                // The switch tests the upper-cased field name, so a case label matches only when
                // its constant is upper case as well.
                fColumnName = ncol.FieldName.ToUpper();
                switch (fColumnName)
                {
                    case Hr_Recruitment_New.POSITIONID:
                        // The position column uses the tree-style lookup on the sub-position list;
                        // the first array gives the two sub-position columns to read, and the
                        // second gives a sequence name and the id column that goes with it.
                        base.ProcessLookupColumnTree(gr, textbox, HrmListCatName.HR_POSITION_SUB_TREE, Hr_Recruitment_New.POSITIONID, nrow, ncol, new string[2] { Hr_Position_Sub.POSITION_SUB_ID, Hr_Position_Sub.POSITION_SUB_NAME }, new string[2] { SeqName.HR_POSITION_SUB, Hr_Position_Sub.POSITION_SUB_ID });
                        break;
                    case Hr_Recruitment_New.PLACEWORKID:
                        // The place-of-work column uses the flat lookup on its list, with the same
                        // argument layout as the tree call: two source columns, then a sequence
                        // name paired with an id column.
                        base.ProcessLookupColumn(gr, textbox, HrmListCatName.HR_PLACEWORK_YNCN, Hr_Recruitment_New.PLACEWORKID, nrow, ncol, new string[2] { mHr_Placework.PLACEWORK_ID, mHr_Placework.PLACEWORK_NAME }, new string[2] { SeqName.HR_PLACEWORK, mHr_Placework.PLACEWORK_ID });
                        break;
                    // Any other column opens no lookup, but control still reaches UpdateBottom
                    // below.
                    default:
                        break;

                }
                // Runs after every dispatch, whichever branch was taken, so the values the lookup
                // wrote into the row are in place before it runs.
                UpdateBottom();
            }
            catch (Exception ex)
            {
                // Exceptions from the lookup helpers or from UpdateBottom stop here and are not
                // passed back to the grid; if a lookup throws, UpdateBottom is skipped for that
                // call.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }



        }
        #endregion
        #region "Code detail"
        private void HandleSenderEventOne(object sender, EventArgs e)
        {

        }

        private void HandleSenderEventTwo(object sender, EventArgs e)
        {

        }
        #endregion
        #region "Usual detail, dictionary"
        /// <summary>
        /// Copies a detail row by calling the base method, then calls UpdateBottom; the order
        /// matters, because UpdateBottom must run after the new row exists.
        /// </summary>
        public override void CopyDetail()
        {
            base.CopyDetail();
            UpdateBottom();

        }

        /// <summary>
        /// Deletes through the base method and then calls UpdateBottom, so it runs on the rows left
        /// after the removal.
        /// </summary>
        public override void DeleteDetail()
        {
            base.DeleteDetail();
            UpdateBottom();

        }
        /// <summary>
        /// Resolves the edit-detail form type for a dictionary table through the HRM resolver,
        /// keyed by table name.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// List form types come from the shared UI resolver instead of the HRM one, so the edit and
        /// list forms for a table can come from different mappings.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion
        #region Grid Changed
        /// <summary>
        /// Runs the base grid-change handling first, then reads the DataRow behind the focused grid
        /// row.
        /// </summary>
        public override void GridChanged()
        {
            base.GridChanged();
            DataRow frow = (DataRow)Grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);

        }
        #endregion

    }
}

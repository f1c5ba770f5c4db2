/*
 * Customizes a training-course maintenance screen built on FrmBase2, with each override running
 * its own steps around the base call. After the base layout loads, selected grid columns are
 * opened for editing, and the code field is locked on new and edit. Lookup and maintenance
 * controls raise validation events that are first processed by the control, then committed to the
 * bound course row when the control reports a change. Grid cell lookups pick a reference table by
 * the column's field name, and dictionary form types are resolved through GetTypeDic.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Training;
using GARRERIA.ShareUI.Common;
using System;
using System.Data;

namespace GARRERIA.HRMUI.Training
{
    public partial class FrmHr_Training_Course : FrmBase2
    {
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The base layout runs first, then editing is enabled on eight named columns; a column
            // name missing from the grid gives null and the AllowEdit access then fails.
            this.grid.ViewGrid.Columns["line"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["course_id"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["name_application_id"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["name_reason_id"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["name_form_id"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["name_training_type_id"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["training_date"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["end_training_date"].OptionsColumn.AllowEdit = true;
        }

        public override void NewRecord()
        {
            // A new record is started only when this check on TranId passes; otherwise neither the
            // code field nor the base is touched.
            if (StringHandler.CheckString(base.TranId, "Course"))
            {
                // The code field is disabled before the base creates the record, so it stays
                // read-only for the new row.
                this.codeText.Enabled = false;
                base.NewRecord();
            }
        }

        public override void EditRecord()
        {
            // Editing locks the code field in the same way as a new record, before the base edit
            // begins.
            this.codeText.Enabled = false;
            base.EditRecord();
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The two name-id controls are refreshed after the base update, so they show the
            // record's latest values.
            this.primaryNameId.UpdateInfo();
            this.secondaryNameId.UpdateInfo();
        }

        private void OnLookupEditValidated(object sender, EventArgs e)
        {
            try
            {
                ((IFTSObject)sender).ProcessLookup();
                // The control's value is committed only when ProcessLookup reports a change.
                // EndCurrentEdit pushes it from the bound control into the current row of the
                // course table.
                if (((IFTSObject)sender).IsChanged)
                {
                    this.BindingContext[this.hr_training_course_manager.hr_training_course.DataSet, this.hr_training_course_manager.hr_training_course.TableName].EndCurrentEdit();
                    // The sender's name is uppercased before the check, so any casing of the
                    // reason popup's name matches.
                    if (StringHandler.CheckString(((System.Windows.Forms.Control)sender).Name.ToUpper(), "POPUPNAME_REASON"))
                    {
                        // Changing the reason clears the checklist popup's value, then the
                        // localized reason table is loaded with a filter built from the
                        // application id in secondaryNameId.
                        this.checkListCom.PopupEdit.EditValue = string.Empty;
                        // Single quotes in the id are doubled before the id is added to the filter
                        // text, so O'B becomes O''B.
                        DataTable reasonlist = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.hr_training_course_manager.hr_training_course.DataSet, TableName.Hr_Reason, Hr_Reason.Column.name, Hr_Reason.Column.name_application_id.ToString() + this.secondaryNameId.txtID.EditValue?.ToString().Replace("'", "''") + string.Empty);
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // The framework exception is caught before the general one, and both are passed to
                // the same exception manager, so no error leaves the handler.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception Ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        private void OnMaintenanceValidated(object sender, EventArgs e)
        {
            try
            {
                ((IFTSObject)sender).ProcessMa();
                // Same commit pattern as the lookup handler, but the control is processed with
                // ProcessMa.
                if(((IFTSObject)sender).IsChanged) 
                {
                    this.BindingContext[this.hr_training_course_manager.hr_training_course.DataSet, this.hr_training_course_manager.hr_training_course.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception Ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            // Only GARRERIAException is handled here. Any other exception leaves the method.
            try
            {
                // The field name is uppercased before it is matched against the column constants.
                // A column with no case gets no lookup.
                switch (ncol.FieldName.ToUpper())
                {
                    case TrainingCourseDetail.Column.course_id:
                        {
                            // Each case searches its reference table by CODE, using the same
                            // lookup and return column settings. Only the table changes from case
                            // to case.
                            base.ProcessLookupColumn(this.grid, textbox, TableName.Hr_Course, "CODE", nrow, ncol, COLUMN_LOOKUP_NEW, COLUMN_RETURN_NEW);
                            break;
                        }
                    case TrainingCourseDetail.Column.name_application:
                        {
                            base.ProcessLookupColumn(this.grid, textbox, TableName.Hr_Application, "CODE", nrow, ncol, COLUMN_LOOKUP_NEW, COLUMN_RETURN_NEW);
                            break;
                        }
                    case TrainingCourseDetail.Column.name_type:
                        {
                            base.ProcessLookupColumn(this.grid, textbox, TableName.Hr_Training_Type, "CODE", nrow, ncol, COLUMN_LOOKUP_NEW, COLUMN_RETURN_NEW);
                            break;
                        }
                    case TrainingCourseDetail.Column.name_reason:
                        {
                            base.ProcessLookupColumn(this.grid, textbox, TableName.Hr_Reason, "CODE", nrow, ncol, COLUMN_LOOKUP_NEW, COLUMN_RETURN_NEW);
                            break;
                        }
                    case TrainingCourseDetail.Column.name_form:
                        {
                            base.ProcessLookupColumn(this.grid, textbox, TableName.Hr_Training_Formality, "CODE", nrow, ncol, COLUMN_LOOKUP_NEW, COLUMN_RETURN_NEW);
                            break;
                        }
                }
            }
            catch (GARRERIAException ex) { base.GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        public override void SetTextFooter()
        {
            // Every column falls to the default branch, so the footer is always cleared.
            string currentColumnName = this.grid.CurrentColumnName.ToUpper();
            string currentCellvalue = this.grid.CurrentCellValue.ToString();
            switch (currentColumnName)
            {
                default:
                    {
                        this.grid.SetTextFooter(string.Empty);
                        break;
                    }
            }
        }

        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        public override void CopyRecord()
        {
            base.CopyRecord();
        }

        public override void EndScreenEdit()
        {
            // Commits any pending edit in the course table's binding, so values typed into
            // controls reach the data row.
            this.BindingContext[this.hr_training_course_manager.DataSet, this.hr_training_course_manager.hr_training_course.TableName].EndCurrentEdit();
        }

        /// <summary>
        /// Left empty, so this screen adds nothing when the find form is loaded.
        /// </summary>
        public override void LoadFormFind()
        {
        }

        public override Type GetFrmDicList(string tablename)
        {
            // The list form type for a table name comes from GetTypeDic, so this screen adds no
            // mappings of its own.
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Returns true when either date is DBNull and skips checking. When both are present, they
        /// are converted and true is returned if the from date is on or before the to date. A from
        /// date one day after the to date shows the error message and returns false.
        /// </summary>
        private bool ValidateDateRange(object oFromDate, object oToDate)
        {
            if (oFromDate != DBNull.Value)
            {
                if (oToDate != DBNull.Value && oFromDate != (object)string.Empty && oToDate != (object)string.Empty)
                {
                    try
                    {
                        // A value that cannot be converted raises a conversion exception that this
                        // catch does not handle, so it leaves the method.
                        DateTime dtFromDate = Convert.ToDateTime(oFromDate);
                        DateTime dtToDate = Convert.ToDateTime(oToDate);
                        if (DateTime.Compare(dtFromDate, dtToDate) <= 0)
                            return true;
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.GetMsg("MSG_ERROR_DATE_BETWEEN", true));
                        return false;
                    }
                    catch (GARRERIAException ex)
                    {
                        base.GARRERIAMain.ExceptionManager.ProcessException(ex);
                        // A framework exception is reported and then rethrown, so the caller still
                        // sees it.
                        throw;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The handler is empty, so closing the popup has no effect.
        /// </summary>
        private void OnPopupEditClosed(object sender, EventArgs e)
        {

        }

        private void OnIdEditChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, and the base dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

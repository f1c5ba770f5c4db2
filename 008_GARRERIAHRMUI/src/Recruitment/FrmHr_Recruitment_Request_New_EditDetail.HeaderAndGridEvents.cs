/*
 * Edits the header and detail grid of a recruitment request form. It binds the header editors to
 * columns of the manager's recruitment table, which keeps them on that table's current row. It
 * also sends grid lookups for the department and personnel columns to the base form's lookup
 * helpers. After a lookup, copy or delete, it calls UpdateBottom so the bottom section follows the
 * changed rows. It resolves dictionary form types by table name through the HRM and shared type
 * mappers.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMUI.Systems;
using System.Data;
using System;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_Request_New_EditDetail : FrmBase2_Layout
    {
        /// <summary>
        /// Binds each header editor's EditValue to a column of the manager's recruitment table,
        /// using the "Table.Column" path against the DataSet. Every binding has the same DataSet
        /// and table prefix, so WinForms gives them one currency manager, and all editors show and
        /// edit the same current row. WinForms refuses a second binding to the same property of a
        /// control, so this should run once per form instance. Each column name after the dot must
        /// exist in the table, because the binding looks it up by name.
        /// </summary>
        public override void BindHeaderControls()
        {
            this.headerTextBox.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".REQUEST_ID");
            this.textBox12.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".TITLE_RECRUITMENT");
            this.initialFocusTextBox.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".DEPARTMENT");
            this.dateEdit6.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".JOIN_DATE");
            this.textBox11.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".POSITION");
            this.textBox10.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".LEVEL_ID");
            this.textBox9.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".STAFF_TITLE");
            this.textBox8.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".BUSINESS_NEED");
            // The combo and check-combo wrappers are bound through their inner ComboBox or
            // CheckBox, not the wrapper itself. The bound value therefore comes from the inner
            // editor.
            this.comboBox2.ComboBox.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".REQUEST_TYPE");
            this.textBox7.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".REQUIREMENT_WORK");
            this.textBox6.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".REQUEST_REASON");
            this.textBox5.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".SCHOOL");
            this.textBox4.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".TRAINNING");
            this.textBox3.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".COMPUTER_SKILL");
            this.textBox2.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".FOREIGN_LANQUAGE");
            this.textBox1.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".OTHER_KNOWLEDGE");
            this.numericTextBox5.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".TOTAL_STAFF");
            this.numericTextBox4.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".SALARY_MIN");
            this.numericTextBox3.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".SALARY_MAX");
            this.numericTextBox2.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".REQUIRE_EXPERT_YEAR");
            this.numericTextBox1.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".OWN_EXPERT");
            this.checkCombo5.CheckBox.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".SKILL_KNOWLEDGE1");
            this.checkCombo4.CheckBox.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".WORKING_ABILITIES");
            this.checkCombo3.CheckBox.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".OTHER_ABILITIES");
            this.checkCombo2.CheckBox.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".COMMUNICATION_WITH_INTERNAL");
            this.checkCombo1.CheckBox.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".COMMUNICATION_WITH_EXTERNAL");
            this.checkCombo6.CheckBox.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".MUST_HAVE");
            this.dateEdit5.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".APPROVAL_DATE");
            this.dateEdit4.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".RECRUIT_FROM");
            this.dateEdit3.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".RECRUIT_TO");
            this.dateEdit2.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".WANT_EXPERIENCE_POSITION");
            this.dateEdit1.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".WANT_TO_HAVE");
            this.textBox13.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".REAR_NOTE");
            this.comboBox1.ComboBox.DataBindings.Add("EditValue", mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.DataSet, this.mHr_Recruitment_Request_New_Manager.Hr_Recruitment_New.TableName + ".RANK_JOB_FAMILY_ID");
        }

        /// <summary>
        /// Opens the lookup that fits the column being edited in the detail grid, then refreshes
        /// the bottom section.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow workrow = gr.ViewGrid.GetDataRow(nrow);

                // The field name is upper-cased before the comparison, so "department_id" and
                // "Department_Id" both reach the department lookup. Columns that match neither
                // branch get no lookup, but UpdateBottom still runs for them.
                if (ncol.FieldName.ToUpper().Equals("DEPARTMENT_ID"))
                {
                    // Departments use the tree lookup named by this key, with "TREE_ID" as its key
                    // field. The chosen value goes into the cell at nrow and ncol.
                    base.ProcessLookupColumnTree(gr, textbox, "HR_DER_DEPARTMENT_TREE_LOOKUP", "TREE_ID", nrow, ncol, null, null);

                }
                else if(ncol.FieldName.ToUpper().Equals("PERSONNEL_TO"))
                {
                    // Personnel uses the flat lookup, not the tree one, though it also uses
                    // "TREE_ID" as its key field.
                    base.ProcessLookupColumn(gr, textbox, "SHARE_PERSONAL_BY_DEPARTMENT", "TREE_ID", nrow, ncol, null, null);
                }

                UpdateBottom();
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or from UpdateBottom goes to the main form's
                // exception manager, so it does not leave this method. If the lookup throws,
                // UpdateBottom is skipped.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }


        private void HandleFirstControlEvent(object sender, EventArgs e)
        {

        }

        private void HandleSecondControlEvent(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies the detail rows through the base form, then refreshes the bottom section.
        /// </summary>
        public override void CopyDetail()
        {
            base.CopyDetail();
            // Runs after the base copy so the refresh sees the grid with the copied rows in it.
            // Called before, it would see the old rows.
            UpdateBottom();
        }

        /// <summary>
        /// Deletes the detail rows through the base form, then refreshes the bottom section.
        /// </summary>
        public override void DeleteDetail()
        {
            base.DeleteDetail();
            // Runs after the base delete so the removed rows are no longer in the grid when the
            // bottom section is refreshed.
            UpdateBottom();

        }

        /// <summary>
        /// Returns the edit-detail form type for a dictionary table from the HRM mapper. Whatever
        /// that mapper returns for the table name is passed back unchanged.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Returns the list form type from the shared UI mapper, not the HRM one. As a result, list
        /// and edit-detail forms for the same table name can come from different sources.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void GridChanged()
        {
            // The base grid-change handling runs first, before anything this override adds.
            base.GridChanged();
            DataRow dr = Grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);

        }

        /// <summary>
        /// The base implementation is not called, so any cell validation the base class does is not
        /// run for this form's grid.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {

        }
    }
}

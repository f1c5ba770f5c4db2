/*
 * Shows jobs in a list grid for browsing or selection, optionally narrowed to a detail id, and
 * opens FrmDm_Job_EditDetail to edit a row. Both constructors run the same sequence: designer
 * setup, SetParameters to create the Dm_Job data object, BindGrid to build the columns, then
 * ConfigGrid, ConfigAction and LoadLayout. SetParameters picks how the data object is built from
 * the list mode, using the base class's DataSet in select mode and the detail id alone otherwise.
 * Column settings come from integer SystemVars entries, nonzero meaning true, and the detail id is
 * carried into the edit form.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;
using System;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Job_List : FrmDataList
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Detail id used to build the data object and passed to the edit form; the six-argument
        /// constructor leaves it empty.
        /// </summary>
        private string prdetailid = string.Empty;

        #region Constructor
        /// <summary>
        /// The second base argument is the literal name "FrmDm_Job_Detail".
        /// </summary>
        public FrmDm_Job_List(GARRERIAMain ftsmain, string prdetailid)
            : base(ftsmain, "FrmDm_Job_Detail")
        {
            // Assigned before SetParameters, which reads it when creating the data object.
            this.prdetailid = prdetailid;
            this.InitializeComponent();
            this.SetParameters();
            // BindGrid must follow SetParameters because it reads DataObject and the lookup tables
            // in its DataSet.
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// Passes the caller's dataset, table name, condition, value and allow-empty flag to the
        /// base class; prdetailid is not set here, so SetParameters receives an empty string.
        /// </summary>
        public FrmDm_Job_List(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            this.InitializeComponent();
            this.SetParameters();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(914, 546);
            this.Text = "FrmDm_Job_List";
            this.Name = "FrmDm_Job_List";
        }
        #endregion

        #region Hien thuc cac ham
        public override void LoadData()
        {
            // Passes the select-top flag from SystemVars and an empty string as the third
            // argument; unlike SetParameters, it ignores prdetailid.
            this.DataObject = new Dm_Job(GARRERIAMain, (int)GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_selecttop] != 0, string.Empty);
        }
        private void SetParameters()
        {
            // In select mode the data object is built over the DataSet the base class holds, for
            // example one handed to the six-argument constructor; in every other mode it is built
            // from the detail id only.
            if (Mode == ListMode.SELECT)
            {
                this.DataObject = new Dm_Job(this.GARRERIAMain, DataSet, this.prdetailid);
            }
            else
            {
                this.DataObject = new Dm_Job(this.GARRERIAMain, this.prdetailid);
            }
        }
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            // JOB_CODE is set up as the id column here, while the edit list treats it as an
            // ordinary text column.
            this.grid.SetIDTextColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_CODE));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_NAME), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_job_name_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_job_name_sumary] != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_GROUP), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_job_group_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_job_group_sumary] != 0);
            // Lookup tables for the combo columns must already exist in the data object's DataSet
            // under the given table names.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_DM_JOBTYPE_ID), base.DataObject.DataSet.Tables[Dm_Jobtype.TABLE_NAME], Dm_Jobtype.DM_JOBTYPE_NAME, Job_Fields.JOB_DM_JOBTYPE_ID, ComboComType.NameOnly, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_iscombo_job_dm_jobtype_id] != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_CURRENCY_ID), base.DataObject.DataSet.Tables[Currency.TABLE_NAME], Currency.CURRENCYNAME, Job_Fields.JOB_CURRENCY_ID, ComboComType.NameOnly, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_iscombo_job_currency_id] != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Jobtable_Summary_Fields.Job_Estimate_Outcome_Income), (int)this.GARRERIAMain.SystemVars[SystemConstant.Jobtable_Summary_edit_job_estimate_outcome_income_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Jobtable_Summary_edit_job_estimate_outcome_income_summary] != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_CUSTOMER_ID), base.DataObject.DataSet.Tables[Currency.TABLE_NAME], Currency.CURRENCYNAME, Job_Fields.JOB_CURRENCY_ID, ComboComType.NameOnly, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_iscombo_job_customer_id] != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_EXCHANGE_RATE), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_job_exchangerate_decimaldigits]);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Job_Fields.TOTAL_AMOUNT), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_total_amount_decimaldigits]);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Job_Fields.ACTIVE));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Job_Fields.DESCRIPTION), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_description_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_description_sumary] != 0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Job_Fields.IS_PAUSE));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Job_Fields.IS_HIDE));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Job_Fields.Job_CODE_NAME), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_codename_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_codename_sumary] != 0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Jobtable_Summary_Fields.IsDefault));
            // The cost price and evaluation columns appear only in this list, not in the edit list
            // grid; each takes editable and summary flags from SystemVars.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Job_Fields.COST_PRICE), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_cost_price_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_cost_price_summary] != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Job_Fields.EVALUATION), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_evaluation_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_evaluation_summary] != 0);
            // Binding runs only after all columns have been defined.
            this.grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Creates the detail edit form for a new row or for the row given by id, passing this
            // list, the multi-row flag from SystemVars and prdetailid, so the detail form works
            // with the same id.
            this.frmDataEditDetail = new FrmDm_Job_EditDetail(this.GARRERIAMain, this, isnew, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_enablemultirow] != 0, id, this.prdetailid);
        }

        public override System.Type GetFrmDicEditList(string tablename)
        {
            // Maps a table name to the edit-list form type through GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion
    }
}

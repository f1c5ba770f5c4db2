/*
 * Shows jobs in an editable grid, optionally narrowed to one detail id. Each constructor that
 * takes a main form runs designer setup first. It then renames the form with the uppercased name
 * plus the detail id, stores the id on the Dm_Job data object and loads it, reads the footer flag,
 * and configures the grid before calling LoadLayout. BindGrid builds the columns from the data
 * object's tables, and most column settings come from integer entries in GARRERIAMain.SystemVars,
 * where any nonzero value means true. Dictionary form lookups are handed to GetTypeDic.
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
    public class FrmDm_Job_EditList : FrmDataEditList
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Detail id this form works with; the single-argument constructor leaves it empty, and
        /// both constructors append it to the form name.
        /// </summary>
        private string prdetailid = string.Empty;

        /// <summary>
        /// Runs only designer setup: no data is loaded, no grid is bound and no name suffix is
        /// added.
        /// </summary>
        public FrmDm_Job_EditList()
            : base()
        {
            this.InitializeComponent();

        }
        #region Constructor
        public FrmDm_Job_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {  
            prdetailid=string.Empty;
            prdetailid = string.Empty;
            this.InitializeComponent();
            // Must come after InitializeComponent, which resets Name to the designer value; with
            // an id of "5" the name becomes "FRMDM_JOB_EDITLIST5", and with an empty id it is just
            // the uppercased name.
            this.Name = this.Name.ToUpper() + this.prdetailid;
            // SetParameters casts DataObject to Dm_Job, so a Dm_Job must already be in place here;
            // the id is assigned before the data is loaded.
            this.SetParameters();
            // The unboxing cast needs the stored value to be a boxed int; any nonzero value turns
            // the footer text on.
            this.ShowTextFooter = (int)GARRERIAMain.SystemVars[SystemConstant.Dm_Jobedit_grid_showtextfooter] != 0;
            this.ConfigGrid();
            this.LoadLayout();
        
        }

        public FrmDm_Job_EditList(GARRERIAMain ftsmain, string pr_detail_id)
            : base(ftsmain)
        {
            prdetailid = string.Empty;
            // Unlike the other constructor, this keeps the caller's detail id, so both the form
            // name and the data load use it.
            prdetailid = pr_detail_id;
            this.InitializeComponent();
            this.Name = this.Name.ToUpper() + this.prdetailid;
            this.SetParameters();
            this.ShowTextFooter = (int)GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditlist_grid_showtextfooter] != 0;
            this.ConfigGrid();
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
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.groupGrid.DockPadding.Bottom = 5;
            this.groupGrid.DockPadding.Left = 5;
            this.groupGrid.DockPadding.Right = 5;
            this.groupGrid.DockPadding.Top = 5;
            this.groupGrid.Name = "groupGrid";
            this.groupGrid.Size = new System.Drawing.Size(912, 466);
            this.grid.EmbeddedNavigator.Name = "";
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(904, 430);
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(912, 466);
            this.Name = "FrmDm_Job_EditList";
            this.Text = "FrmDm_Job_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        }
        #endregion
        #region Hien thuc cac ham
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            // Each SetTextColumn gets two flags from SystemVars: whether the column is editable
            // and whether it is summarized, each true when the stored integer is nonzero.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_CODE), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_job_code_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_job_code_sumary] != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_NAME), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_job_name_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_job_name_sumary] != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_GROUP), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_job_group_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_job_group_sumary] != 0);
            // Combo columns read display names from a lookup table that must already be in the
            // data object's DataSet; only the name is shown (NameOnly), and the last flag comes
            // from the matching iscombo entry.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_DM_JOBTYPE_ID), base.DataObject.DataSet.Tables[Dm_Jobtype.TABLE_NAME], Dm_Jobtype.DM_JOBTYPE_NAME, Job_Fields.JOB_DM_JOBTYPE_ID, ComboComType.NameOnly, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_iscombo_job_dm_jobtype_id] != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_CURRENCY_ID), base.DataObject.DataSet.Tables[Currency.TABLE_NAME], Currency.CURRENCYNAME, Job_Fields.JOB_CURRENCY_ID, ComboComType.NameOnly, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_iscombo_job_currency_id] != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Jobtable_Summary_Fields.Job_Estimate_Outcome_Income), (int)this.GARRERIAMain.SystemVars[SystemConstant.Jobtable_Summary_edit_job_estimate_outcome_income_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Jobtable_Summary_edit_job_estimate_outcome_income_summary] != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_CUSTOMER_ID), base.DataObject.DataSet.Tables[Currency.TABLE_NAME], Currency.CURRENCYNAME, Job_Fields.JOB_CURRENCY_ID, ComboComType.NameOnly, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Joblist_iscombo_job_customer_id] != 0);
            // Number columns take their decimal digit count directly from SystemVars instead of a
            // flag.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Job_Fields.JOB_EXCHANGE_RATE), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_job_exchangerate_decimaldigits]);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Job_Fields.TOTAL_AMOUNT), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_total_amount_decimaldigits]);
            // Check columns take no settings from SystemVars.
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Job_Fields.ACTIVE));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Job_Fields.DESCRIPTION), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_description_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_description_sumary] != 0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Job_Fields.IS_PAUSE));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Job_Fields.IS_HIDE));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Job_Fields.Job_CODE_NAME), (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_codename_editable] != 0, (int)this.GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditgrid_codename_sumary] != 0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Jobtable_Summary_Fields.IsDefault));
            // Binding runs only after every column has been defined.
            this.grid.BindData();
        }
        public override void LoadData()
        {
            // Passes the select-top flag from SystemVars and an empty string as the third
            // argument; the detail id is not passed here and is set in SetParameters instead.
            this.DataObject = new Dm_Job(GARRERIAMain, (int)GARRERIAMain.SystemVars[SystemConstant.Dm_Jobeditlist_selecttop] != 0, string.Empty);
        }
        private void SetParameters()
        {
            ((Dm_Job)this.DataObject).Pr_Detail_Id = prdetailid;

            // Loading comes after the id is assigned, so the load sees the current prdetailid.
            this.DataObject.LoadData();
        }
        public override System.Type GetFrmDicList(string tablename)
        {
            // Maps a table name to the list form type used for dictionary lookups.
            return GetTypeDic.GetTypeList(tablename);

        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a table name to the edit-detail form type, through the same GetTypeDic helper
            // as the list lookup.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Reads the current column name and cell value, then always sets the footer to an empty
        /// string.
        /// </summary>
        public override void SetTextFooter()
        {
            string col_name = grid.CurrentColumnName.ToUpper();
            string col_value = grid.CurrentCellValue.ToString();
            // hàm thiết lập Footer
            grid.SetTextFooter(string.Empty);
        }
        #endregion
    }
}

/*
 * Shows the rows of a Dm_Tr_Project business object in an editable grid, built on the shared
 * data-edit-list form. The constructor builds the controls, sets up the grid, restores the saved
 * layout and loads data. LoadData creates the business object on first use and reloads it on later
 * calls. BindGrid shapes the grid from that object's DataSet and takes combo choices from other
 * tables in the same DataSet. GridTextBoxLookup sends text-box lookups for one column to the base
 * lookup helper. DataObject and the typed dm_Tr_Project field refer to the same instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TR;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraGrid;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmDm_Tr_Project_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region --- Variable ---
        /// <summary>
        /// Typed reference to the base DataObject. It stays null until the first LoadData call,
        /// which is how LoadData tells a first load from a reload.
        /// </summary>
        private GARRERIA.HRMBusiness.TR.Dm_Tr_Project dm_Tr_Project = null;
        private System.ComponentModel.IContainer components = null;
        #endregion --- Variable ---

        #region --- Constructor ---
        /// <summary>
        /// Steps run in order: the controls exist after InitializeComponent, then the grid is set
        /// up and the layout loaded, and data is fetched last.
        /// </summary>
        public FrmDm_Tr_Project_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();

            ConfigGrid();
            this.LoadLayout();
            // Sizes the row indicator from the grid view's current row count, which is taken here
            // before LoadData runs.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            this.LoadData();
		}

        #endregion --- Constructor ---

        #region --- Load Data ---
        public override void LoadData()
        {
            // On the first call, creates the business object with the main form and false. It is
            // stored both as the base DataObject and as the typed field, so later calls take the
            // else branch.
            if (this.dm_Tr_Project == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.TR.Dm_Tr_Project(this.GARRERIAMain, false);
                this.dm_Tr_Project = (GARRERIA.HRMBusiness.TR.Dm_Tr_Project)this.DataObject;
            }
            else
            {
                // Later calls refresh the same object's data in place, so the DataObject reference
                // the base form holds does not change.
                this.dm_Tr_Project.LoadData();
            }
        }
        #endregion --- Load Data ---

         
		 #region --- Bind Grid ---
        public override void BindGrid()
        {            
            // CreateGrid comes before the column setups below, which look up fields through
            // GetFieldInfo on the same DataObject. BindData at the end attaches the data once
            // every column listed here is set up.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DEPTCODE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DEPTNAME"), false, false);
            // Combo columns take their choices from a DataSet table named after the field. They
            // use the same code column for both value and display, so the cell shows the code
            // itself.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PROJECTTYPE"), this.DataObject.DataSet.Tables["DM_TR_PROJECT_COMBO_PROJECTTYPE"], "PROJECTTYPE_CODE", "PROJECTTYPE_CODE", ComboComType.NameOnly, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PROJECTTYPENAME"), false, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PROJECT_CUST"), false, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PROJECT_CUST_CODE"), this.DataObject.DataSet.Tables["DM_TR_PROJECT_COMBO_PROJECT_CUST_CODE"], "PROJECT_CUST_CODE", "PROJECT_CUST_CODE", ComboComType.NameOnly, false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("MANAGER_CODE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MANAGER_NAME"), false, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("SUPERVISOR_CODE"), this.DataObject.DataSet.Tables["DM_TR_PROJECT_COMBO_SUPERVISOR_CODE"], "SUPERVISOR_CODE", "SUPERVISOR_CODE", ComboComType.NameOnly, false);			
            grid.SetDateColumn(this.DataObject.GetFieldInfo("EFFECTDATE"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("EXPIREDDATE"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DURING_MONTH"), false, false);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("AUTOPROCESS"));            
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CREATED_BY"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CREATED_DATE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MODIFIED_BY"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MODIFIED_DATE"), false, false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("RECORD_STATUS"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE_EDIT"), false, false);
			grid.SetCheckColumn(this.DataObject.GetFieldInfo("ISTERMINATE"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("DISPLAYINDEX"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("APPROVED_LEVEL"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("APPROVED_ROLE"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("APPROVED_STATUS"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("SIGNER_UID"), false, false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("SIGNER_UNAME"), false, false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("APPROVED_BY_ACTION"), false, false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("APPROVED_UID_ACTION"), false, false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("APPROVED_UNAME_ACTION"), false, false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("APPROVED_EMAIL_ACTION"), false, false);			
			grid.SetDateColumn(this.DataObject.GetFieldInfo("APPROVED_SENDDATE"), "", "");
			grid.SetDateColumn(this.DataObject.GetFieldInfo("APPROVED_DATE"), "", "");
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("APPROVED_ORDER"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("APPROVED_STATUS_LOG"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("APPROVED_INDEX"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("SENDMAIL_TO"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("SENDMAIL_TO_NAME"), false, false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("SENDMAIL_CC"), false, false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("SENDMAIL_CC_NAME"), false, false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_UID"), false, false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_UNAME"), false, false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_PHONE"), false, false);
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("DURING_WORK_REQUEST"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("DURING_WORK_APPROVED"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("TOTAL_WORK_HOURS"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("CREATED_TIME"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("APPROVED_TIME"), "", "");
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("USER_CREATE"));
		    grid.SetNumberColumn(this.DataObject.GetFieldInfo("PROJECT_STATE"));
			grid.BindData();
        }
		#endregion --- Bind Grid --- 

		#region --- TextBox Lookup Click ---
		/// <summary>
		/// Only a column whose upper-cased field name equals the string table entry gets a lookup;
		/// other columns get no action. For that column, the grid, text box, row and column go to
		/// ProcessLookupColumn with two more string table entries and StringArrayHolder.Values.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper().Equals(StringTable.Get(645378)))
                {
                    base.ProcessLookupColumn(sendgrid, textbox, StringTable.Get(8084), StringTable.Get(8117), nrow, ncol, null, StringArrayHolder.Values);
                }
            }
            catch
            {
            }
        }
        #endregion --- TextBox Lookup Click --- 

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base form
        /// dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the positions and sizes of the inherited grid, box, split and top panels, plus the
        /// form's scaling, client size, name and caption. Every value comes from IntConstants or
        /// StringTable lookups. Layout is suspended and the group controls are wrapped in
        /// BeginInit/EndInit, so the changes are applied together when layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(225856), IntConstants.Get(225860));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(225864), IntConstants.Get(225868));
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(225872);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(225876), IntConstants.Get(225880));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(225884), IntConstants.Get(225888));
            this.split.Size = new System.Drawing.Size(IntConstants.Get(225892), IntConstants.Get(225896));
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(225900), IntConstants.Get(225904));
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(225908), IntConstants.FloatResources(225912));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(225916);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(225920), IntConstants.Get(225924));
            this.Name = StringTable.Get(646176);
            this.Text = StringTable.Get(646176);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(225928) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(IntConstants.Get(225932) != 0);
        }
    }
}

/*
 * Shows, in a grid, the employee rows of a business object, scoped by a parent key and an add type
 * given to the constructor. The constructor stores both values, builds the controls and reads the
 * footer setting. It then configures the grid, loads data and restores the layout, in that order.
 * LoadData passes the key and type to the shared business object, whose dataset BindGrid turns
 * into typed columns. GridTextBoxLookup fills the employee-name cell from an employee lookup
 * limited to the user's organizations.
 */
using System;
using System.Data;
using DevExpress.XtraTab;

using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.PR_ITEM
{

    public class FrmPr_Item_Output_Kt_Add_List_Employee_EditList : Base.Forms.FrmDataEditList
    {
        #region "--- private declare ---"

        /// <summary>
        /// Typed alias of DataObject, assigned on the first LoadData call; while it is null the
        /// business object has not been created.
        /// </summary>
        GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_Kt_Add_List_Employee pr_Item_Output_KT_ADD_LIST_Object;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip mnuEditList;
        private System.Windows.Forms.ToolStripMenuItem itemAdd;
        private System.Windows.Forms.ToolStripMenuItem itemDelete;
        private System.Windows.Forms.ToolStripSeparator mnuSep1;
        /// <summary>
        /// FrKey and addtype are copied onto the business object on every LoadData call after the
        /// first.
        /// </summary>
        private string FrKey = string.Empty;
        private string addtype = string.Empty;
        #endregion

        #region "--- constructor ---"

        /// <summary>
        /// Builds only the controls: FrKey and addtype stay empty and no data is loaded.
        /// </summary>
        public FrmPr_Item_Output_Kt_Add_List_Employee_EditList()
        {
            InitializeComponent();
        }
        public FrmPr_Item_Output_Kt_Add_List_Employee_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string frKey, string addType)
            : base(ftsmain)
        {
            FrKey = string.Empty;
            addtype = string.Empty;
            addtype = addType;

            FrKey = frKey;

            InitializeComponent();

            // Whether the grid footer text shows comes from a company registry setting read once
            // here.
            ShowTextFooter = ConfigUtility.CheckVisibleComRegistry((int)COMREGISTRY.HRM_FORM_EDITLIST_SHOWFOOTERGRID_DSPC);

            // FrKey and addtype are assigned above because LoadData copies them onto the business
            // object.
            ConfigGrid();
            LoadData();
            LoadLayout();
        }
        #endregion

        #region "--- public procedures ---"



        public override void BindGrid()
        {

            // The grid is built from the business object's dataset first; the column setups below
            // apply to it, and BindData runs only after all of them.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Empid), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Empcode), true, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Empname), true);
            grid.SetTextColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Prorgkey), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Mon_Val));
            grid.SetNumberColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Mon_Mon));
            grid.SetNumberColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Mon_Wed));
            grid.SetNumberColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Wait_Mon));
            grid.SetNumberColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Wait_Wext));
            grid.SetTextColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Note), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Sign), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_State), true, false);
            // The status-type column is a multi-column combo filled from the name list returned by
            // the type class.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Status_Type), GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_Kt_Add_List_Employee_Type.GetNameTypeList(GARRERIAMain));
            grid.SetCheckColumn(DataObject.GetFieldInfo(FTSREGData.Static_Is_Lock));
            grid.SetTextColumn(DataObject.GetFieldInfo(FTSREGData.Static_Appr_Lev), true, false);

            grid.BindData();
        }

        public override void GridTextBoxLookup(Base.Controls.GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                System.Data.DataRow nRowData = sendgrid.ViewGrid.GetDataRow(nrow);

                // The column's field name is upper-cased before the comparison, so only the
                // employee-name column opens a lookup.
                if (ncol.FieldName.ToUpper() == FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Empname)
                {
                    string[] tmpField1 = { FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Prorgkey };
                    string[] tmpField2 = { FTSREGData.Pr_Item_Output_Kt_Add_List_Employee_Prorgkey };
                    // Opens the employee lookup filtered by an SQL condition: PRORGKEY, converted
                    // to text, must be in the user's organization ID list. The chosen employee's
                    // Prorgkey is copied into the row's Prorgkey field.
                    bool showLookup = ProcessLookupColumn(sendgrid, textbox, HRM_LOOKUPGRID.HRM_HRM_EM_EMPLOYEE, " CONVERT(VARCHAR, PRORGKEY) IN (" + Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID) + ") ", nrow, ncol, tmpField1, tmpField2);
                }

            }
            catch (Exception ex)
            {
                // Lookup failures go to the exception manager and are not rethrown, so the grid
                // stays usable.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }


        }

        public override void LoadData()
        {
            // The first call only creates the business object and returns; rows are fetched on a
            // later call.
            if (this.pr_Item_Output_KT_ADD_LIST_Object == null)
            {
                DataObject = new GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_Kt_Add_List_Employee(GARRERIAMain, false);
                pr_Item_Output_KT_ADD_LIST_Object = (GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_Kt_Add_List_Employee)DataObject;
                return;
            }
            else
            {
                // While FormName is empty it takes the form's Name, set in InitializeComponent,
                // and gets a new ParaSQL table. After that FormName is no longer empty, so this
                // runs once.
                if (pr_Item_Output_KT_ADD_LIST_Object.FormName == string.Empty)
                {
                    pr_Item_Output_KT_ADD_LIST_Object.FormName = this.Name;
                    pr_Item_Output_KT_ADD_LIST_Object.ParaSQL = new System.Collections.Hashtable();
                }
            }
            pr_Item_Output_KT_ADD_LIST_Object.FrKey = FrKey;
            pr_Item_Output_KT_ADD_LIST_Object.AddType = addtype;
            pr_Item_Output_KT_ADD_LIST_Object.LoadData();
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        #endregion



        #region "--- class ---"

        /// <summary>
        /// Resolves a table name to its edit-list form type through the HRM dictionary; the
        /// edit-detail lookup below uses the same dictionary.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// The plain list form type comes from the shared dictionary, not the HRM one.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion

        #region "--- protected procedures ---"

        /// <summary>
        /// Disposes the designer component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region "--- private procedures ---"

        /// <summary>
        /// Builds the layout and context menu. The Name set here is the value LoadData copies into
        /// the business object's FormName.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Output_Kt_Add_List_Employee_EditList));
            this.mnuEditList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.itemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.mnuEditList.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 63);
            this.groupGrid.Size = new System.Drawing.Size(1350, 535);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Location = new System.Drawing.Point(0, 598);
            this.groupBox.Size = new System.Drawing.Size(1350, 74);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1350, 5);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1350, 58);
            // 
            // mnuEditList
            // 
            this.mnuEditList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuEditList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAdd,
            this.itemDelete,
            this.mnuSep1});
            this.mnuEditList.Name = "mnuEditList";
            this.mnuEditList.Size = new System.Drawing.Size(144, 76);
            // 
            // itemAdd
            // 
            this.itemAdd.Image = ((System.Drawing.Image)(resources.GetObject("itemAdd.Image")));
            this.itemAdd.Name = "itemAdd";
            this.itemAdd.Size = new System.Drawing.Size(143, 26);
            this.itemAdd.Text = "&Add";
            // 
            // itemDelete
            // 
            this.itemDelete.Image = ((System.Drawing.Image)(resources.GetObject("itemDelete.Image")));
            this.itemDelete.Name = "itemDelete";
            this.itemDelete.Size = new System.Drawing.Size(143, 26);
            this.itemDelete.Text = "&Delete";
            // 
            // mnuSep1
            // 
            this.mnuSep1.Name = "mnuSep1";
            this.mnuSep1.Size = new System.Drawing.Size(140, 6);
            // 
            // FrmPr_Item_Output_Kt_Add_List_Employee_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1350, 672);
            this.Name = "Pr_Item_Output_Kt_Add_List_Employee";
            this.Text = "Pr_Item_Output_Kt_Add_List_Employee";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.mnuEditList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

}

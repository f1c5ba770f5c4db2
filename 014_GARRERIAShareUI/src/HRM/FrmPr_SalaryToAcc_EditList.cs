/*
 * Shows the rows of a Pr_Salary_To_Acc data object in an editable grid, on top of the base
 * edit-list form. The constructor that takes the main object sets the footer option, configures
 * the grid and restores the saved layout. LoadData creates the data object on the first call and
 * reloads it on later calls, caching its organization list string each time. BindGrid maps each
 * data field to a grid editor. GridTextBoxLookup sends lookups on name columns to list or tree
 * pickers, and in multi-organization mode it opens the organization picker only for rows whose
 * organization is in the cached list.
 */
#region NAMESPACES

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;

#endregion

namespace GARRERIA.ShareUI.HRM
{
    public class FrmPr_SalaryToAcc_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject; it stays null until the first
        /// LoadData, and that null check picks the create-or-reload branch.
        /// </summary>
        private Pr_Salary_To_Acc myobject;
        private IContainer components;
        /// <summary>
        /// Cached copy of List_Organization from the data object, refreshed on every LoadData;
        /// GridTextBoxLookup splits it to decide which rows may open the organization lookup.
        /// </summary>
        private string listOrganization = string.Empty;

        /// <summary>
        /// Only builds the components; unlike the other constructor it does no footer setup, grid
        /// configuration or layout loading.
        /// </summary>
        public FrmPr_SalaryToAcc_EditList()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public FrmPr_SalaryToAcc_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            listOrganization = string.Empty;
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            #region INIT

            this.ShowTextFooter = this.GARRERIAMain.SystemVars.AllowShowFooter;
            this.ConfigGrid();
            base.LoadLayout();

            #endregion
        }

        #region METHODS

        public override void LoadData()
        {
            if (myobject == null)
            {
                // On the first call a new data object is assigned to DataObject and cast into
                // myobject, so every later call takes the reload branch instead.
                this.DataObject = new Pr_Salary_To_Acc(this.GARRERIAMain);
                myobject = (Pr_Salary_To_Acc)this.DataObject;
                listOrganization = myobject.List_Organization;
            }
            else
            {
                // The cached list is read before the existing object reloads its data, and no new
                // object is created.
                listOrganization = myobject.List_Organization;
                myobject.LoadData();
            }
        }

        public override void BindGrid()
        {
            int organizationID = GARRERIANumber.Integer.Get(this.GARRERIAMain.SystemVars.GetSystemVar(GARRERIAConstVar.ORGANIZATION_ID));
            // Builds the grid from the data object's dataset, table and table name; each column
            // call below finds its field through GetFieldInfo.
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), GARRERIAGridNumberReadOnly.ReadOnly);
            // Organization names use a multi-column combo backed by the ORGANIZATION table of the
            // same dataset, with ORGANIZATION_ID as value and the name shown.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("ORGANIZATION_NAME"), DataObject.DataSet.Tables["ORGANIZATION"], "ORGANIZATION_ID", "ORGANIZATION_NAME", ComboComType.NameOnly, this.GARRERIAMain.IsMultiOrganization);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo("ACCOUNTING_BOARD_NAME"), this.GARRERIAMain.IsMultiOrganization);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ACCOUNTING_BOARD_ID"), GARRERIAGridTextReadOnly.ReadOnly, GARRERIAGridTextVisibility.FromLayout);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), GARRERIAGridTextReadOnly.Edit, GARRERIAGridTextVisibility.FromLayout);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("REF_DATE"), GARRERIAGridTextReadOnly.Edit, GARRERIAGridTextVisibility.FromLayout);

            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo("STATUS_ID"), this.GARRERIAMain.IsMultiOrganization);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo("STATUS_TO_ACC_NAME"), this.GARRERIAMain.IsMultiOrganization);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_SALARY_GROUP_NAME"), this.GARRERIAMain.IsMultiOrganization);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("PR_SALARY_GROUP_ID"), GARRERIAGridTextReadOnly.ReadOnly, GARRERIAGridTextVisibility.FromLayout);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo("REGION_NAME_PATH"), this.GARRERIAMain.IsMultiOrganization);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("REGION_ID"), GARRERIAGridTextReadOnly.Edit, GARRERIAGridTextVisibility.FromLayout);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("DISPLAY_ORDER"), GARRERIAGridTextReadOnly.Edit, GARRERIAGridTextVisibility.FromLayout);
            
            this.grid.SetDateColumn(DataObject.GetFieldInfo("REF_DATE"), "", "");
            // Binds the data only after every column editor has been set up.
            this.grid.BindData();
        }

        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Upper-casing the field name lets the comparisons below match whatever case the
                // grid reports.
                string columnName = ncol.FieldName.ToUpper();
                if (columnName.Equals("ORGANIZATION_NAME"))
                {
                    if (this.GARRERIAMain.IsMultiOrganization)
                    {
                        // The focused row's ID is compared as text with each list entry. For
                        // example, if the list splits into 1, 5 and 7, a row with ID 5 opens the
                        // tree lookup, while ID 9 shows the localized info message instead.
                        string organizationID = grid.ViewGrid.GetFocusedRowCellValue("ORGANIZATION_ID").ToString();
                        // Every character of the separator constant acts as a delimiter, so a
                        // multi-character separator splits on each of its characters.
                        string[] listOr = listOrganization.Split(Constants.ListOrganizationID.ToCharArray());
                        bool found = false;
                        for (int i = 0; i < listOr.Length; i++)
                        {
                            if (listOr[i].Equals(organizationID))
                            {
                                found = true;
                                this.ProcessLookupColumnTree(sendgrid, textbox, "ORGANIZATION", "ORGANIZATION_NAME", nrow, ncol, new[] { "ORGANIZATION_NAME", "ORGANIZATION_ID" }, new[] { "ORGANIZATION_NAME", "ORGANIZATION_ID" });
                                break;
                            }
                        }
                        if (!found) GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("InformationOfTheQueryOranization"));
                    }
                    else
                    {
                        // With a single organization, the tree lookup opens without checking the
                        // cached list.
                        this.ProcessLookupColumnTree(sendgrid, textbox, "ORGANIZATION", "ORGANIZATION_NAME", nrow, ncol, new[] { "ORGANIZATION_NAME", "ORGANIZATION_ID" }, new[] { "ORGANIZATION_NAME", "ORGANIZATION_ID" });
                    }
                }
                else
                    if (columnName.Equals("ACCOUNTING_BOARD_NAME"))
                {
                    // The accounting board and status lookups pass no column arrays and place the
                    // picker at the top column.
                    this.ProcessLookupColumn(sendgrid, textbox, "ACCOUNTING_BOARD", "ACCOUNTING_BOARD_NAME", nrow, ncol, null, LayoutPosition.TopColumn);
                }
                else
                            if (columnName.Equals("STATUS_TO_ACC_NAME"))
                {
                    this.ProcessLookupColumn(sendgrid, textbox, "STATUS_TO_ACC", "STATUS_TO_ACC_NAME", nrow, ncol, null, LayoutPosition.TopColumn);
                }
                else
                                if (columnName.Equals("PR_SALARY_GROUP_NAME"))
                {
                    this.ProcessLookupColumn(sendgrid, textbox, "PR_SALARY_GROUP", "PR_SALARY_GROUP_NAME", nrow, ncol, new[] { "PR_SALARY_GROUP_NAME", "PR_SALARY_GROUP_ID" }, new[] { "PR_SALARY_GROUP_NAME", "PR_SALARY_GROUP_ID" });
                }
                else
                                    if (columnName.Equals("REGION_NAME_PATH"))
                {
                    // Regions use the tree lookup, like organizations, and return both the path
                    // name and REGION_ID.
                    this.ProcessLookupColumnTree(sendgrid, textbox, "REGION", "REGION_NAME_PATH", nrow, ncol, new[] { "REGION_NAME_PATH", "REGION_ID" }, new[] { "REGION_NAME_PATH", "REGION_ID" });
                }
            }
            catch (Exception ex)
            {
                // Any exception from a lookup is handed to the shared exception manager and not
                // rethrown, so the grid stays open.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a lookup table name through the shared dictionary
            // resolver.
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the edit-detail form type for a table name through the same resolver.
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion METHODS

        #region CODE WIZARD GENERATED

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, never from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Text = "QL kết chuyển lương";
        }

        #endregion

        #endregion CODE WIZARD GENERATED
    }
}

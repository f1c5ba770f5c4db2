/*
 * Shows employee bank account rows in a grid next to a tree of employee categories built from the
 * Hr_Employee_Category table, on top of the FrmDataEditList base form. The constructor sets the
 * tree id and parent fields, builds the tree, configures both controls and focuses the first
 * category. LoadData creates the business object, and BindGrid and BindTreeList read its DataSet
 * and field info. Each category focus change records that category's id. An EMPLOYEE_CODE lookup
 * queries Hr_Employee for the focused category and then asks the business object to update the
 * edited row.
 */
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Windows.Forms;


namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Bank_Account : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object LoadData puts in DataObject; GridTextBoxLookup calls
        /// Employee_ID_Change through it, so LoadData must have run first.
        /// </summary>
        private HRMBusiness.HR.Hr_Employee_Bank_Account objHr_Employee_Bank_Account;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboColumn;
        /// <summary>
        /// Holds the id read from RelTreeListIdField, so it stores the focused category's
        /// HR_EMPLOYEE_CATEGORY_ID; it is empty until a node gets focus.
        /// </summary>
        private string _Hr_Employee_ID = string.Empty;
        public FrmHr_Employee_Bank_Account()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The field names are set before InitializeComponent and BindTreeList, which read them.
        /// The tree is bound before ConfigGrid and ConfigTreeList, and LoadLayout runs only after a
        /// node has been focused.
        /// </summary>
        public FrmHr_Employee_Bank_Account(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            _Hr_Employee_ID = string.Empty;

            //Config grid
            this.RelTreeListIdField = "HR_EMPLOYEE_CATEGORY_ID";
            this.RelGridIdField = "HR_EMPLOYEE_CATEGORY_ID";
            this.ParentRelGridIdField = "PARENTID";
            // Convert.ToInt16("1") == 1 always evaluates to true, and a "0" in this pattern gives
            // false; the same pattern recurs throughout the file.
            this.ClearFilter = Convert.ToInt16("1") == 1 ? true : false;
            InitializeComponent();

            this.ShowTreeList = Convert.ToInt16("1") == 1 ? true : false;
            this.BindTreeList();

            this.ShowTextFooter = Convert.ToInt16("0") == 1 ? true : false;

            this.ConfigGrid();
            this.ConfigTreeList();

            // This focuses the first category so the grid opens filtered. It is skipped when
            // Hr_Employee_Category has no rows.
            if (this.treeList.Nodes.Count > 0)
            {
                int rownumber = this.treeList.SetFocusedNode(this.treeList.Nodes[Convert.ToInt16("0")]);
            }
            this.LoadLayout();
            grid.ViewGrid.OptionsView.ShowGroupPanel = Convert.ToInt16("1") == 1 ? true : false; ;
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();
        }
        /// <summary>
        /// Replaces DataObject on each call and refreshes the typed field so that both point to the
        /// same new instance.
        /// </summary>
        public override void LoadData()
        {
            this.DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Bank_Account(GARRERIAMain);
            objHr_Employee_Bank_Account = (HRMBusiness.HR.Hr_Employee_Bank_Account)this.DataObject;
        }

        public override void BindGrid()
        {
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            // Convert.ToInt16("0") == 0 ? false : true gives false and the "1" form gives true, so
            // each SetTextColumn call here receives (false, true).
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_EMPLOYEE_ID"), Convert.ToInt16("0") == 0 ? false : true, Convert.ToInt16("1") == 0 ? false : true);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_CODE"), Convert.ToInt16("0") == 0 ? false : true);

            // The status column is a multi-column combo backed by the Hr_Employee_Status table,
            // showing NAME and storing Hr_Employee_Status_ID; the combo type is the enum member
            // with value 0.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Hr_Employee_Status_ID"), this.DataObject.DataSet.Tables["Hr_Employee_Status"],
                   "NAME", "Hr_Employee_Status_ID", (GARRERIA.Base.Controls.ComboComType)Convert.ToInt16("0"), Convert.ToInt16("1") == 0 ? false : true);

            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sal_Sum_TT125_Item_ID"), Convert.ToInt16("0") == 0 ? false : true, Convert.ToInt16("1") == 0 ? false : true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Bank_Job_Name"), Convert.ToInt16("0") == 0 ? false : true, Convert.ToInt16("1") == 0 ? false : true);

            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Is_Main"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Is_Sal"));

            grid.SetTextColumn(this.DataObject.GetFieldInfo("Name"), Convert.ToInt16("0") == 0 ? false : true, Convert.ToInt16("1") == 0 ? false : true);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("Access_Date"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Nguoi_Tao"), Convert.ToInt16("0") == 0 ? false : true, Convert.ToInt16("1") == 0 ? false : true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_EMPLOYEE_CATEGORY_ID"), Convert.ToInt16("0") == 0 ? false : true, Convert.ToInt16("1") == 0 ? false : true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Employee_Status_ID"), Convert.ToInt16("0") == 0 ? false : true, Convert.ToInt16("1") == 0 ? false : true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Name"), Convert.ToInt16("0") == 0 ? false : true, Convert.ToInt16("1") == 0 ? false : true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PARENTID"), Convert.ToInt16("0") == 0 ? false : true, Convert.ToInt16("1") == 0 ? false : true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NAME"), Convert.ToInt16("0") == 0 ? false : true, Convert.ToInt16("1") == 0 ? false : true);

            grid.BindData();
        }

        public override void BindTreeList()
        {
            // The tree nests rows by linking each PARENTID to HR_EMPLOYEE_CATEGORY_ID within the
            // category table.
            treeList.CreateTreeList(this.DataObject.DataSet.Tables["Hr_Employee_Category"],
                "HR_EMPLOYEE_CATEGORY_ID", "PARENTID");

            treeList.SetTextColumn(this.DataObject.GetFieldInfo("HR_EMPLOYEE_CATEGORY_ID"), Convert.ToInt16("0") == 0 ? false : true);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("PARENTID"), Convert.ToInt16("0") == 0 ? false : true);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("Name"), Convert.ToInt16("0") == 0 ? false : true);

            treeList.BindData();
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                base.FocusedNodeChanged(node);
                // Reads the focused node's row through RelTreeListIdField, which the constructor
                // set to HR_EMPLOYEE_CATEGORY_ID. Only GARRERIAException is caught here, so any
                // other error propagates.
                _Hr_Employee_ID = ((DataRowView)treeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Upper-casing makes the match ignore case; only EMPLOYEE_CODE is handled, and
                // every other column falls through and does nothing.
                switch (ncol.FieldName.ToUpper())
                {
                    case "EMPLOYEE_CODE":
                        {
                           
                            // If no tree node has focus, FocusedNode is null and this throws; the
                            // general catch below passes that exception to the exception manager.
                            string node_ID = this.treeList.FocusedNode.GetValue(this.RelTreeListIdField).ToString();



                            string list_employee_ID = GARRERIA.HRMBusiness.HR.Hr_Employee_Infor.GetList_Employee_ID(this.GARRERIAMain, node_ID);

                            // The "1=1" condition keeps the statement valid when the text from
                            // GetList_Employee_ID is empty.
                            bool res = this.ProcessLookupColumn(gr, textbox, "Hr_Employee",
                                "Select * From Hr_Employee Where 1=1  " + list_employee_ID + "", nrow, ncol, (string[])null, null);
                            // Runs on the row at nrow with the category id whether or not
                            // ProcessLookupColumn returned true.
                            objHr_Employee_Bank_Account.Employee_ID_Change(gr.ViewGrid.GetDataRow(nrow), node_ID);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Delegates to the shared helper, which maps a table name to the type of its dictionary
        /// list form.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #region code được sinh ra bởi trình biên dịch

        /// <summary>
        /// The designer container is disposed only on an explicit dispose; the base class is
        /// disposed in both cases.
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

       
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Adds the cboColumn combo to groupBox and sizes the inherited panels. BeginInit and
        /// EndInit are paired per control, and layout stays suspended until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboColumn = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();

            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = Convert.ToInt16("1") == 1 ? true : false;
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Size = new System.Drawing.Size(424, 488);
            
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = Convert.ToInt16("1") == 1 ? true : false;
            this.groupBox.Controls.Add(this.cboColumn);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(4, 4);
            this.groupBox.Size = new System.Drawing.Size(872, 89);
            
            this.split.Size = new System.Drawing.Size(8, 462);
          
            // 
            // FrmHr_Employee_Bank_Account
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(Convert.ToSingle("6"), Convert.ToSingle("13"));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 493);
            this.Name = "Hr_Employee_Bank_Account_List";
            this.Text = "Hr_Employee_Bank_Account_List";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(Convert.ToInt16("1") == 1 ? true : false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(Convert.ToInt16("1") == 1 ? true : false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(Convert.ToInt16("1") == 1 ? true : false);

        }

        #endregion
    }

}

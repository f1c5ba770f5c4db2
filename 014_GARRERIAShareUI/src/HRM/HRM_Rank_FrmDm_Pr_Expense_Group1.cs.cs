/*
 * Shows a list grid of Dm_Pr_Expense_Group1 records on the shared FrmDataList base form and opens
 * a detail form for editing. Each data constructor calls InitializeComponent, BindGrid and
 * ConfigGrid, then LoadLayout. The DataSet variant also passes condition, value and an
 * empty-allowed flag to the base and calls ConfigAction. LoadData picks how the data object is
 * built from the list mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraEditors;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Pr_Expense_Group1_List : Base.Forms.FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Pr_Expense_Group1_List()
        {
            InitializeComponent();
        }
        public FrmDm_Pr_Expense_Group1_List (GARRERIAMain ftsmain):base(ftsmain,"FrmDm_Pr_Expense_Group1") 
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            this.LoadLayout();
        }
        /// <summary>
        /// The tablename parameter is not passed on; the base receives the fixed name
        /// "FrmDm_Pr_Expense_Group1".
        /// </summary>
        public FrmDm_Pr_Expense_Group1_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "FrmDm_Pr_Expense_Group1", condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
        
        public override void LoadData()
        {
            // In SELECT mode the data object is built over the form's own DataSet and TableName;
            // in any other mode it is built from the main object alone.
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
            {
                this.DataObject = new Dm_Pr_Expense_Group1(this.GARRERIAMain, this.DataSet, this.TableName);
            }
            else
            {
                this.DataObject = new Dm_Pr_Expense_Group1(this.GARRERIAMain);

            }
        }
        public override void BindGrid()
        {
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The third argument is Mode != SELECT, so it is false in select mode and true
            // otherwise; the check columns take no such flag.
            this.grid.SetTextColumn(DataObject.GetFieldInfo("PRCash"), false, Mode != GARRERIA.Base.Classes.ListMode.SELECT);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("PRExpense"), false, Mode != GARRERIA.Base.Classes.ListMode.SELECT);
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("PrChkform"));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("PrChklock"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Memo"), false, Mode != GARRERIA.Base.Classes.ListMode.SELECT);
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("Stop"));
            this.grid.BindData();
        }
        public  override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The edit form gets this list, the new-record flag, the same not-SELECT flag, the
            // record id and this list's Condition.
            this.frmDataEditDetail = new FrmDm_Pr_Expense_Group1_EditDetail(this.GARRERIAMain, this, isnew,Mode != GARRERIA.Base.Classes.ListMode.SELECT, id, this.Condition);
        }
        
        /// <summary>
        /// The edit-list form type is looked up by table name through GetTypeDic.
        /// </summary>
        public  override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Name = "FrmDm_Pr_Expense_Group1_List";
            this.Text = "FrmDm_Pr_Expense_Group1_List";
            this.ResumeLayout(false);
        }
    }
}

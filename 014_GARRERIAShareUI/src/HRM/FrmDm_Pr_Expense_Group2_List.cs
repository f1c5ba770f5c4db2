/*
 * Shows the DM_PR_EXPENSE_GROUP2 records in a grid on a FrmDataList base form. Both constructors
 * that take the main object build the grid with BindGrid, then ConfigGrid, then load the saved
 * layout. LoadData decides how the business object is built, and BindGrid reads that object's data
 * set, table and field info, so DataObject must exist before BindGrid runs. GetfrmDataEditDetail
 * supplies FrmDm_Pr_Expense_Group2_EditDetail as the detail form.
 */
using System;
using System.Data;
using DevExpress.XtraGrid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareUI.HRM
{
	public class FrmDm_Pr_Expense_Group2_List : FrmDataList
	{
		private System.ComponentModel.IContainer components;

		public FrmDm_Pr_Expense_Group2_List()
		{
			InitializeComponent();
		}
		
		#region "Methods"

		public FrmDm_Pr_Expense_Group2_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_PR_EXPENSE_GROUP2")
		{
			InitializeComponent();
			//	Khởi tạo giá trị.
			this.BindGrid();
			this.ConfigGrid();
			base.LoadLayout();
		}

		/// <summary>
		/// Selection variant: it passes the caller's data set, filter condition, value and
		/// allowempty flag to the base with the fixed table name. Unlike the plain constructor, it
		/// also calls ConfigAction before the layout is loaded.
		/// </summary>
		public FrmDm_Pr_Expense_Group2_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "DM_PR_EXPENSE_GROUP2", condition, val, allowempty)
		{
			InitializeComponent();
			//	Khởi tạo giá trị.
			this.BindGrid();
			this.ConfigGrid();
			this.ConfigAction();
			base.LoadLayout();
		}
		public override void LoadData()
        {
            // In SELECT mode the business object works on the DataSet and TableName held by the
            // form, so rows come from the caller's data. In any other mode it is built from the
            // main object alone.
            if (this.Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                this.DataObject = new GARRERIA.ShareBusiness.HR.Dm_Pr_Expense_Group2(this.GARRERIAMain, this.DataSet, this.TableName);
            else
                this.DataObject = new GARRERIA.ShareBusiness.HR.Dm_Pr_Expense_Group2(this.GARRERIAMain);

		}

		public override void BindGrid()
		{
			//Body của Gird			
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
		    grid.SetTextColumn(DataObject.GetFieldInfo("SESION_CODE"), true, true);
		    grid.SetTextColumn(DataObject.GetFieldInfo("PAY_NAME"), true, true);
			// EXPENSE_NOR is a drop-down over the Dm_Pr_Expense table of the same data set. The
			// cell stores EXPENSE_NOR and shows EXPENSE_NAME, so that table must be present in
			// DataObject.DataSet.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("EXPENSE_NOR"), DataObject.DataSet.Tables["Dm_Pr_Expense"], "EXPENSE_NAME", "EXPENSE_NOR", ComboComType.NameOnly, true);
			grid.SetCheckColumn(DataObject.GetFieldInfo("TAX"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("INS"));
			grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), true, true);
			grid.SetCheckColumn(DataObject.GetFieldInfo("INACTIVE"));
			grid.BindData();

		}
	    
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// The detail form receives this list as its owner along with the current Condition.
			// The form is kept in frmDataEditDetail rather than returned.
			frmDataEditDetail = new FrmDm_Pr_Expense_Group2_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition);

		}
		public override Type GetFrmDicEditList(string tablename)
		{
			return (Common.GetTypeDic.GetTypeEditList(tablename));
		}
        #endregion

        #region "Windows Form Designer generated code "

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
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)this.palMain).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(543, 35);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Size = new System.Drawing.Size(543, 213);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(543, 13);
			// 
			// palBottom
			// 
			this.palBottom.Location = new System.Drawing.Point(0, 464);
			this.palBottom.Size = new System.Drawing.Size(543, 146);
			// 
			// palRight
			// 
			this.palRight.Location = new System.Drawing.Point(555, 35);
			this.palRight.Size = new System.Drawing.Size(200, 575);
			// 
			// splitRight
			// 
			this.splitRight.Location = new System.Drawing.Point(553, 35);
			this.splitRight.Size = new System.Drawing.Size(3, 575);
			// 
			// FrmDm_Pr_Expense_Group2_List
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(755, 610);
			this.Name = "FrmDm_Pr_Expense_Group2_List";
			this.Text = "FrmDm_Pr_Expense_Group2_List";
			((System.ComponentModel.ISupportInitialize)this.palMain).EndInit();
			this.palMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

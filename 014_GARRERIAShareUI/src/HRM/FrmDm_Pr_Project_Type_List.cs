/*
 * Lists project-type records from table "dm_pr_project_type" in a read-only style grid. The
 * constructor binds the grid, configures it and loads the layout, in that order. LoadData builds
 * the business object in one of two ways, depending on the list mode. Opening a record goes
 * through GetfrmDataEditDetail, which creates the edit form with this list as its parent.
 * LayoutGrid then places Code and Name first.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.ShareUI.HRM
{
	public class FrmDm_Pr_Project_Type_List : FrmDataList
	{
        private IContainer components;

        public FrmDm_Pr_Project_Type_List()
        {
            InitializeComponent();
        }
		public FrmDm_Pr_Project_Type_List(GARRERIAMain ftsmain)
			: base(ftsmain, "dm_pr_project_type")
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			LoadLayout();
		}
		public override void LoadData()
		{
			// In SELECT mode, the business object is built over the form's own DataSet and
			// TableName. In any other mode, it is created on its own from GARRERIAMain.
			if (Mode == ListMode.SELECT)
			{
				DataObject = new GARRERIA.ShareBusiness.HR.Dm_Pr_Project_Type(GARRERIAMain, DataSet, TableName);
			}
			else
			{
				DataObject = new GARRERIA.ShareBusiness.HR.Dm_Pr_Project_Type(GARRERIAMain);
			}
		}
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("Code"), "True" == "True", "True" != "False");
			grid.SetTextColumn(DataObject.GetFieldInfo("Name"), "True" == "True", "True" != "False");
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsLand"));
			grid.BindData();
		}


        
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// The string comparison is always false, so the edit form always runs with
			// SaveandClose false. It receives the current Condition and this list as its parent.
			this.frmDataEditDetail = new FrmDm_Pr_Project_Type_EditDetail(GARRERIAMain, this, isnew, "False" == "True", id, Condition);
		}
		/// <summary>
		/// The editable-list form type is found from the table name through GetTypeDic.
		/// </summary>
		public override Type GetFrmDicEditList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
		}
		#region Edit Custom Code
		

		protected override void LayoutGrid()
		{
			base.LayoutGrid();
			// These run after the base layout, so Code and Name always end up as visible columns 0
			// and 1, whatever the base arranged.
			this.grid.ViewGrid.Columns["Code"].VisibleIndex = 0;
			this.grid.ViewGrid.Columns["Name"].VisibleIndex = 1;
			
		}
		/// <summary>
		/// Only delegates to the base closing logic, so any cancel decision comes from there.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Releases the components container when it exists, then the base form's resources.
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
			this.SuspendLayout();
			// 
			// FrmDm_Pr_Project_Type_List
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(688, 484);
			this.Name = "DM_PR_PROJECT_TYPE";
			this.Text = "DM_PR_PROJECT_TYPE";
			this.ResumeLayout(false);

		}

		#endregion
	}
}

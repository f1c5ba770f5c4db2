/*
 * Lists transaction number records in a grid for browsing or picking, without the usual New,
 * Delete and Edit toolbar actions. All three constructors differ only in what they pass to the
 * base form (a table name, a DataSet with selection arguments, or a DataTable). Each then runs the
 * same sequence: designer setup, grid binding, grid and action configuration, layout loading, and
 * finally hiding the three toolbar buttons. BindGrid reads DataObject, so a business object must
 * already be in place when a constructor calls it. LoadData picks which Dm_Tran_No constructor to
 * use from the list mode.
 */
using System.Drawing;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Summary description for FrmDm_Tran_No_List.
	/// </summary>
	public class FrmDm_Tran_No_List:GARRERIA.Base.Forms.FrmDataList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmDm_Tran_No_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
			: base(ftsmain, "dm_tran_no")
		{
			InitializeComponent();
	        BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
            // These buttons are hidden after LoadLayout has run, so this list offers no toolbar
            // route to add, remove or open a record for editing.
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
		}
		public FrmDm_Tran_No_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
			: base(ftsmain, ds, tablename,condition,val,allowempty)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
		}
        
        /// <summary>
        /// This overload hands a ready DataTable straight to the base form and then follows the
        /// same setup sequence as the other constructors.
        /// </summary>
        public FrmDm_Tran_No_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataTable table)
            : base(ftsmain, table)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, when disposing is true,
			// while base.Dispose runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "FrmDm_Tran_No_List";
			this.Name = "FrmDm_Tran_No_List";
		}
		#endregion

        public override void LoadData()
        {
            // In GetDataAlready mode the business object wraps the DataSet this form already
            // holds. Otherwise it is created from GARRERIAMain alone.
            if (this.Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Tran_No(this.GARRERIAMain, this.DataSet);
            else
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Tran_No(this.GARRERIAMain);
        }
        public override void BindGrid()
        {

            // The grid is created from the business object's DataSet and table first, so the
            // column setters below have a grid to attach to. BindData comes last, once every
            // column has been defined.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
		    //Create column for GridView
			grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NO"),true );
			// TRAN_DATE gets a date column, while the other fields shown are plain text columns.
			grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE") );
			grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_ID"),true );
			grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"),true );
			grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"),true );
			grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME"),false );

		    grid.BindData();
        }
    }
}

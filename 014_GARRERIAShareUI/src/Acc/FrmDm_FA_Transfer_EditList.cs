/*
 * Grid list of asset-transfer records. The constructor disables the text footer, then configures
 * the grid and loads its layout. LoadData creates the Dm_FA_Transfer data object that BindGrid
 * reads. BindGrid creates the grid over that object's data set and table and defines four columns:
 * transfer id, transfer name, an active check column and the user id. It binds the data only after
 * the columns exist. The footer override always sets an empty string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Tools;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Summary description for FrmFA_Transfer_EditList.
	/// </summary>
	public class FrmDm_FA_Transfer_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		/// <summary>
		/// Starts null and is not assigned in this class, so Dispose checks it before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;
    
		public FrmDm_FA_Transfer_EditList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        
		/// <summary>
		/// ShowTextFooter is set false before ConfigGrid and LoadLayout run.
		/// </summary>
		public FrmDm_FA_Transfer_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			//
			// Additional Info
			//
			this.ShowTextFooter = false;
			
			ConfigGrid();
			LoadLayout();
		}
        
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			// 
			// groupGrid
			// 
			this.groupGrid.DockPadding.Bottom = 8;
			this.groupGrid.DockPadding.Left = 5;
			this.groupGrid.DockPadding.Right = 8;
			this.groupGrid.DockPadding.Top = 5;
			this.groupGrid.Name = "groupGrid";
			this.groupGrid.Size = new System.Drawing.Size(456, 250);
			// 
			// grid
			// 
			// 
			// grid.EmbeddedNavigator
			// 
			this.grid.EmbeddedNavigator.Name = "";
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(443, 237);
			// 
			// FrmDm_FA_Transfer_EditList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 350);
			this.Name = "FrmDm_FA_Transfer_EditList";
			this.Text = "FrmDm_FA_Transfer_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
		}
		#endregion

		/// <summary>
		/// Column setup sits between CreateGrid and BindData so the columns exist before rows are
		/// bound. Only FA_TRANSFER_ID is passed true as SetTextColumn's second argument.
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
				
			grid.SetTextColumn(DataObject.GetFieldInfo("FA_TRANSFER_ID"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("FA_TRANSFER_NAME"), false);
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

			grid.BindData();
		}

		public override void LoadData()
		{
			// The sole assignment of DataObject here; every call in BindGrid depends on it.
			DataObject = new GARRERIA.ShareBusiness.Acc.Dm_FA_Transfer(GARRERIAMain);
		}

        public override Type GetFrmDicList(string tablename)
        {
            // Both overrides pass the table name to GetTypeDic and return the list-form or
            // edit-detail-form Type it resolves.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
		
		public override void SetTextFooter()
		{
			// Whatever the current column or cell holds, the footer ends up as an empty string.
			string column		= grid.CurrentColumnName.ToUpper();
			string strFooter	= grid.CurrentCellValue.ToString();
			grid.SetTextFooter(string.Empty);			
		}		
	}
}

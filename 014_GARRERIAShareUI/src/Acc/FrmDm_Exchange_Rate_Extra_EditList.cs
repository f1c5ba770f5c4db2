/*
 * Grid form listing extra exchange rates from a Dm_Exchange_Rate_Extra data object, with columns
 * for PR_KEY, the rate, its valid date and the user ID. The constructor hides the text footer,
 * configures the grid and loads the layout, while BindGrid and LoadData supply the columns and the
 * data.
 */
namespace GARRERIA.ShareUI.Acc
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Classes;

	using GARRERIA.ShareBusiness.Acc;
	
	using DevExpress.Utils;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraEditors.Controls;

	public class FrmDm_Exchange_Rate_Extra_EditList : FrmDataEditList
	{
		private System.ComponentModel.Container components = null;

		#region Methods
		public FrmDm_Exchange_Rate_Extra_EditList()
		{
			InitializeComponent();

		}
		
        public FrmDm_Exchange_Rate_Extra_EditList(GARRERIAMain ftsmain) : base(ftsmain)		
		{
			InitializeComponent();

			ShowTextFooter = false;
            
			ConfigGrid(); ;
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


		#region Component Designer generated code
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.groupGrid.DockPadding.Bottom = 8;
			this.groupGrid.DockPadding.Left = 5;
			this.groupGrid.DockPadding.Right = 8;
			this.groupGrid.DockPadding.Top = 5;
			this.groupGrid.Name = "groupGrid";
			this.groupGrid.Size = new System.Drawing.Size(456, 250);
			// 
			// grid.EmbeddedNavigator
			// 
			this.grid.EmbeddedNavigator.Name = "";
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(443, 237);
			// 
			// FrmDm_Exchange_Rate_Extra_EditList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 350);
			this.Name = "FrmDm_Exchange_Rate_Extra_EditList";
			this.Text = "FrmDm_Exchange_Rate_Extra_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();

		}
		#endregion
		#endregion

		#region Common
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);			
			grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
			// The decimal places come from the DECIMAL_EXCHANGE_RATE system variable. The (int)
			// cast unboxes, so the stored value must be a boxed int or an InvalidCastException is
			// thrown.
			grid.SetNumberColumn(DataObject.GetFieldInfo("EXCHANGE_RATE_EXTRA"), (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
			grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
			grid.BindData();
		}
		
		public override void LoadData()
		{
			DataObject = new Dm_Exchange_Rate_Extra(GARRERIAMain);
		}
		/// <summary>
		/// Both dictionary lookups delegate to GetTypeDic by table name, returning the list or
		/// edit-detail form type.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

		public override void SetTextFooter()
		{
			string focusedColumnName = grid.CurrentColumnName.ToUpper();
			string strfieldvalue = grid.CurrentCellValue.ToString();			
			// The footer is always cleared to empty text.
			grid.SetTextFooter(string.Empty);
		}		
		#endregion
	}
}

/*
 * Shows and edits in a grid the component rows of one asset, held in an As_Assets_Component data
 * object. Each constructor builds the form, configures the grid and layout, then sets the data
 * object's asset number and calls its LoadData. The parameterless-asset constructor instead sets a
 * condition of 1=2. LoadData creates the data object once and keeps a typed reference in
 * pAs_Assets_Component. BindGrid defines the columns over that object's data set, and
 * GridTextBoxLookup fills Assets_Name after a component code is chosen.
 */
using System;
using System.Data;

using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.ASM
{
	/// <summary>
	/// Summary description for FrmAs_Assets_Component_EditList.
	/// </summary>
	public class FrmAs_Assets_Component_EditList : FrmDataEditList
	{
		#region Define Components

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Typed view of DataObject, assigned by LoadData when it creates the data object.
		/// </summary>
		public As_Assets_Component pAs_Assets_Component;
		public string pAssetNo = string.Empty;
		private bool isDlg;
		#endregion

		#region Constructor and Destructor

		public FrmAs_Assets_Component_EditList()
		{
			//Defaioult Constructor
			InitializeComponent();
		}

		public FrmAs_Assets_Component_EditList( GARRERIAMain ftsmain ,string assetNO,bool isshowtoolbar, bool isdlg  ) : base(ftsmain , isdlg)
		{
			pAssetNo = string.Empty ;
			pAssetNo = assetNO;
			isDlg = isdlg;
			InitializeComponent() ;
			// Each literal comparison here is false, so the text footer and group panel are
			// hidden.
			ShowTextFooter = ("7"=="1") ;
			ShowGroupPanel = ("8"=="1") ;
			// Outside dialog mode most toolbar items are hidden while saving stays enabled; in
			// dialog mode only Print is hidden.
			if(! isdlg)
			{
				ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
				ToolBar.SaveEnable = ("1"=="1") ;
			}
			else
			{
				ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
			}
			ConfigGrid();
			LoadLayout();
			// LoadData must run before the next two lines, since it is where pAs_Assets_Component
			// is assigned. Assets_No is set before the object's LoadData so that load uses this
			// asset number.
			LoadData();
			pAs_Assets_Component.Assets_No = assetNO; 
			pAs_Assets_Component.LoadData();
		}
		public FrmAs_Assets_Component_EditList( GARRERIAMain ftsmain ,string assetNO) : base(ftsmain )
		{
			this.pAssetNo = string.Empty;
			InitializeComponent() ;
			ShowTextFooter = ("1" == "1");
			ConfigGrid();
			LoadLayout();
			this.pAssetNo = assetNO; 
			this.pAs_Assets_Component.Assets_No = assetNO;
			pAs_Assets_Component.LoadData();
		}
		public FrmAs_Assets_Component_EditList( GARRERIAMain ftsmain) : base(ftsmain)
		{
			pAssetNo = string.Empty;
			InitializeComponent() ;
			ShowTextFooter = ("1"=="1");
			ConfigGrid();
			LoadLayout();
			// The condition 1=2 is false for every row, so no asset number is loaded.
			this.pAs_Assets_Component.Condittion = "1=2";
			pAs_Assets_Component.LoadData();
		}
		#endregion
		#region Load Form Data
		/// <summary>
		/// Creates the data object only while none exists, so repeated calls keep the same object
		/// and its pending changes.
		/// </summary>
		public override void LoadData()
		{
			if(DataObject == null)
			{
				DataObject = new As_Assets_Component(this.GARRERIAMain , "0"=="1") ;
				pAs_Assets_Component = (As_Assets_Component) DataObject;
			}			
		}
		/// <summary>
		/// EndEdit commits the cell being edited first, so HasChanged also sees that value; returns
		/// true when anything changed.
		/// </summary>
		public bool Check_Edit_Main()
		{
			EndEdit();
			if (this.DataObject.HasChanged())
			{
				return ("1"=="1");
			}
			return ("1"=="0");
		}
		/// <summary>
		/// DeleteAll is followed by UpdateData so the removal is saved as well.
		/// </summary>
		public void DeleteAllRecord()
		{
			this.pAs_Assets_Component.DeleteAll();
			this.pAs_Assets_Component.UpdateData();
		}
		#endregion

		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("Description"), "1"=="1", "1"=="1") ;
			grid.SetTextColumn(DataObject.GetFieldInfo("Assets_Code"), "1"=="1", "1"=="1") ;
			grid.SetTextColumn(DataObject.GetFieldInfo("Assets_Name"), "1"=="1", "1"=="1") ;
			grid.SetLookupTextColumn(DataObject.GetFieldInfo("Assets_Component_Code"), "1"=="1") ;
			
			// Both component code columns use the Dm_Assets_Component table from the same data
			// set, showing Description for each Component_Code value.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Component_Code"), 
				DataObject.DataSet.Tables["Dm_Assets_Component"], "Description", "Component_Code", ComboComType.NameOnly, "1"=="1");
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Assets_Component_Code"), 
				DataObject.DataSet.Tables["Dm_Assets_Component"], "Description", "Component_Code", ComboComType.NameOnly, "1"=="1");
			grid.SetDateColumn(DataObject.GetFieldInfo("Received_Date"),"","");
			grid.SetDateColumn(DataObject.GetFieldInfo("Checked_Date"),"","");   
			grid.SetNumberColumn(DataObject.GetFieldInfo("Original_Cost"), 0);   
			// The organization combo gets a copy of the main form's organization table and shows
			// Employee_Short_Name per Organization_Code.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Organization_Code"), 
				this.GARRERIAMain.TableDm_Organization.Copy(), "Employee_Short_Name", "Organization_Code", ComboComType.NameOnly, "1"=="1");   
			grid.SetDateColumn(DataObject.GetFieldInfo("Before_Active_Date"),"","");
			grid.SetTextColumn(DataObject.GetFieldInfo("Note"), "1"=="1", "1"=="1") ;
			grid.SetDateColumn(DataObject.GetFieldInfo("Delivery_Date"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("Warranty_To_Date"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("Warranty_From_Date"), "", "");
			grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Disposal"));
			grid.SetTextColumn(DataObject.GetFieldInfo("Is_Disposal_Reason"), "1"=="1", "1"=="1");
			grid.SetTextColumn(DataObject.GetFieldInfo("Seri_No"), "1"=="1", "1"=="1");
			grid.BindData();

		}
		/// <summary>
		/// The field name is upper-cased, so the column match ignores case.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid sendgrid,DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				// After the lookup, Assets_Name becomes asset code, a dash and component code; for
				// example Assets_Code A01 and component C02 give "A01 - C02". An exception, such
				// as a null cell value reaching ToString, is swallowed and leaves Assets_Name
				// unchanged.
				if(ncol.FieldName.ToUpper() == "ASSETS_COMPONENT_CODE")
				{
					ProcessLookupColumn(sendgrid, textbox,"Dm_Assets_Component","Component_Code",nrow,ncol,null, ValidType.Include);
					string str = ((object) grid.GetValue(nrow,"Assets_Code")).ToString() + " - " + ((object) grid.GetValue(nrow,"Assets_Component_Code")).ToString();
					// The row is addressed through the grid view, so the data row behind grid
					// row nrow is the one written.
					grid.ViewGrid.GetDataRow(nrow)["Assets_Name"] = str;   
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Runs after the base layout so that Note, Description and Assets_Code stay editable
		/// whatever the loaded layout set.
		/// </summary>
		public override void LoadLayout( GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			grid.ViewGrid.Columns["Note"].OptionsColumn.AllowEdit = ("1"=="1");
			grid.ViewGrid.Columns["Description"].OptionsColumn.AllowEdit = ("1"=="1");
			grid.ViewGrid.Columns["Assets_Code"].OptionsColumn.AllowEdit = ("1"=="1");
		}
		#region Get Form Type of Dictionary
		/// <summary>
		/// List forms for dictionary tables come from the shared UI lookup by table name.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		/// <summary>
		/// Edit-detail forms for dictionary tables come from the HRM lookup instead.
		/// </summary>
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; the base class is
			// always disposed afterwards.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void
		
		InitializeComponent()
		{
			//
			// groupGridDefine
			//
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			//
			// groupSearchDefine
			//
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			//
			// groupTopDefine
			//
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			this.SuspendLayout();
			//
			// FrmAs_Asset_EditList
			//
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = ("1"=="1");
			this.groupGrid.Location = new System.Drawing.Point( 24 , 16 );
			this.groupGrid.Size = new System.Drawing.Size(13 , -1);
			this.groupBox.Size = new System.Drawing.Size(13 , 155);
			this.split.Size = new System.Drawing.Size(13 , 8);
			this.groupTop.Size = new System.Drawing.Size(13 , 0);
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6.0F , 12.0F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(120 , 157);
			this.Name = "FrmAs_Asset_EditList" ;
			this.Text = "FrmAs_Asset_EditList" ;
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}

/*
 * Shows season records in an editable grid. The constructor hides the footer text, configures the
 * grid and loads the layout. BindGrid builds the grid from DataObject's data set and declares each
 * column's kind: text for the id, name and user id, numbers for the start and end day and month,
 * and dates for the effective and end dates. LoadData creates the Dm_Season object that BindGrid
 * reads. Form lookups for related tables go through GetTypeDic.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Hotel
{
	public class FrmDm_Season_EditList : FrmDataEditList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmDm_Season_EditList()
		{
			// Required designer support
			InitializeComponent();
		}
		public FrmDm_Season_EditList(GARRERIAMain ftsmain):base(ftsmain)
		{
			// Required designer support
			InitializeComponent();
			// Footer text is turned off here, and SetTextFooter below clears it in any case.
			ShowTextFooter = false;
			ConfigGrid();
			LoadLayout();
		}
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Columns are declared in this order; SEASON_ID is the only text column passed true.
            grid.SetTextColumn(DataObject.GetFieldInfo("SEASON_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEASON_NAME"), false);
            // The day and month columns all take 0 as their numeric setting, the same as the
            // zero-decimal editors on the detail form.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DAY_START"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MONTH_START"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DAY_END"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MONTH_END"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("EFFECTIVE_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("END_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
			// BindData comes last, after every column has been declared.
			grid.BindData();
		}
		public override void LoadData()
		{
            // Built from the main object alone, without the extra flag the detail form passes.
            DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Season(GARRERIAMain);
            
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);

		}
		public override void SetTextFooter()
		{
			// Reads the current column name and cell value, but the footer is set to an empty
			// string whatever they hold.
			string field = grid.CurrentColumnName.ToUpper();
			string val = grid.CurrentCellValue.ToString();
			grid.SetTextFooter(string.Empty);              
		}		
		#region  Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmDm_Season_EditList";
			this.Name = "FrmDm_Season_EditList";
		}
		#endregion
	}
}

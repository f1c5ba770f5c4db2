/*
 * Grid form for editing the building table in place. LoadData creates the business object, and
 * BindGrid builds the grid over that object's DataSet. It declares the ID, name, active and user
 * columns and only then binds the data. The constructor turns off the footer text before
 * configuring the grid and loading the layout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using GARRERIA;



namespace GARRERIA.ShareUI.Hotel
{
	/// <summary>
	/// Summary description for FrmDm_Building_EditList.
	/// </summary>
	public class FrmDm_Building_EditList : FrmDataEditList
	{
		private System.ComponentModel.IContainer components;

		public FrmDm_Building_EditList()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Hàm kế thừa từ GARRERIA.Base
		/// </summary>
		/// <param name="ftsmain"> ftsmain</param>
		public FrmDm_Building_EditList(GARRERIAMain ftsmain) : base (ftsmain)
		{
			InitializeComponent();
			// ShowTextFooter is switched off before ConfigGrid and LoadLayout run, so both see it
			// already disabled.
			ShowTextFooter = false;
			ConfigGrid();
			LoadLayout();
		}

		#region Phần hàm kế thừa
 		/// <summary>
		/// Load dữ liệu
		/// </summary>
		public override void BindGrid()
        {
            // CreateGrid must come first: every Set…Column call below looks up its column in the
            // grid that this call builds.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

			// Only BUILDING_ID gets the extra true argument; the name, active and user columns use
			// the defaults.
			grid.SetTextColumn(DataObject.GetFieldInfo("BUILDING_ID"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("BUILDING_NAME"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"));            
			// BindData is called last, after every column has been set up.
			grid.BindData();
		}

		public override void LoadData()
		{
			// This list creates Dm_Building with the main object alone, while the detail form
			// passes an extra true.
			DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Building(GARRERIAMain);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

		public override Type  GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override void SetTextFooter()
		{
			string columnname = this.grid.CurrentColumnName.ToUpper();
			string columnvalue = this.grid.CurrentCellValue.ToString();
			// The footer is set to an empty string whichever cell is current.
			this.grid.SetTextFooter(string.Empty);
		}

		#endregion

		#region code ñóa form

		#region ñóa các control
		#endregion

		#region Clean up tài nguyên
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion


		#region Designer generated code
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			// 
			// FrmDm_Building_EditList
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmDm_Building_EditList";
			this.Name = "FrmDm_Building_EditList";

		}
		#endregion

		#endregion


		
	}
}

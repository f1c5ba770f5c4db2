/*
 * Grid form for editing the extra-charge table in place. LoadData creates the business object, and
 * BindGrid lays out its columns over that object's DataSet. The columns are ID, name, two rates, a
 * VAT tax lookup, three flags and the user, and the data is bound only after all of them are set.
 * The footer text is switched off in the constructor.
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
	/// Summary description for FrmDm_Extra_Charge_EditList.
	/// </summary>
	public class FrmDm_Extra_Charge_EditList : FrmDataEditList
	{
		private System.ComponentModel.IContainer components;

		public FrmDm_Extra_Charge_EditList()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Hàm káŧŦ tháŧŦa tháŧ GARRERIA.Base
		/// </summary>
		/// <param name="ftsmain"> ftsmain</param>
		public FrmDm_Extra_Charge_EditList(GARRERIAMain ftsmain) : base (ftsmain)
		{
			InitializeComponent();

            // ShowTextFooter is turned off before ConfigGrid and LoadLayout run.
            ShowTextFooter = false;
			ConfigGrid();
			LoadLayout();
		}

		#region Pháš§n hÃ m káŧŦ tháŧŦa
 		/// <summary>
		/// Load dáŧŊ liáŧu
		/// </summary>
		public override void BindGrid()
        {

            // The grid has to exist before any column setup, because every Set…Column call targets
            // it.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

			grid.SetTextColumn(DataObject.GetFieldInfo("EXTRA_CHARGE_ID"), true);
			// Both the ID and the name get the extra true argument here, unlike the building list
			// where only the ID does.
			grid.SetTextColumn(DataObject.GetFieldInfo("EXTRA_CHARGE_NAME"), true);
			// RATE and TOTAL_RATE pass the same argument, 2.
			grid.SetNumberColumn(DataObject.GetFieldInfo("RATE"),2);
			// The lookup table comes from DataObject's DataSet by name, so DM_VAT_TAX must be
			// loaded into it; a missing table makes the indexer return null.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("VAT_TAX_ID"), DataObject.DataSet.Tables["DM_VAT_TAX"], "VAT_TAX_NAME", "VAT_TAX_ID", ComboComType.NameOnly, true);
			grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_RATE"),2);
			grid.SetCheckColumn(DataObject.GetFieldInfo("IS_DAILY"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("IS_ALWAYS"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"));
            
			// Binding happens only after all nine columns are configured.
			grid.BindData();
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Extra_Charge(GARRERIAMain);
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

		#region code Äáŧng Form

		#region Äáŧng cÃĄc control
		#endregion

		#region Clean up tÃ i nguyÃŠn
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
		
		/// <summary>
		/// Unlike the detail forms, this InitializeComponent creates components, so Dispose does
		/// release it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			// 
			// FrmDm_Extra_Charge_EditList
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmDm_Extra_Charge_EditList";
			this.Name = "FrmDm_Extra_Charge_EditList";

		}
		#endregion

		#endregion


		
	}
}

/*
 * Lists season records so they can be browsed or one can be picked. One constructor opens the
 * DM_SEASON table directly; the other takes a data set, table name, condition, value and
 * allow-empty flag from the caller. Both bind the grid, then configure it, set up actions and load
 * the layout, in that order. In SELECT mode LoadData builds Dm_Season over the list's own DataSet;
 * otherwise it builds a fresh one. Opening a record creates FrmDm_Season_EditDetail with this list
 * as its parent.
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
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.ShareUI.Hotel
{
	/// <summary>
	/// Summary description for FrmDm_Season_List.
	/// </summary>
	public class FrmDm_Season_List : FrmDataList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmDm_Season_List()
		{
			// Required designer support
			InitializeComponent();
		}
		public FrmDm_Season_List(GARRERIAMain ftsmain):base(ftsmain, "DM_SEASON")
		{
			// Required designer support
			InitializeComponent();
			// BindGrid runs first and reads DataObject, so the data object must already exist when
			// this body starts.
			BindGrid();			
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}
        /// <summary>
        /// This variant passes the caller's data set, table name, condition, value and allow-empty
        /// flag to the base form unchanged.
        /// </summary>
        public FrmDm_Season_List(GARRERIAMain ftsmain, DataSet ds, string tablename, String condition, string val, bool alowempty)
            : base(ftsmain, ds, tablename, condition, val, alowempty)
		{
			// Required designer support
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();		
		}
		public override void LoadData()
		{
			// In SELECT mode the season object wraps the list's existing DataSet rather than a new
			// one.
			if (Mode == ListMode.SELECT)
                DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Season(GARRERIAMain, this.DataSet);
			else
                DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Season(GARRERIAMain);
		}

		/// <summary>
		/// This grid has the same columns, in the same order, as the editable season list.
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEASON_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEASON_NAME"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DAY_START"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MONTH_START"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DAY_END"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MONTH_END"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("EFFECTIVE_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("END_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
			grid.BindData();
		}
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
            // Save-and-close is passed as true, and the list's current Condition goes on to the
            // detail form.
            frmDataEditDetail = new FrmDm_Season_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
		}

		public override Type GetFrmDicEditList(string tablename)
		{
			// The edit-list form type for a table name comes from GetTypeDic.
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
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
			this.Text = "FrmDm_Season_List";
			this.Name = "FrmDm_Season_List";
		}
		#endregion
	}
}

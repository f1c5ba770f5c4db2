/*
 * Shows vehicle extra records in an editable grid. LoadData sets DataObject to a new
 * Dm_Vehicle_Extra built from the main object. BindGrid then reads that object's dataset, table
 * and field info to create the grid, give each column a text, number, date or combo kind, and bind
 * the data. The constructor that takes the main object fills the designer container, hides the
 * footer text, and then calls ConfigGrid and LoadLayout. Lookup list and detail form types are
 * found by table name through Common.GetTypeDic.
 */
#region Using

using System;

using GARRERIA.ShareBusiness.TP.Vehicle;
using GARRERIA.ShareUI.Common;


using GARRERIA.ShareUI;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using GARRERIA.Base.Forms;

#endregion

namespace GARRERIA.ShareUI.TP.Vehicle
{	
	public class FrmDm_Vehicle_Extra_EditList: FrmDataEditList
	{
		/// <summary>
		/// Designer container, created in InitializeComponent and released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only builds the designer parts; this constructor neither configures the grid nor loads a
		/// layout.
		/// </summary>
		public FrmDm_Vehicle_Extra_EditList()
		{
			InitializeComponent();
		}

        public FrmDm_Vehicle_Extra_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
			
            ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();
        }
		
		public override void LoadData()
		{
			DataObject = new Dm_Vehicle_Extra(GARRERIAMain);
		}
		
        public override void BindGrid()
        {
            // The grid is created from the data object before any column is set up, and BindData
            // runs only after every column has been given its kind.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			
			// VEHICLE_ID becomes a multi-column combo whose rows come from the DM_VEHICLE table,
			// so that table has to be in the same DataObject.DataSet, or the Tables indexer yields
			// null. It passes VEHICLE_ID and VEHICLE_TEAM_ID as column names and NameOnly as the
			// combo kind.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("VEHICLE_ID"), DataObject.DataSet.Tables["DM_VEHICLE"], "VEHICLE_ID", "VEHICLE_TEAM_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
			grid.SetTextColumn(DataObject.GetFieldInfo("NATIONAL_PRODUCT"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("TYPE_PACKAGE"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("NO_MACHINE"), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo("DATE_PRODUCT"), 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("NO_FRAME"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("CAPACITY_OF_MACHINE"), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo("NO_CYLINDER"), 0);
			grid.SetNumberColumn(DataObject.GetFieldInfo("R_XL"), 0);
			grid.SetNumberColumn(DataObject.GetFieldInfo("DIRECTION_PSTON"), 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("DISTANCE_AXIS"), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo("INFRONTOF_WHEELS"), 0);
			grid.SetNumberColumn(DataObject.GetFieldInfo("BEHIND_WHEELS"), 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("INFRONTOF_SIZE"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("BEHIND_SIZE"), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo("INFRONTOF_DISTANCE"), 0);
			grid.SetNumberColumn(DataObject.GetFieldInfo("BEHIND_DISTANCE"), 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("THE_FIRST_PERSON"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("USES_ID"), false);
			grid.SetDateColumn(DataObject.GetFieldInfo("DATE_CREATE"));
			grid.SetNumberColumn(DataObject.GetFieldInfo("NON_ITEM"), 0);
			grid.SetNumberColumn(DataObject.GetFieldInfo("TONNAGE"), 0);
			grid.SetDateColumn(DataObject.GetFieldInfo("DATE_REGISTRY"));
			grid.SetNumberColumn(DataObject.GetFieldInfo("CONSUMPTION"), 0);
			grid.SetDateColumn(DataObject.GetFieldInfo("DATE_MODIFIED"));
			grid.SetTextColumn(DataObject.GetFieldInfo("NO_REGISTRY"), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo("ADD_TONNAGE"), 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("VEHICLE_TYPE_ID"), false);

            grid.BindData();
        }
		
		/// <summary>
		/// Maps a table name to a list form type through the shared lookup in Common.GetTypeDic.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return Common.GetTypeDic.GetTypeList(tablename);
		}

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose and only when it was
        /// created, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Vehicle_Extra_EditList";
        }
	}
}

/*
 * Lists vehicle quality records in an editable grid built from a Dm_Vehicle_Quality data object,
 * with the id and the name as text columns. The constructor that takes the main object hides the
 * footer text and calls ConfigGrid and LoadLayout. LoadData creates the data object, and BindGrid
 * creates, configures and binds the grid.
 */
#region Using

using System;

using GARRERIA.ShareBusiness.TP.Vehicle;
using GARRERIA.ShareUI.Common;

using GARRERIA.ShareUI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

#endregion

namespace GARRERIA.ShareUI.TP.Vehicle
{	
	public class FrmDm_Vehicle_Quality_EditList: FrmDataEditList
	{
		private System.ComponentModel.IContainer components;

		public FrmDm_Vehicle_Quality_EditList()
		{
			InitializeComponent();
		}

        public FrmDm_Vehicle_Quality_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
			
            ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();
        }
		
		public override void LoadData()
		{
			DataObject = new Dm_Vehicle_Quality(GARRERIAMain);
		}
		
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			
			// The id column is the only one here passed true; the name column gets false.
			grid.SetTextColumn(DataObject.GetFieldInfo("VEHICLE_QUALITY_ID"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("VEHICLE_QUALITY_NAME"), false);

            grid.BindData();
        }
		
		public override Type GetFrmDicList(string tablename)
		{
			return Common.GetTypeDic.GetTypeList(tablename);
		}

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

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
            this.Text = "FrmDm_Vehicle_Quality_EditList";
            this.Name = "FrmDm_Vehicle_Quality_EditList";
        }
	}
}

/*
 * Edits pump fuel norms per vehicle type, held in a Tp_Consumption_Pump business object. LoadData
 * creates the object in DataObject, and BindGrid reads it to build the grid, so LoadData must come
 * first. VEHICLE_TYPE_ID is a combo over DM_VEHICLE_TYPE that shows the type name and stores its
 * id. PUMP_FUEL is a number column with 2 as its argument. The GARRERIAMain constructor turns off
 * the text footer before calling ConfigGrid and LoadLayout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.TransportBusiness.Fuel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.TransportUI.Fuel
{
	/// <summary>
	/// Summary description for FrmTp_Consumption_Pump_EditList.
	/// </summary>
    public class FrmTp_Consumption_Pump_EditList : FrmDataEditList
	{
		private System.ComponentModel.IContainer components;
		

		public FrmTp_Consumption_Pump_EditList()
		{
			InitializeComponent();
		}

        public FrmTp_Consumption_Pump_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();
        }
    
        public override void LoadData()
        {
            DataObject = new Tp_Consumption_Pump(GARRERIAMain);
        }

        public override void BindGrid()
        {
            // CreateGrid must run before any Set...Column call and BindData after them all, since
            // the column calls act on the grid built from DataObject's DataSet and TableName.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            Grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PUMP_FUEL"),2);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            // DM_VEHICLE_TYPE has to be in DataObject.DataSet. Otherwise Tables returns null and
            // the combo has no source.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VEHICLE_TYPE_ID"), DataObject.DataSet.Tables["DM_VEHICLE_TYPE"], "VEHICLE_TYPE_NAME", "VEHICLE_TYPE_ID", ComboComType.NameOnly, true);
            grid.BindData();
        }

       
        
		public override Type GetFrmDicList(string tablename)
        {
                return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the disposing path frees components, while base.Dispose runs either way.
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            //
            // FrmTp_Consumption_Pump_EditList
            //
            this.Text = "Định mức bơm";
            this.Name = "FrmTp_Consumption_Pump_EditList";

        }
        #endregion
	}
}

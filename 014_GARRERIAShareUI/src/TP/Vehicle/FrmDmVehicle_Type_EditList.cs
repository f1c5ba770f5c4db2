/*
 * Editable grid list of vehicle types held in a Dm_Vehicle_Type data object, showing the
 * VEHICLE_TYPE_ID and VEHICLE_TYPE_NAME columns. The main constructor turns off the footer text
 * and configures the grid and the layout. BindGrid and LoadData are overrides that it does not
 * call itself. The list and detail form types are resolved through GetTypeDic using the table
 * name.
 */
using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.TP.Vehicle;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.TP.Vehicle
{
    public class FrmDmVehicle_Type_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        public FrmDmVehicle_Type_EditList()
        {
            InitializeComponent();
        }

        public FrmDmVehicle_Type_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // ShowTextFooter is cleared before the grid and layout are configured.
            InitializeComponent();            
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }
        #region Override methods
        public override void LoadData()
        {
            DataObject = new Dm_Vehicle_Type(GARRERIAMain);
        }

        public override void BindGrid()
        {
            // The grid uses DataObject.TableName for its table, and the true flag goes only to the
            // id column.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("VEHICLE_TYPE_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("VEHICLE_TYPE_NAME"), false);

            grid.BindData();
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDM_VEHICLE_TYPE_EditList";
            this.Name = "FrmDM_VEHICLE_TYPE_EditList";
        }
    }
}

/*
 * Shows vehicle master records in a grid, with several lookup columns that display a name in place
 * of a stored id. Constructors bind the grid and then apply grid settings, actions and the saved
 * layout. LoadData chooses between the DataSet passed in for selection and a fresh Dm_Vehicle
 * object. Editing opens FrmDm_Vehicle_EditDetail with the current condition.
 */
using System;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using FX = DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

using GARRERIA.ShareBusiness.TP.Vehicle;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Controls;

namespace GARRERIA.ShareUI.TP.Vehicle
{
    public class FrmDm_Vehicle_List : FrmDataList
    {
        #region "Public variables"
        /// <summary>
        /// Filled only by the selection constructor: "1=1" becomes empty, and any other condition
        /// is stored as given.
        /// </summary>
        private string mDm_VehicleType = string.Empty;
        #endregion
        #region "Constructors"

        public FrmDm_Vehicle_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selection constructor: the caller's DataSet goes to the base with the fixed table name
        /// "DM_VEHICLE". The SELECT branch of LoadData wraps that set.
        /// </summary>
        public FrmDm_Vehicle_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "DM_VEHICLE", condition, val, allowempty)
        {
            if (condition == "1=1") { mDm_VehicleType = string.Empty; }
            else { mDm_VehicleType = condition; }
			
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
        /// <summary>
        /// Unfiltered list over "DM_VEHICLE" with no condition argument.
        /// </summary>
        public FrmDm_Vehicle_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_VEHICLE")
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
        
        #endregion
        #region "Events" 
        #region "Lifecycles"

        /// <summary>
        /// Database mode builds Dm_Vehicle from GARRERIAMain alone. Unlike the extra-details list,
        /// Condition is not passed.
        /// </summary>
        public override void LoadData()
        {
			if(Mode == ListMode.SELECT) {
				this.DataObject = new Dm_Vehicle(this.GARRERIAMain, DataSet);
			}
			else {
				this.DataObject = new Dm_Vehicle(this.GARRERIAMain);
			}            
        }
        /// <summary>
        /// The combo columns read their lookup rows from the tables DM_ORGANIZATION,
        /// DM_VEHICLE_QUALITY and DM_VEHICLE_TYPE_OF inside the data object's DataSet, so those
        /// tables must be present when this runs. VEHICLE_TEAM_ID draws from the organization
        /// table, shows ORGANIZATION_NAME and stores ORGANIZATION_ID. BindData comes after all
        /// columns are set.
        /// </summary>
        public override void BindGrid()
        {
			this.grid.CreateGrid(this.DataObject.DataSet,this.DataObject.DataTable,this.TableName);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("VEHICLE_ID"), true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("VEHICLE_TYPE_ID"), true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ACTIVE"));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_HIRE_OUTSIDE"));
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("VEHICLE_TEAM_ID"), this.DataObject.DataSet.Tables["DM_ORGANIZATION"], "ORGANIZATION_NAME", "ORGANIZATION_ID" , ComboComType.NameOnly, false);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("VEHICLE_QUALITY_ID"), this.DataObject.DataSet.Tables["DM_VEHICLE_QUALITY"], "VEHICLE_QUALITY_NAME", "VEHICLE_QUALITY_ID" , ComboComType.NameOnly, false);
			// Engine types come from Engine_Type.GetEngine_TypeList rather than from a table in
			// the DataSet.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ENGINE_TYPE"), GARRERIA.ShareBusiness.TP.Vehicle.Engine_Type.GetEngine_TypeList(this.GARRERIAMain));
			// The numeric argument here is 2, while the other number columns in these lists pass
			// 0.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("VEHICLE_LOAD_RATIO"), 2);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("VEHICLE_TYPE_OF_ID"), this.DataObject.DataSet.Tables["DM_VEHICLE_TYPE_OF"], "VEHICLE_TYPE_OF_NAME", "VEHICLE_TYPE_OF_ID" , ComboComType.NameOnly, false);
            this.grid.BindData();
		}

        #endregion
        #region "Toolbar Actions"
        /// <summary>
        /// Unlike the extra-details list, no vehicle id is forwarded; only isnew, id and Condition
        /// reach the edit form.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Vehicle_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion
        #endregion
        #region "Designer"
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDM_VEHICLE_List";
            this.Name = "FrmDM_VEHICLE_List";
        }
        #endregion
    }
}

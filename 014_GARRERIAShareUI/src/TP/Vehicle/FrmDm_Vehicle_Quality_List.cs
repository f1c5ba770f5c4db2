/*
 * Lists vehicle quality records, showing an id and a name, and opens
 * FrmDm_Vehicle_Quality_EditDetail for editing. Its data object builds the DM_VEHICLE_QUALITY
 * table, which the vehicle list uses as a lookup source. Constructors run InitializeComponent,
 * BindGrid, ConfigGrid, ConfigAction and then LoadLayout. In SELECT mode LoadData wraps the
 * supplied DataSet.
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
namespace GARRERIA.ShareUI.TP.Vehicle
{
    public class FrmDm_Vehicle_Quality_List : FrmDataList
    {
        #region "Public variables"
        /// <summary>
        /// Set only by the selection constructor: "1=1" is stored as empty, and any other condition
        /// verbatim.
        /// </summary>
        private string mDm_Vehicle_QualityType = string.Empty;
        #endregion
        #region "Constructors"

        public FrmDm_Vehicle_Quality_List()
        {
            InitializeComponent();
        }
        public FrmDm_Vehicle_Quality_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Vehicle_Quality")
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// Selection constructor: the caller's DataSet, condition and value go to the base with the
        /// table name "Dm_Vehicle_Quality".
        /// </summary>
        public FrmDm_Vehicle_Quality_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "Dm_Vehicle_Quality", condition, val, allowempty)
        {
            if (condition == "1=1") { mDm_Vehicle_QualityType = string.Empty; }
            else { mDm_Vehicle_QualityType = condition; }
			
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
        /// Outside SELECT mode the data object is built from GARRERIAMain alone, so Condition is
        /// not passed to it.
        /// </summary>
        public override void LoadData()
        {
			if(Mode == ListMode.SELECT) {
				this.DataObject = new Dm_Vehicle_Quality(this.GARRERIAMain, DataSet);
			}
			else {
				this.DataObject = new Dm_Vehicle_Quality(this.GARRERIAMain);
			}            
        }
        public override void BindGrid()
        {
			// CreateGrid first, then the id and name text columns; the id gets true and the name
			// false. BindData runs after both are defined.
			this.grid.CreateGrid(this.DataObject.DataSet,this.DataObject.DataTable,this.TableName);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("VEHICLE_QUALITY_ID"), true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("VEHICLE_QUALITY_NAME"), false);
            this.grid.BindData();
		}

        #endregion
        #region "Toolbar Actions"
        /// <summary>
        /// Passes isnew, id and Condition to the edit form with true; no extra id is forwarded.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Vehicle_Quality_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition);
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
            this.Text = "FrmDm_Vehicle_Quality_List";
            this.Name = "FrmDm_Vehicle_Quality_List";
        }
        #endregion
    }
}
